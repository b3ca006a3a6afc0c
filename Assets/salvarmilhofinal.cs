/*
 * Frees a captive corn character once when the player attacks close to a fixed point. Player and
 * bancodedados are looked up again every frame. A held p, i or o key, or any of the player's three
 * movertomate attack flags, sets colidiu. Within 2 units of alvo, that plays the rescue animation
 * and sound and adds one to salvos.
 */
using UnityEngine;

[System.Serializable]
public class salvarmilhofinal : MonoBehaviour {

	public GameObject tomate;
	public float distancia;
	public bool colidiu;
	public Transform alvo;
	public bool pprecionado;
	public bool iprecionado;
	public bool oprecionado;
	public Animator Animador;
	public GameObject banco;
	public bool libertada;
	public AudioSource sond;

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
		// Distance is measured to alvo set in the Inspector; the release needs 2 units or less
		// here.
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
		if (distancia <= 2 && colidiu == true && libertada == false)
		{
			Animador.SetBool ("salvar milho" , true);
			Animador.SetBool ("milho livre" , true);
			sond.Play ();
			libertada = true;
			banco.GetComponent<amigossalvos>().salvos = banco.GetComponent<amigossalvos>().salvos +1;
		}
		
	}
}
