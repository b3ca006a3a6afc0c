/*
 * Counts a collected seed. On a Player trigger it adds one to contador on bancodedados and to
 * sementes on GameOverHandler, plays the sondsemente sound and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class sementes : MonoBehaviour {

	public GameObject alvo;
	public GameObject banco;
	public GameObject sond;
	public GameObject morrer;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// These references are re-found every frame rather than once, and the trigger below
		// depends on them.
		morrer = GameObject.FindWithTag ("morte");
		banco = GameObject.FindWithTag ("bancodedados");
		alvo = GameObject.FindWithTag ("Player");
		sond = GameObject.FindWithTag ("sondsemente");
	}
	
	void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			banco.GetComponent<bancodedados>().contador = banco.GetComponent<bancodedados>().contador +1;
			morrer.GetComponent<GameOverHandler>().sementes = morrer.GetComponent<GameOverHandler>().sementes+1;
			sond.GetComponent<AudioSource>().Play ();
			Destroy (gameObject);
			
		}
		
		
		
	}
}
