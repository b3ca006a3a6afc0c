/*
 * Loads the "fim de jogo" scene when this object collides with the Player-tagged object while
 * latinha's y, read in the last Update, is above the player's. The object removes itself after 9
 * s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[System.Serializable]
public class destruirlatinha : MonoBehaviour {
	public GameObject HealthControllerObject;	
	public GameObject tomate;
	public Transform latinha;
	public float lata;
	public float tomas;

	public void  Start (){
	}
	// destruir depois de um tempo
	public void  Update (){
		tomate = GameObject.FindWithTag("Player");
		tomas = tomate.transform.position.y;
		lata = latinha.position.y;
		Destroy (gameObject, 9);
	}
	// latinha acertou a cabeça do tomate
	public void OnCollisionEnter2D (Collision2D colisor) {
		if (colisor.gameObject.tag == "Player" && lata > tomas) { 
			SceneManager.LoadScene ("fim de jogo");
		}
	}
}
