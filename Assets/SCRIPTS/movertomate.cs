/*
 * Handles jumping, three attacks, the hurt state and ground contact, driven by four on-screen
 * buttons (presionadot) and four keys read through controletest. Index 0 of touch and tecla is
 * jump. Indexes 1 to 3 start the attacks tied to the animator bools "atacar", "atacar 2" and
 * "atacar 3". Each Update refreshes the side rays, advances the hurt timer and tests the ground
 * through nochao, then runs jump, attack timing and attack starts in that order. Collisions with
 * armadilha- or latinha-tagged objects lower pvida on the controledevida component of the object
 * found in Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class movertomate : MonoBehaviour
{
	public Transform pes;
	public Transform pes2;
	public Transform pes3;
	public Transform pes4;
	public Transform pes5;
	public AudioSource sondpulo;
	public AudioSource ataque3;
	public AudioSource ataque2;
	public float tempo;
	public float deley;
	public float deley2;
	public float deley3;
	public float tempopulo;
	public GameObject hpcomtro;
	public GameObject tomateninja;
	public Rigidbody2D tomate;
	public Animator Animador;
	public RaycastHit2D colisao;
	public AudioSource sondedor;
	public AudioSource Sataque1;
	public RaycastHit2D raio1f;
	public RaycastHit2D raio1t;
	public RaycastHit2D raio2f;
	public RaycastHit2D raio2t;
	public RaycastHit2D raio3f;
	public RaycastHit2D raio3t;
	public RaycastHit2D raio4f;
	public RaycastHit2D raio5t;
	public bool parafrent;
	public bool paratras;
	public bool parado;
	public bool colisaotest;
	public bool dor;
	public bool atacando;
	public bool correndo;
	public GameObject[] botao;
	public bool[] touch;
	public GameObject[] teclaob;
	public bool[] tecla;
	public bool atacfogo;
	public bool atacagua;
	public bool atacraio;
	public bool tocf;
	public bool toct;

	// Use this for initialization
	public virtual void Start ()
	{
		hpcomtro = GameObject.FindWithTag("GameController");
				
		Animador.SetBool("no chao",true);
		Animador.SetBool("pular",false);
		Animador.SetBool("atacar",false);
		Animador.SetBool("dor",false);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		touch[0] = botao[0].GetComponent<button>().presionadot;
		touch[1] = botao[1].GetComponent<button>().presionadot;
		touch[2] = botao[2].GetComponent<button>().presionadot;
		touch[3] = botao[3].GetComponent<button>().presionadot;
		
		tecla[0] = teclaob[0].GetComponent<controletest>().butomm_w;
		tecla[1] = teclaob[1].GetComponent<controletest>().butomm_p;
		tecla[2] = teclaob[2].GetComponent<controletest>().butomm_o;
		tecla[3] = teclaob[3].GetComponent<controletest>().butomm_i;
		
		// While correndo is set, facing is forced to +x every frame.
		if(correndo==true)		{	
			transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);			
		}
		paredere();
		if(dor==true)		{
			// tempo is 0 only on the first hurt frame, so the sound plays once. The hurt state
			// then lasts until tempo reaches 0.4 s and is cleared below.
			if(tempo==0) sondedor.Play();
			Animador.SetBool("dor",true);	
			tempo+=Time.deltaTime;
		}
		if(tempo>=0.4f)		{
			Animador.SetBool("dor",false);
			dor = false;
			tempo = 0;	
		}
		colisaotest = nochao();
		if(touch[0]==true&&colisaotest==true&&parado==false)		{
			// Clearing the flag keeps the keyboard branch from adding a second 3000 force on the
			// same frame. It also switches the animator block below to the airborne state.
			colisaotest = false;
			tomate.AddForce((transform.up*3000));
			sondpulo.Play();
			Animador.SetBool("pular",true);
			Animador.SetBool("no chao",false);
		}	
		if(tecla[0]==true&&colisaotest==true&&parado==false)		{
					
			tomate.AddForce((transform.up*3000));
			sondpulo.Play();
			Animador.SetBool("pular",true);
			Animador.SetBool("no chao",false);
		}	
		if(colisaotest==true)		{
			Animador.SetBool("no chao",true);
			Animador.SetBool("pular",false);
		}
		else		{
			Animador.SetBool("no chao",false);
			Animador.SetBool("pular",true);
		}
		if(!atacfogo&&!atacraio&&!atacagua)		{
			atacando = false;
		}
		
		// The three attack timers move together. They rise by deltaTime while any attack flag is
		// set, and by a second deltaTime once any reaches 0.3. At 0.5 all attacks are cleared and
		// at 0.6 all timers reset. At 60 fps that is roughly 0.42 s and 0.5 s after an attack
		// starts.
		if(deley>=0.5f||deley2>=0.5f||deley3>=0.5f)		{
			Animador.SetBool("atacar", false);
			Animador.SetBool("atacar 2", false);
			Animador.SetBool("atacar 3", false);
			atacfogo = false;
			atacraio = false;
			atacagua = false;
			atacando = false;
		}
		if(deley>=0.6f||deley2>=0.6f||deley3>=0.6f)		{
			atacando = false;
			deley = 0;
			deley2 = 0;
			deley3 = 0;
		}
		if(atacfogo==true||atacagua==true||atacraio==true)		{
			deley+=Time.deltaTime;
			deley2+=Time.deltaTime;
			deley3+=Time.deltaTime;
		}
		if(deley>=0.3f||deley2>=0.3f||deley3>=0.3f)		{
			deley+=Time.deltaTime;
			deley2+=Time.deltaTime;
			deley3+=Time.deltaTime;
		}
		
		if(touch[1]==false&&tecla[1]==false)		if(deley>=0.6f)		{
			deley = 0;
			Animador.SetBool("atacar", false);
			atacfogo = false;
		}
		if(touch[2]==false&&tecla[2]==false)		if(deley>=0.6f)		{
			deley2 = 0;
			Animador.SetBool("atacar 2", false);
			atacraio = false;
		}
		if(touch[3]==false&&tecla[3]==false)		if(deley>=0.6f)		{
			deley3 = 0;
			Animador.SetBool("atacar 3", false);
			atacagua = false;
		}
		
		// A new attack needs its timer at or below 0.3 and its own flag clear, so a key and a
		// button pressed on the same frame start it only once. Because the timers rise together,
		// no attack can start between 0.3 and their reset.
		if(tecla[3]==true&&dor==false&&deley3<=0.3f)		if(atacagua==false)		{
			Animador.SetBool("atacar 3", true);
			ataque3.Play();
			atacando = true;
			atacagua = true;
		}
		if(tecla[2]==true&&dor==false&&deley2<=0.3f)		if(atacraio==false)		{
			Animador.SetBool("atacar 2", true);
			ataque2.Play();
			atacando = true;
			atacraio = true;
		}		
		if(tecla[1]==true&&dor==false&&deley<=0.3f)		if(atacfogo==false)		{
			Animador.SetBool("atacar", true);
			Sataque1.Play();
			atacando = true;
			atacfogo = true;
		}
		
		if(touch[3]==true&&dor==false&&deley3<=0.3f)		if(atacagua==false)		{
			Animador.SetBool("atacar 3", true);
			ataque3.Play();
			atacando = true;
			atacagua = true;
		}
		if(touch[2]==true&&dor==false&&deley2<=0.3f)		if(atacraio==false)		{
			Animador.SetBool("atacar 2", true);
			ataque2.Play();
			atacando = true;
			atacraio = true;
		}		
		if(touch[1]==true&&dor==false&&deley<=0.3f)		if(atacfogo==false)		{
			Animador.SetBool("atacar", true);
			Sataque1.Play();
			atacando = true;
			atacfogo = true;
		}
		// tocf and toct report which of the two foot rays cast in nochao touched ground this
		// frame.
		if(raio4f)		{
			tocf = true;
		}		else		{
			tocf = false;
		}
		if(raio5t)		{
			toct = true;
		}		else		{
			toct = false;
		}
	}
	
	/// <summary>
	/// Casts three 1-unit rays down along -up, from the body and from the pes4 and pes5 feet, and
	/// reports ground if any hits. It also stores the foot hits in raio4f and raio5t for the tocf
	/// and toct flags.
	/// </summary>
	public virtual bool nochao ()
	{
		colisao = Physics2D.Raycast(transform.position,-transform.up,1);
		raio4f = Physics2D.Raycast(pes4.position,-pes4.up,1);
		raio5t = Physics2D.Raycast(pes5.position,-pes5.up,1);
		if(colisao||raio4f||raio5t)		{
			return true;
		}
		return false;
	}
	
	public virtual void OnCollisionEnter2D (Collision2D collision)
	{
		if(collision.gameObject.tag=="armadilha")		{
			// The loss scales with Time.timeScale, so each contact costs 1 at normal speed and
			// nothing while the time scale is 0.
			hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida - 1*Time.timeScale;
			
		}
		if(collision.gameObject.tag=="latinha")		{
			hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida - 1*Time.timeScale;
			
		}
		if(collision.gameObject.tag=="cenario")		{
			tomateninja.GetComponent<Rigidbody2D>().mass = 1.5f;
			
		}
	}
	
	/// <summary>
	/// Works like the side probes in moverlateral but uses three feet. Any hit along a foot's right
	/// axis sets parafrent, and any hit along its opposite sets paratras.
	/// </summary>
	public virtual void paredere ()
	{
		raio1f = Physics2D.Raycast(pes.position,pes.right,1);
		raio1t = Physics2D.Raycast(pes.position,-pes.right,1);
		raio2f = Physics2D.Raycast(pes2.position,pes2.right,1);
		raio2t = Physics2D.Raycast(pes2.position,-pes2.right,1);
		raio3f = Physics2D.Raycast(pes3.position,pes3.right,1);
		raio3t = Physics2D.Raycast(pes3.position,-pes3.right,1);
		if(raio1f||raio2f||raio3f==true)		{
			parafrent = true;
		}		else		{
			parafrent = false;
		}
		if(raio1t||raio2t||raio3t==true)		{
			paratras = true;
		}		else		{
			paratras = false;
		}

		Debug.DrawRay(pes.position,Vector3.right,Color.blue);
		Debug.DrawRay(pes2.position,Vector3.right,Color.blue);
		Debug.DrawRay(pes.position,-Vector3.right,Color.blue);
		Debug.DrawRay(pes2.position,-Vector3.right,Color.blue);
		Debug.DrawRay(pes2.position,-Vector3.right,Color.blue);
		Debug.DrawRay(pes4.position,-Vector3.up,Color.blue);
		Debug.DrawRay(pes5.position,-Vector3.up,Color.blue);
	}
}
