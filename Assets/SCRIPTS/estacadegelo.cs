/*
 * Turns on physics for estaca once the player is within 2 units on x and up to 10 units below this
 * object. On hitting the player or the scenery, it plays a sound, sets the "tocou" animation and
 * destroys itself 0.5 s later. A player hit also costs life and sets the hurt flag.
 */
using UnityEngine;
[System.Serializable]
public class estacadegelo : MonoBehaviour {
	public GameObject alvo;
	public GameObject estaca;
	public GameObject HealthControllerObject;
	public Animator animador;
	public AudioSource sond;

	public void  Start (){
		alvo = GameObject.FindWithTag ("Player");
		HealthControllerObject = GameObject.FindWithTag ("GameController");
	}
	public void  Update (){
		// checar se o jogador esta na area de baixo da estaca
		if (alvo.transform.position.x >= transform.position.x - 2)
			if (alvo.transform.position.x <= transform.position.x + 2)
				if (alvo.transform.position.y <= transform.position.y)
					if (alvo.transform.position.y >= transform.position.y - 10)
						estaca.GetComponent<Rigidbody2D>().simulated = true;
	}
	// colisao
	public void  OnCollisionEnter2D ( Collision2D collision  ){
		if(collision.gameObject.tag == "Player") {
			sond.Play();
			animador.SetBool("tocou",true);
			// The loss is scaled by Time.timeScale: 1 point at normal speed, none when the scale
			// is 0.
			HealthControllerObject.GetComponent<controledevida>().pvida  -= 1 * Time.timeScale;
			alvo.GetComponent<movertomate>().dor = true;
			Destroy (gameObject, 0.5f);
		}
		if(collision.gameObject.tag == "cenario") {
			sond.Play();
			animador.SetBool("tocou",true);
			Destroy (gameObject, 0.5f);
		}
	}
}
