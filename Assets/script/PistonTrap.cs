/*
 * Runs a timed piston. Every three seconds it turns on the pistao body's physics, and two seconds
 * later it turns the physics off and snaps this object back to local height 4.8. Each frame it
 * also records in embaixo whether pontobaixo is over tomate, and a Player collision costs health
 * only when that is true.
 */
using System;
using UnityEngine;

[Serializable]
public class PistonTrap : MonoBehaviour
{
	public GameObject pistao;

	public float tempo;

	public float tempo2;

	public bool espera;

	public Transform pontobaixo;

	public Transform tomate;

	public bool embaixo;

	public GameObject hpcontro;

	public GameObject alvo;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		tempo = tempo + Time.deltaTime;
		if(espera == true)
		{
			tempo2 = tempo2 + Time.deltaTime;
		}
		// tempo2 only grows while espera is set, so this runs two seconds after the drop starts.
		// tempo keeps counting, so the piston rests one second before the next drop.
		if(!(this.tempo2 < 2))
		{
			this.pistao.GetComponent<Rigidbody2D>().simulated = false;
			tempo2 = 0;
			this.espera = false;
			var posicao = this.transform.localPosition;
			posicao.y = 4.8f;
			this.transform.localPosition = posicao;
		}
		if(!(this.tempo < 3))
		{
			this.pistao.GetComponent<Rigidbody2D>().simulated = true;
			tempo = 0;
			espera = true;
		}
		// True when pontobaixo is at least 0.5 above tomate and within 0.8 of it horizontally. For
		// example, tomate at x 10 accepts any x from 9.2 to 10.8.
		if(!(pontobaixo.position.y < tomate.position.y + 0.5f))
		{
			if(!(pontobaixo.position.x > tomate.position.x + 0.8f) && !(pontobaixo.position.x < tomate.position.x - 0.8f))
			{
				embaixo = true;
				return;
			}
		}
		embaixo = false;
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		if(collision.gameObject.tag == "Player" && embaixo == true)
		{
			// The loss scales with timeScale: 5 at normal speed and 0 while the time scale is
			// zero.
			hpcontro.GetComponent<controledevida>().pvida = hpcontro.GetComponent<controledevida>().pvida - 5 * Time.timeScale;
			alvo.GetComponent<movertomate>().dor = true;
		}
	}
}
