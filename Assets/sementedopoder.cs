/*
 * Handles a seed pickup whose effect depends on its own tag. The trigger sets colidiu when the
 * Player enters, and the next Update acts on it. Red, blue and yellow seeds each play the
 * audiosemente sound and add one to a matching counter on both savegame (bancodedados) and
 * GameOverHandler (morte). The green seed plays sondecura and sets health. In each case the seed
 * is then destroyed.
 */
using UnityEngine;

[System.Serializable]
public class sementedopoder : MonoBehaviour {

	public bool colidiu;
	public GameObject alvo;
	public GameObject cdano;
	public GameObject vida;
	public GameObject sond;
	public GameObject sond2;

	public GameObject morrer;
	// Use this for initialization
	void Start () 
	{
		morrer = GameObject.FindWithTag ("morte");
		alvo = GameObject.FindWithTag ("Player");
		cdano = GameObject.FindWithTag ("bancodedados");
		vida = GameObject.FindWithTag ("GameController");
		sond = GameObject.FindWithTag ("audiosemente");
		sond2 = GameObject.FindWithTag ("sondecura");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// With a tag outside these four, colidiu stays true and nothing happens.
		if (colidiu == true)
		{
			if (gameObject.tag == "svermelho")
			{
				sond.GetComponent<AudioSource>().Play ();
				cdano.GetComponent<savegame>().dvermelho = cdano.GetComponent<savegame>().dvermelho + 1;
				morrer.GetComponent<GameOverHandler>().sverm = morrer.GetComponent<GameOverHandler>().sverm +1;
				Destroy (gameObject);
			}
			if (gameObject.tag == "sazul")
			{
				sond.GetComponent<AudioSource>().Play ();
				cdano.GetComponent<savegame>().dazul = cdano.GetComponent<savegame>().dazul + 1;
				morrer.GetComponent<GameOverHandler>().sazul = morrer.GetComponent<GameOverHandler>().sazul +1;
				Destroy (gameObject);
			}
			if (gameObject.tag == "samarelo")
			{
				sond.GetComponent<AudioSource>().Play ();
				cdano.GetComponent<savegame>().damarelo = cdano.GetComponent<savegame>().damarelo + 1;
				morrer.GetComponent<GameOverHandler>().samar = morrer.GetComponent<GameOverHandler>().samar +1;
				Destroy (gameObject);
			}
			if (gameObject.tag == "sverde")
			{
				sond2.GetComponent<AudioSource>().Play ();
				// This assigns rather than adds, so health becomes 10 whatever it was before.
				vida.GetComponent<controledevida>().pvida =  10;
				Destroy (gameObject);
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D collision)
	{
		// Any other collider entering resets colidiu, so it cancels a player touch if it arrives
		// after it but before Update runs.
		if (collision.gameObject.tag == "Player")
			colidiu = true;
		else
			colidiu = false;
		
	}
}
