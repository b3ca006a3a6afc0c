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
		var confirmar = true;
		tempo = tempo + Time.deltaTime;
		if(espera == confirmar)
		{
			tempo2 = tempo2 + Time.deltaTime;
		}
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
			espera = confirmar;
		}
		if(!(pontobaixo.position.y < tomate.position.y + 0.5f))
		{
			if(!(pontobaixo.position.x > tomate.position.x + 0.8f) && !(pontobaixo.position.x < tomate.position.x - 0.8f))
			{
				embaixo = confirmar;
				return;
			}
		}
		embaixo = false;
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		var confirmar = true;
		if(collision.gameObject.tag == "Player" && embaixo == confirmar)
		{
			hpcontro.GetComponent<controledevida>().pvida = hpcontro.GetComponent<controledevida>().pvida - 5 * Time.timeScale;
			alvo.GetComponent<movertomate>().dor = true;
		}
	}
}
