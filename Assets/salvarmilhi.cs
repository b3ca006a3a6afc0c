/*
 * Frees a captive character once, then plays its sound after a short delay. The player and
 * bancodedados are found every frame, and alvo is pointed at the player, so distance is always to
 * the player. Within 3 units, an attack key or attack flag raises the animator flags and adds one
 * to salvoesp_ rather than salvos.
 */
using UnityEngine;

[System.Serializable]
public class salvarmilhi : MonoBehaviour {

	public GameObject banco;
	public GameObject tomate;
	public Animator Animador;
	public AudioSource sondsalvar;
	
	public float distancia;
	public Transform alvo;
	public float tempo;
	
	public bool pprecionado;
	public bool iprecionado;
	public bool oprecionado;
	public bool libertada;
	public bool colidiu;
	
	public bool p_touch;
	public bool i_touch;
	public bool o_touch;

	// Use this for initialization
	void Start () 
	{
	
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		tomate = GameObject.FindWithTag ("Player");
		banco = GameObject.FindWithTag ("bancodedados");
		alvo = tomate.transform;
		distancia = Vector3.Distance (transform.position , alvo.position);
	
		pprecionado = Input.GetKey ("p");
		iprecionado = Input.GetKey ("i");
		oprecionado = Input.GetKey ("o");
		p_touch = tomate.GetComponent<movertomate>().atacfogo;
		o_touch = tomate.GetComponent<movertomate>().atacraio;
		i_touch = tomate.GetComponent<movertomate>().atacagua;
		if (pprecionado == true || oprecionado == true || iprecionado == true || p_touch == true || o_touch == true || i_touch == true)
			colidiu = true;
		else
			colidiu = false;
			
		if (distancia <= 3 && colidiu == true && libertada == false)
		{
			Animador.SetBool ("salvar milho" , true);
			Animador.SetBool ("milho livre" , true);
			
			libertada = true;
			banco.GetComponent<amigossalvos>().salvoesp_ = banco.GetComponent<amigossalvos>().salvoesp_ +1;
			
		}
		// tempo runs only after release. The first frame it lands between 0.5 and 0.8 s plays the
		// sound, and setting it to 0.8 makes the range check false afterwards: with frame times
		// 0.48 then 0.52, the sound plays at 0.52.
		if (libertada == true)
			tempo = tempo + Time.deltaTime;
		if (tempo > 0.5f  && tempo < 0.8f )
		{
			sondsalvar.Play ();
			tempo = 0.8f;
		}
	}
}
