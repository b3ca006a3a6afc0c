/*
 * Runs a timed fire cycle and damages the player in range. Once tempo reaches num the animator's
 * "fogo" flag turns on until tempo passes 4 and wraps to 0. While it is on, a player within 2.5
 * units of corte loses one life point on controledevida and gets movertomate's dor flag set.
 */
using UnityEngine;
[System.Serializable]
public class FireAttack : MonoBehaviour {
	public float tempo;
	public Animator Animador;
	public Transform corte;
	public float distanciacorte;
	public GameObject tomate;
	public Transform tomat;
	public float tempo2;
	public GameObject HealthControllerObject;
	public float num;

	public void  Start (){
		tomate = GameObject.FindWithTag ("Player");
		HealthControllerObject = GameObject.FindWithTag ("GameController");
	}
	public void  Update (){
		distanciacorte = Vector3.Distance (corte.position, tomat.position);
		tempo += Time.deltaTime;
		if (tempo >= num) {
			Animador.SetBool("fogo",true);
			tempo2 += Time.deltaTime;
			// tempo2 wraps at 0.4 before the hit test below, so a hit can only land while tempo2
			// is between 0.3 and 0.4, about once per 0.4 s of fire.
			if(tempo > 4) tempo = 0;
			if(tempo2 >= 0.4f) tempo2 = 0;
		}
		else{
			Animador.SetBool("fogo",false);
			tempo2 = 0;
		}

		if (distanciacorte <= 2.5f && tempo2 >= 0.3f) {
			tomate.GetComponent<movertomate>().dor = true;
			HealthControllerObject.GetComponent<controledevida>().pvida  -= 1;
			tempo2 = 0;
		}
	}
}
