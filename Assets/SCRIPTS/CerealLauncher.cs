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
		if(tiro1 == 1 && tempo >=0.78f){
			cereal1.GetComponent<Transform>().localScale = new Vector3(0.7f, cereal1.GetComponent<Transform>().localScale.y,cereal1.GetComponent<Transform>().localScale.z);
		}

		if(tiro1 == 2 && tempo >=0.78f){
			cereal2.GetComponent<Transform>().localScale = new Vector3(1,cereal2.GetComponent<Transform>().localScale.y,cereal2.GetComponent<Transform>().localScale.z);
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

		if(pprecionado==true || oprecionado==true || iprecionado==true || p_touch==true || o_touch==true || i_touch==true)
		{
			colidiu = true;
		}
		else{
			colidiu = false;
		}

	
		if (colidiu==true && distancia <=2.5f && tiro1<=2 && tempo==0) {
			contartempo=true;
			Animador.SetBool("atirar",true);
			sondcanhao.Play();
			uvavoando.GetComponent<Transform>().localScale = new Vector3(-1, uvavoando.GetComponent<Transform>().localScale.y,uvavoando.GetComponent<Transform>().localScale.z);
			uvavoando.AddForce(transform.up *320);
			uvavoando.AddForce(transform.right * 320);
			uvavoando.GetComponent<Rigidbody2D>().simulated=true;
			tiro1=tiro1+1;
		}
		if(tempo >= 0.5f){
			Animador.SetBool("atirar",false);
		}
		if(tempo >= 0.8f){
			uvavoando.GetComponent<Rigidbody2D>().simulated=false;
			uvavoando.GetComponent<Transform>().localScale = new Vector3(0, uvavoando.GetComponent<Transform>().localScale.y,uvavoando.GetComponent<Transform>().localScale.z);
			uvavoando.GetComponent<Transform>().position = new Vector3(88.25f,uvavoando.GetComponent<Transform>().position.y, uvavoando.GetComponent<Transform>().position.z);
			uvavoando.GetComponent<Transform>().position = new Vector3(uvavoando.GetComponent<Transform>().position.x,-2.77f, uvavoando.GetComponent<Transform>().position.z);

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
