/*
 * Keyboard controller for a level with depth. a and d walk at a fixed 8 units per second, the up
 * and down arrows slide the body between lanes, w jumps, and i, o and p attack. A horizon
 * transform splits the scene. Above it, gravity is set to 10 and barreira is off. Below it, abaixo
 * is set and a jump ends by snapping back to its take-off height. Update reads every key each
 * frame, so later assignments to velocity, scale and barreira override earlier ones in the same
 * frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class movertomate3d : MonoBehaviour
{
	public GameObject chao1;
	public GameObject chao2;
	public GameObject chao3;
	public bool wprecionado;
	public bool aprecionado;
	public bool dprecionado;
	public bool subir;
	public bool descer;
	public bool parafrent;
	public bool paratras;
	public RaycastHit2D colisao2;
	public RaycastHit2D colisao3;
	public bool pprecionado;
	public bool iprecionado;
	public bool oprecionado;
	public bool parado;
	public Rigidbody2D tomate;
	public Animator Animador;
	public GameObject barreira;
	public AudioSource Audio;
	public AudioSource Spassos;
	public AudioSource Sataque1;
	public bool colisaotest;
	public GameObject hpcomtro;
	public GameObject tomateninja;
	public bool dor;
	public float tempo;
	public float deley;
	public bool atacando;
	public float velo;
	public Transform pes;
	public bool ason;
	public bool dson;
	public bool asonf;
	public bool dsonf;
	public AudioSource sondpulo;
	public float posicaochao;
	public bool pulou;
	public float cancelarpulo;
	public Transform horizon;
	public bool abaixo;
	
	

	// Use this for initialization
	public virtual void Start ()
	{
		Animador.SetBool("no chao",true);
		Animador.SetBool("andar",false);
		Animador.SetBool("pular",false);
		Animador.SetBool("atacar",false);
		Animador.SetBool("dor",false);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		if(pes.position.y>=horizon.position.y)		{
			tomate.gravityScale= 10;
			barreira.SetActive(false);		
			abaixo= false;
		}
		
		if(pes.position.y<=horizon.position.y)		{
			
			abaixo = true;
		}

		velo = 5*Time.deltaTime;
		paredere();
		if(dor==true)		{
			if(tempo==0) Audio.Play();
			Animador.SetBool("dor",true);	
			tempo+=Time.deltaTime;
		}
		if(tempo>=0.4f)		{
			Animador.SetBool("dor",false);
			dor = false;
			tempo = 0;	
		}
		colisaotest=true;
		 // GetKeyDown keys are true for one frame per press: w, p, o, and the a/d sound keys.
		 // GetKey keys are true on every held frame: a, d, i and the arrows.
		 wprecionado = Input.GetKeyDown("w");
		 aprecionado = Input.GetKey("a");
		 dprecionado = Input.GetKey("d");
		 pprecionado = Input.GetKeyDown("p");
		 iprecionado = Input.GetKey("i");
		 oprecionado = Input.GetKeyDown("o");
		 ason = Input.GetKeyDown("a");
		 dson = Input.GetKeyDown("d");
		 asonf = Input.GetKeyUp("a");
		 dsonf = Input.GetKeyUp("d");
		 subir = Input.GetKey("up");
		 descer = Input.GetKey("down");
		if(ason==true||dson==true)		{
			Spassos.Play();
		}		
		if(asonf==true||dsonf==true)		{
			Spassos.Stop();
		}
		// deley counts only while atacando is set, and both clear at 0.5. New attacks need deley
		// at or below 0.2, so another attack can follow within 0.2 s, and then input is ignored
		// until the 0.5 reset.
		if(deley>=0.5f)		{
			deley = 0;
			atacando = false;
		}
		if(atacando==true)		{
			deley+=Time.deltaTime;
		}
		// i is read with GetKey, so the 100-unit push toward the facing side repeats every held
		// frame. p and o use GetKeyDown, so their animator bools are true for one frame and the
		// else branches clear them on the next.
		if(iprecionado==true&&dor==false&&deley<=0.2f)		{
			if(transform.localScale.x>0)			{
				tomate.AddForce((transform.right*100));
			}
			if(transform.localScale.x<0)			{
				tomate.AddForce((transform.right*-100));
			}
			Animador.SetBool("atacar 3", true);
			atacando = true;
		}		
		else		{
			Animador.SetBool("atacar 3", false);
		}
		if(oprecionado==true&&dor==false&&deley<=0.2f)		{
			Animador.SetBool("atacar 2", true);
			atacando = true;
		}		
		else		{
			Animador.SetBool("atacar 2", false);
		}
		if(pprecionado==true&&dor==false&&deley<=0.2f)		{
			Animador.SetBool("atacar", true);
			Sataque1.Play();
			atacando = true;
		}
		else
		{
			Animador.SetBool("atacar", false);
		}
		// Holding an arrow disables the three chao floors and barreira so the body can pass
		// between lanes. Releasing restores the floors, and barreira is set again by the horizon
		// tests further down.
		if(subir||descer)
		{
			chao1.SetActive(false);
			chao2.SetActive(false);
			chao3.SetActive(false);
			barreira.SetActive(false);
		}
		else
		{
			chao1.SetActive(true);
			chao2.SetActive(true);
			chao3.SetActive(true);
		}
		// Only below the horizon: up gives velocity (-2, 10) and down gives (3, -10). The second
		// assignment keeps the y set by the first. The walk blocks below replace x with 8 or -8
		// when d or a is also held.
		if(subir==true&&parado==false&&abaixo==true)		{
			Animador.SetBool("andar",true);				
			tomate.velocity = new Vector2(tomate.velocity.x,10);	
			tomate.velocity = new Vector2(-2,tomate.velocity.y);		
			
		}
		if(descer==true&&parado==false&&abaixo==true)		{
			Animador.SetBool("andar",true);					
			tomate.velocity = new Vector2(tomate.velocity.x,-10);					
			tomate.velocity = new Vector2(3,tomate.velocity.y);					
		}
		if(dprecionado==false&&aprecionado==false&&subir==false&&descer==false)		{
			Animador.SetBool("andar",false);		
		}
		if(dprecionado==true)		{	
			transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);			
		}
		if(aprecionado==true)		{	
			transform.localScale = new Vector3(-1,transform.localScale.y,transform.localScale.z);			
		}
		if(dprecionado==true&&parado==false&&parafrent==false)		{
			Animador.SetBool("andar",true);			
			tomate.velocity = new Vector2(8,tomate.velocity.y);			
		}
		if(aprecionado==true&&parado==false&&paratras==false)		{
			Animador.SetBool("andar",true);			
			tomate.velocity = new Vector2(-8,tomate.velocity.y);			
		}
		if(wprecionado==true&&parado==false&&pulou==false)		{
			// posicaochao records the take-off height. While pulou is set and the body is below
			// the horizon, it acts as the floor the body is snapped back onto.
			posicaochao = transform.position.y;
			
			tomate.AddForce((transform.up*1000));
			barreira.SetActive(false);
			sondpulo.Play();
			Animador.SetBool("pular",true);
			Animador.SetBool("no chao",false);
			pulou = true;

		}
		if(transform.position.y>=horizon.position.y)		{
			barreira.SetActive(false);
		}
		if(transform.position.y<=horizon.position.y)		{
			barreira.SetActive(true);
		}
		if(pulou==true)		{			
			cancelarpulo+=Time.deltaTime;
		}			
		if(transform.position.y<posicaochao&&pulou==true&&abaixo==true)		{
			transform.position = new Vector3(transform.position.x,posicaochao,transform.position.z);
			barreira.SetActive(true);
			Animador.SetBool("pular",false);
			Animador.SetBool("no chao",true);
		}	
		// pulou clears 0.8 s after take-off, which allows a new jump and ends the snap to
		// posicaochao.
		if(cancelarpulo>=0.8f)		{
			pulou = false;
			cancelarpulo = 0;
		}	
		
		
	}
	
	public virtual void OnCollisionEnter2D (Collision2D collision)
	{
		if(collision.gameObject.tag=="armadilha")		{
			hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida - 1*Time.timeScale;
			
		}
		if(collision.gameObject.tag=="latinha")		{
			hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida - 1*Time.timeScale;
			
		}
		if(collision.gameObject.tag=="cenario")		{
			tomateninja.GetComponent<Rigidbody2D>().mass = 1.5f;
			
		}
		if(collision.gameObject.tag=="cubo")		{
			Animador.SetBool("pular",false);
			Animador.SetBool("no chao",true);
		}
	}
	
	/// <summary>
	/// Two 1-unit rays from pes set the wall flags directly through RaycastHit2D's bool conversion,
	/// which is true when a collider was hit.
	/// </summary>
	public virtual void paredere ()
	{
		colisao2 = Physics2D.Raycast(pes.position,pes.right,1);
		colisao3 = Physics2D.Raycast(pes.position,-pes.right,1);
		
		parafrent = colisao2;
		paratras = colisao3;
	}
}
