/*
 * Fires a projectile at the object tagged Player when an attack key (p, i or o) or one of that
 * object's movertomate attack flags is active and the player is within 2.5 units. Start must run
 * first, because Update reads tomate and alvo every frame. A shot starts the tempo timer. At 0.5 s
 * the "atirar" flag is cleared. At 0.8 s the projectile is hidden, stopped and parked, Animador2's
 * "rasgou" flag and sondserial start, and tempo2 clears that flag 0.5 s later. tiro1 counts shots.
 */
using UnityEngine;

public class CerealLauncher : MonoBehaviour {
	public float distancia;
	public bool colidiu;
	public Transform alvo;
	public GameObject tomate;
	public bool pprecionado;
	public bool iprecionado;
	public bool oprecionado;
	public Animator Animador;
	public Animator Animador2;
	public Rigidbody2D uvavoando;
	public Transform cereal1;
	public Transform cereal2;
	public float tempo;
	public float tempo2;
	public bool contartempo;
	public Transform voutar;
	public int tiro1;
	public bool contartempo2;
	public AudioSource sondcanhao;
	public AudioSource sondserial;
	public bool p_touch;
	public bool i_touch;
	public bool o_touch;
	
	
	// Use this for initialization
	public void Start () {
		tomate=GameObject.FindWithTag("Player");
		alvo=tomate.transform;
			
		
	}
	
	// Update is called once per frame
	public void Update () {
		// These checks run before tempo is advanced and reset further down, so they see the value
		// carried from the previous frame, just before the 0.8 s reset.
		if(tiro1 == 1 && tempo >=0.78f){
			cereal1.localScale = new Vector3(0.7f, cereal1.localScale.y,cereal1.localScale.z);
		}

		if(tiro1 == 2 && tempo >=0.78f){
			cereal2.localScale = new Vector3(1,cereal2.localScale.y,cereal2.localScale.z);
		}

		if(contartempo==true){
			tempo = tempo + Time.deltaTime;
		}
		if(contartempo2==true){
			tempo2 = tempo2 + Time.deltaTime;
		}
		distancia=Vector3.Distance(transform.position,alvo.position);
		pprecionado = Input.GetKeyDown("p");
		iprecionado = Input.GetKeyDown("i");
		oprecionado = Input.GetKeyDown("o");
		p_touch = tomate.GetComponent<movertomate>().atacfogo;
		o_touch = tomate.GetComponent<movertomate>().atacraio;
		i_touch = tomate.GetComponent<movertomate>().atacagua;

		// colidiu is rebuilt every frame, so it is true only on the frame a key goes down or while
		// a touch flag stays set.
		if(pprecionado==true || oprecionado==true || iprecionado==true || p_touch==true || o_touch==true || i_touch==true)
		{
			colidiu = true;
		}
		else{
			colidiu = false;
		}

	
		// A shot needs tempo at exactly 0, which holds only until the next shot starts or after
		// the 0.8 s reset. tiro1 is tested before it is incremented, so shots fire at counts 0, 1
		// and 2: three in all.
		if (colidiu==true && distancia <=2.5f && tiro1<=2 && tempo==0) {
			contartempo=true;
			Animador.SetBool("atirar",true);
			sondcanhao.Play();
			// An x scale of -1 makes the projectile visible again after the scale of 0 set when it
			// was parked. The two 320 forces push it up and to the right along this object's own
			// axes.
			uvavoando.transform.localScale = new Vector3(-1, uvavoando.transform.localScale.y,uvavoando.transform.localScale.z);
			uvavoando.AddForce(transform.up *320);
			uvavoando.AddForce(transform.right * 320);
			uvavoando.simulated=true;
			tiro1=tiro1+1;
		}
		if(tempo >= 0.5f){
			Animador.SetBool("atirar",false);
		}
		// Turning off simulated, zeroing the x scale and moving the projectile to fixed world
		// coordinates parks it. Setting tempo to 0 is what allows the next shot.
		if(tempo >= 0.8f){
			uvavoando.simulated=false;
			uvavoando.transform.localScale = new Vector3(0, uvavoando.transform.localScale.y,uvavoando.transform.localScale.z);
			uvavoando.transform.position = new Vector3(88.25f,uvavoando.transform.position.y, uvavoando.transform.position.z);
			uvavoando.transform.position = new Vector3(uvavoando.transform.position.x,-2.77f, uvavoando.transform.position.z);

			contartempo=false;
			Animador2.SetBool("rasgou",true);
			sondserial.Play();
			contartempo2=true;
			tempo=0;
		}
		if(tempo2 >=  0.5f){
			Animador2.SetBool("rasgou",false);
			contartempo2=false;
			tempo2=0;

		}
	}
}
