/*
 * Hurts the player while within 4.5 units of tomate. Each hit takes 2 from pvida on the
 * GameController's controledevida and sets dor on alvo's movertomate, then hits pause for 0.5 s.
 * Within 15 units, it also plays its sound at most every 4 s.
 */
using UnityEngine;

[System.Serializable]
public class serradano : MonoBehaviour {

	public GameObject hpcontro;
	public GameObject alvo;
	
	public float distancia;
	public Transform tomate;
	public AudioSource sond;
	public bool espera;
	public float tempo;
	public float tempson;
	
	// Use this for initialization
	void Start () 
	{
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		tempson = tempson + Time.deltaTime ; 
		hpcontro = GameObject.FindWithTag ("GameController");
		
		if (espera == true)
			tempo = tempo + Time.deltaTime;
		// The reset runs before the distance check, so a hit can land in the same frame the wait
		// ends, giving about 2 points every half second while in range.
		if (tempo >= 0.5f)
		{
			espera = false;
			tempo = 0;
		}
		distancia = Vector3.Distance (transform.position , tomate.position);
		if (distancia <= 4.5f && espera == false)
		{
			hpcontro.GetComponent<controledevida>().pvida = hpcontro.GetComponent<controledevida>().pvida -2;
			alvo.GetComponent<movertomate>().dor = true;
			espera = true;
		}
		if (distancia <= 15 && tempson >= 4)
		{
			sond.Play ();
			tempson = 0;
		}
	}
}
