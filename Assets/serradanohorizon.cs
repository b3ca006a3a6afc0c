/*
 * Moves up and down on a 10 s cycle and hurts the player on contact. For the first 5 s of each
 * cycle y eases toward ponto1, and for the next 5 s toward ponto2. While touching the Player and
 * not cooling down, it pushes tomatergb along its own up axis, takes 2 from pvida, sets dor, and
 * blocks further hits for 0.5 s.
 */
using UnityEngine;

[System.Serializable]
public class serradanohorizon : MonoBehaviour {

	public float tempo;
	public Transform ponto1;
	public Transform ponto2;
	public GameObject hpcontro;
	public GameObject alvo;
	public Transform tomate;
	public AudioSource sond;
	public Rigidbody2D tomatergb;
	public bool espera;
	public float tempoespera;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		hpcontro = GameObject.FindWithTag ("GameController");
		tempo = tempo + Time.deltaTime;
		if (espera == true)
			tempoespera = tempoespera + Time.deltaTime;
		if (tempoespera >= 0.5f)
		{
			espera = false;
			tempoespera = 0;
		}
		if (tempo <= 5)
		{
			Vector3 pos = transform.position;
			// At 60 fps t is about 0.008, so after 300 frames about 8% of the gap still remains.
			pos.y = Mathf.Lerp (transform.position.y , ponto1.position.y , Time.deltaTime * 0.5f);
			transform.position = pos;
		}
		// At tempo exactly 5, both blocks run in the same frame.
		if (tempo >= 5)
		{
			Vector3 pos = transform.position;
			pos.y = Mathf.Lerp (transform.position.y , ponto2.position.y , Time.deltaTime * 0.5f);
			transform.position = pos;
		}
		if (tempo >= 10 )
			tempo = 0;
		
	}
	void  OnCollisionStay2D (Collision2D collision) 
	{
		if (collision.gameObject.tag == "Player" && espera == false)
		{
			tomatergb.AddForce (transform.up * 1900);
			hpcontro.GetComponent<controledevida>().pvida = hpcontro.GetComponent<controledevida>().pvida -2;
			alvo.GetComponent<movertomate>().dor = true;
			espera = true;
		}
	}
}
