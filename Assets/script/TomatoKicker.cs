/*
 * Makes galinha kick the Player on contact. The collision handler turns galinha toward tomate,
 * starts the kick animation, takes one point from the GameController's pvida and pushes the tomat
 * body away. Each frame, Update reads galinha's vida and caida, lets tomate move again 0.7 seconds
 * after a kick, and drops the kick animation once the two are five or more units apart.
 */
using System;
using UnityEngine;

[Serializable]
public class TomatoKicker : MonoBehaviour
{
	public Transform galinha;

	public Transform tomate;

	public float distancia;

	public Animator animador;

	public GameObject tomateO;

	public Rigidbody2D tomat;

	public float temp;

	public bool ChickenFallen;

	public bool virar;

	public GameObject GameController;

	public bool morta;
	public float valor;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		valor=galinha.GetComponent<vidadagalinha>().vida;
		// Looked up every frame, so the collision handler uses the object that currently has this
		// tag.
		GameController = GameObject.FindWithTag("GameController");
		temp = temp + Time.deltaTime;
		distancia = Vector3.Distance(tomate.position, this.galinha.transform.position);
		ChickenFallen = galinha.GetComponent<vidadagalinha>().caida;
		// Once vida drops below zero, morta stays set because nothing in this class clears it, so
		// kicks stop for good.
		if(!(valor>=0))
		{
			morta = true;
		}
		if(temp>0.7f)
		{
			tomate.GetComponent<movertomate>().parado = false;
		}
		if(!(distancia < 5))
		{
            animador.SetBool("chutar", false);
			Vector3 escala=this.galinha.localScale;
			escala.x = -1;
			this.galinha.localScale = escala;
		}
	}

	public virtual void virada()
	{
		// When the x positions are equal, neither test matches and the scale is left as it is.
		if(!(this.galinha.position.x >= tomate.position.x))
		{
			Vector3 escala=this.galinha.localScale;
			escala.x = 1;
			this.galinha.localScale = escala;
		}
		if(!(this.galinha.position.x <= tomate.position.x))
		{
			Vector3 escala=this.galinha.localScale;
			escala.x = -1;
			this.galinha.localScale = escala;
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D colisor)
	{
		if(colisor.gameObject.tag == "Player" && !(ChickenFallen) && !(morta))
		{
            temp = 0;
            virada();
            animador.SetBool("chutar", true);
            tomate.GetComponent<movertomate>().dor = true;
			tomate.GetComponent<movertomate>().parado = true;
			GameController.GetComponent<controledevida>().pvida = GameController.GetComponent<controledevida>().pvida - 1;
			// Pushes tomate away from this object. If this object is to the right of tomate, the
			// 2000 force points along -right; otherwise it points along right. The force is
			// applied in a single frame.
			if(!(this.transform.position.x <= tomate.position.x))
			{
				tomat.AddForce(-(this.transform.right) * 2000);
			}else {
			    tomat.AddForce(this.transform.right * 2000);
            }
		}
	}
}
