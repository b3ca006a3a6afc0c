/*
 * Runs a 4 s knife cycle. From 2 s the "esfaquear" flag is on and tempo2 times the swing; past 4 s
 * both timers reset. A player within 2.2 units of corte, between 0.3 and 0.8 s into the swing,
 * loses 2 life points.
 */
using UnityEngine;
[System.Serializable]
public class facas : MonoBehaviour {
	public float tempo;
	public Animator Animador;
	public Transform corte;
	public float distanciacorte;
	public GameObject tomate;
	public Transform tomat;
	public float tempo2;
	public GameObject HealthControllerObject;
	public AudioSource sond;

	public void  Start (){
		tomate = GameObject.FindWithTag ("Player");
		HealthControllerObject = GameObject.FindWithTag ("GameController");
	}
	public void  Update (){
		distanciacorte = Vector3.Distance (corte.position, tomat.position);
		tempo += Time.deltaTime;
		// tempo2 is still 0 only on the swing's first frame, so the sound plays once per swing and
		// only within 20 units.
		if (distanciacorte <= 20 && tempo >= 2 && tempo2 == 0)
			sond.Play();
		if (tempo >= 2) {
			Animador.SetBool("esfaquear",true);
			tempo2 += Time.deltaTime;
		}
		if (tempo > 4) {
			tempo = 0;
			Animador.SetBool("esfaquear",false);
			tempo2 = 0;
		}

		if (distanciacorte <= 2.2f && tempo2 >= 0.3f && tempo2 <= 0.8f) {
			tomate.GetComponent<movertomate>().dor = true;
			HealthControllerObject.GetComponent<controledevida>().pvida  -= 2;
			// Jumping tempo2 to 0.9 closes the 0.3–0.8 window, so each swing hits at most once.
			tempo2 = 0.9f;
		}

	}
}
