/*
 * Drives an enemy that patrols and swings its weapon. Within 1 unit of alvo, measured from espada,
 * it runs a repeating one-second swing; farther away it returns the weapon to rest and patrols.
 * Patrol and swing both depend on andando2, which Start sets to true. Touching the Player lowers
 * controledevida.pvida on hpcomtro and sets movertomate.dor on alvo.
 */
using UnityEngine;

public class ataquedasalsicha : MonoBehaviour {
	public Animator animador;
	public Animator animador2;
	public float distancia;
	public Transform alvo;
	public GameObject hpcomtro;
	public bool atacando;
	public float tempo;
	public int velociadeataque;
	public bool andando;
	public bool andando2;
	public Transform espada;
	public Transform ataquep1;
	public Transform ataquep2;
	public Transform ataquep3;
	public float tempo3;
	public void Start () {
		andando2=true;
	}
	public void Update () {
		distancia=Vector3.Distance(espada.position,alvo.position);


		tempo = tempo + Time.deltaTime;

		if(distancia > 1)
		{
			// The Lerp acts on the raw quaternion z component rather than on an angle, pulling
			// ataquep1 toward ataquep3's z.
			ataquep1.rotation=new Quaternion(ataquep1.rotation.x,ataquep1.rotation.y,Mathf.Lerp(ataquep1.rotation.z,ataquep3.rotation.z,Time.deltaTime * 100),ataquep1.rotation.w);
			animador.SetBool("atacar",false);
			atacando=false;
			andando=true;
		}
		else{
			// tempo3 cycles from 0 to 1 s. During the first 0.7 s the swing moves toward ataquep2
			// at rate velociadeataque, then back toward ataquep3 at rate 30.
			tempo3 = tempo3 + Time.deltaTime; 
			if(tempo3 <= 0.7f && andando2==true)
			{
			ataquep1.rotation=new Quaternion(ataquep1.rotation.x,ataquep1.rotation.y,Mathf.Lerp(ataquep1.rotation.z,ataquep2.rotation.z,Time.deltaTime * velociadeataque),ataquep1.rotation.w);
			}
			if(tempo3 >= 0.7f && andando2==true)
			{
			ataquep1.rotation=new Quaternion(ataquep1.rotation.x,ataquep1.rotation.y,Mathf.Lerp(ataquep1.rotation.z,ataquep3.rotation.z,Time.deltaTime * 30),ataquep1.rotation.w);
			}
			if(tempo3 >= 1)
			{
				tempo3 = 0;
			}

			animador.SetBool("atacar",true);
			andando=false;
		}
		// tempo cycles every 5 s: left for the first 2.5 s with x scale -1, then right with scale
		// 1. At exactly 2.5 the enemy does not move. The speed is 0.02 units per second, so each
		// half-cycle covers 0.05 units.
		if(tempo >=5)
		{
			tempo=0;
		}
		if(tempo < 2.5f && andando == true && andando2==true)
		{
			transform.Translate(-0.02f*Time.deltaTime,0,0);
			transform.localScale= new Vector3 (-1,transform.localScale.y,transform.localScale.z);
		}	
		if(tempo > 2.5f && andando == true && andando2==true)
		{
			transform.Translate(0.02f*Time.deltaTime,0,0);
			transform.localScale=new Vector3(1,transform.localScale.y,transform.localScale.z);
		}	
	}
	public void OnCollisionEnter2D(Collision2D collision){
		if(collision.gameObject.tag=="Player" && andando2==true){
			ataquep1.rotation=new Quaternion(ataquep1.rotation.x,ataquep1.rotation.y,0,ataquep1.rotation.w);
			// Scaling the damage by timeScale means no health is lost while the game is paused at
			// timeScale 0.
			hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida-1*Time.timeScale;
			alvo.GetComponent<movertomate>().dor = true;

		}
	}

}
