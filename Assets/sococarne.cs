/*
 * Launches tomate along this object's up axis with force 4000, and plays a sound, when salsicha's
 * atacando flag is true. It then ignores the flag for 2 seconds.
 */
using UnityEngine;

[System.Serializable]
public class sococarne : MonoBehaviour {
	
	public bool socou;
	public GameObject carne;
	public Rigidbody2D tomate;
	public bool parar;
	public float tempo;
	public AudioSource sond;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		socou = carne.GetComponent<salsicha>().atacando;
		if (socou == true && parar == false)
		{
			sond.Play ();
			tomate.AddForce (transform.up * 4000);
			parar = true;
		}
		if (parar == true)
			tempo = tempo + Time.deltaTime;
		if (tempo >= 2)
		{
			tempo = 0;
			parar = false;
		}
	}
}
