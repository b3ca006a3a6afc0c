/*
 * Claw attack triggered when tomate is within 11 units. braco is hidden and animacao is shown
 * until tempo reaches 0.9 s, and the cycle resets at 1.5 s. The sound plays only on the first
 * frame, while tempo is still 0. Within 10.7 units and after 0.6 s, 3 is taken from pvida. dano
 * then blocks further hits until tempodano reaches 1.5 s.
 */
using UnityEngine;

public class ataquegarra : MonoBehaviour {
	public float distancia;
	public Transform tomate;
	public GameObject braco;
	public GameObject animacao;
	public float tempo;
	public bool atacando;
	public GameObject hpcomtro;
	public bool dano;
	public float tempodano;
	public AudioSource sond;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		distancia=Vector3.Distance(transform.position,tomate.position);
		if(atacando == true){
			tempo = tempo + Time.deltaTime;
		}
		if(dano == true)
		{
			tempodano = tempodano + Time.deltaTime;
		}

		if(tempodano >=1.5f)
		{
			dano=false;
			tempodano=0;
		}

		if (distancia <= 11 && tempo <=0.1f){
			braco.SetActive(false);
			animacao.SetActive(true);
			atacando=true;
			if(tempo==0) sond.Play();
		}
		if(tempo >=0.9f){
			braco.SetActive(true);
			animacao.SetActive(false);
		}
		if(tempo >=1.5f){
			tempo=0;
			atacando=false;
		}
		if(distancia <= 10.7f && tempo > 0.6f && dano==false){
			hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida-3;
			tomate.GetComponent<movertomate>().dor = true;
			dano=true;
		}
	}
}
