/*
 * Handles a standing bottle. Attacks by the Player within 3.3 units, from the p, i or o keys or
 * movertomate's attack flags, raise contador. The first attack starts the bubbling animation; the
 * fourth shows espuma, plays the second animation and launches the tampa body upward, once.
 */
using System;
using UnityEngine;

[Serializable]
public class garrafaempe : MonoBehaviour
{
	public GameObject tomate;

	public Transform garrafa;

	public Transform espuma;

	public Rigidbody2D tampa;

	public float distancia;

	public Animator animador;

	public int contador;

	public bool pprecionado;

	public bool iprecionado;

	public bool oprecionado;

	public bool atacando;

	public bool p_touch;
	public bool i_touch;
	public bool o_touch;

	public virtual void Start()
	{
		this.tomate = GameObject.FindWithTag("Player");
	}

	public virtual void Update()
	{
		this.distancia = Vector3.Distance(this.garrafa.position, this.tomate.transform.position);
		this.pprecionado = Input.GetKeyDown("p");
		this.iprecionado = Input.GetKeyDown("i");
		this.oprecionado = Input.GetKeyDown("o");
		p_touch = tomate.GetComponent<movertomate>().atacfogo;
		o_touch = tomate.GetComponent<movertomate>().atacraio;
		i_touch = tomate.GetComponent<movertomate>().atacagua;
		if(pprecionado == true || oprecionado == true || iprecionado == true || p_touch == true || o_touch == true || i_touch == true)
		{
			atacando = true;
		}else {
			atacando = false;
		}
		if(!(this.distancia > 3.3f) && atacando == true)
		{
			contador++;
		}
		if(contador >= 1)
		{
			animador.SetBool("borbulhando1", true);
		}
		// Setting contador to 110 takes it out of the 4 to 100 range, so the launch does not
		// repeat. For example, counts 1, 2 and 3 only bubble.
		if(!(this.distancia > 3.3f) && (contador >= 4 && contador <= 100))
		{
			var escala = this.espuma.localScale;
			escala.x = 1;
			this.espuma.localScale = escala;
			this.animador.SetBool("borbulhando2", true);
			this.tampa.simulated = true;
			this.tampa.AddForce(this.transform.up * 2000);
			this.contador = 110;
		}
	}
}
