/*
 * Runs a boss on a 20-second loop while vida equals 5: it walks left, fires a rotating stream from
 * saidadebala, jumps up and to the left, turns and walks right, fires a second stream, then jumps
 * up and to the right. Separately, it kicks tomate when alvo comes within 2.5 units, which costs
 * one pvida and holds tomate for about a second. It also lays an Egg every 15 seconds no matter
 * what vida is. Movement uses fixed steps per frame, not Time.deltaTime.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class galinhachefe : MonoBehaviour
{
	public Transform galinha;

	public float tempo;

	public int vida;

	public Animator animador;

	public float distancia;

	public Transform alvo;

	public GameObject GameController;

	public GameObject tomate;

	public float tempochut;

	public bool chutando;

	public GameObject Egg;

	public float botarovo;

	public float distancia2;

	public GameObject balas;

	public float tempbala;

	public Transform saidadebala;

	public float tempbala2;

	public Transform localovo;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		distancia = Vector3.Distance(galinha.position, Egg.transform.position);
		botarovo = botarovo + Time.deltaTime;
		distancia = Vector3.Distance(transform.position, alvo.position);
		if(!(distancia > 2.5f) && chutando == false)
		{
			chutando = true;
		    animador.SetBool("chutar", true);
			// The kick direction follows alvo's facing. A scale x of 0 or less pushes along right,
			// and 0 or more pushes along -right, so at exactly 0 both branches run.
			if(!(alvo.localScale.x > 0))
			{
				tomate.GetComponent<movertomate>().parado = true;
				tomate.GetComponent<Rigidbody2D>().AddForce(transform.right * 1000);
				GameController.GetComponent<controledevida>().pvida = GameController.GetComponent<controledevida>().pvida - 1;
				alvo.GetComponent<movertomate>().dor = true;
			}
			if(!(alvo.localScale.x < 0))
			{				
				tomate.GetComponent<movertomate>().parado = true;
				tomate.GetComponent<Rigidbody2D>().AddForce(-(transform.right) * 1000);
				GameController.GetComponent<controledevida>().pvida = GameController.GetComponent<controledevida>().pvida - 1;
				alvo.GetComponent<movertomate>().dor = true;
			}
		}else {
			// Counts while chutando is set. After one second, the block below releases tomate and
			// allows the next kick.
			tempochut = tempochut + Time.deltaTime;
        }
		if(!(tempochut < 1))
		{
			tomate.GetComponent<movertomate>().parado = false;
		    animador.SetBool("chutar", false);
			tempochut = 0;
			chutando = false;
		}
		tempo = tempo + Time.deltaTime;
		// The windows are: 0–4 s walk left facing left, 4–8 s first stream, 8–10 s rise to the
		// left, 10–14 s walk right, 14–18 s second stream, 18–20 s rise to the right. When vida is
		// not 5, none of these run, but tempo still loops.
		if(!(tempo > 4) && vida == 5)
		{
			Vector3 escala=gameObject.transform.localScale;
			escala.x = -1;
			gameObject.transform.localScale = escala;
			transform.Translate(-0.02f, 0, 0);
		}
		if(!(tempo < 4) && (!(tempo > 8) && vida == 5))
		{
		    animador.SetBool("atacar", true);
			tempbala = tempbala + Time.deltaTime;
		}
		if(!(tempo <= 8) && (!(tempo > 10) && vida == 5))
		{
		    animador.SetBool("atacar", false);
			transform.Translate(-0.2f, 0, 0);
			transform.Translate(0, 0.22f, 0);
		}
		if(!(tempo < 10) && (!(tempo > 14) && vida == 5))
		{
			Vector3 escala=gameObject.transform.localScale;
			escala.x = 1;
			gameObject.transform.localScale = escala;
			transform.Translate(0.02f, 0, 0);
		}
		if(!(tempo < 14) && (!(tempo > 18) && vida == 5))
		{
		    animador.SetBool("atacar", true);
			tempbala2 = tempbala2 + Time.deltaTime;
		}
		if(!(tempo <= 18) && (!(tempo > 20) && vida == 5))
		{
		    animador.SetBool("atacar", false);
			transform.Translate(0.2f, 0, 0);
			transform.Translate(0, 0.2f, 0);
		}
		if(!(tempo < 20))
		{
			tempo = 0;
			// Turning saidadebala 100 degrees at the end of each loop makes the next loop's
			// streams start from a new angle.
			saidadebala.Rotate(0, 0, 100);
		}
		if(!(botarovo <= 15))
		{
			Object.Instantiate<GameObject>(Egg, localovo.position, localovo.rotation);
			botarovo = 0;
		}
		// Each 0.6 s of accrual turns the muzzle 11 degrees and fires, which gives six or seven
		// shots per 4-second window.
		if(!(tempbala < 0.6f))
		{
			saidadebala.Rotate(0, 0, 11);
			Object.Instantiate<GameObject>(balas, saidadebala.position, saidadebala.rotation);
			tempbala = 0;
		}
		// True only while tempbala2 is above 0 and below 0.1. Later resets go to 0.2, not 0, so
		// this fires only during the first window.
		if(!(tempbala2 <= 0) && !(tempbala2 >= 0.1f))
		{
			saidadebala.Rotate(0, 0, 100);
			tempbala2 = 0.2f;
		}
		// Starting from 0.2, each 0.5 s of accrual turns the muzzle 12 degrees and fires, which
		// gives about eight shots per 4-second window.
		if(!(tempbala2 <= 0.7f))
		{
			saidadebala.Rotate(0, 0, 12);
			Object.Instantiate<GameObject>(balas, saidadebala.position, saidadebala.rotation);
			tempbala2 = 0.2f;
		}
	}
}
