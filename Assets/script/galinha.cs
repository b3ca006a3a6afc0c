/*
 * Drives the boss's first attack cycle while its vida is at least 0.5, on a PhaseTimer that
 * restarts at 15 seconds. The boss walks left, fires six shots in a widening fan, rises, eases
 * back toward posi1 (laying an Egg from the third cycle on), and then fires a second fan. The shot
 * direction is mirareal's z angle, computed as mira's x angle minus grau, so changing grau sweeps
 * the fan. While Fallen is set, it pins the body low; after three seconds it bounces the body up
 * and clears Fallen here, on galinha2 and on vidadagalinha.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class galinha : MonoBehaviour
{
	public Transform ChickenBody;

	public GameObject galiob;

	public GameObject Egg;

	public Transform buraco;

	public Transform mira;

	public Transform mirareal;

	public bool confirmar;

	public Transform posi0;

	public Transform posi1;

	public Transform posi2;

	public Transform posi3;

	public Transform posi4;

	public Transform posi5;

	public float tiro;

	public GameObject balas;

	public int grau;

	public int tiros;

	public float PhaseTimer;

	public bool ataque2;

	public int ciclo;

	public bool parar;

	public bool Fallen;

	public float tempodano;

	public float vidas;

	public GameObject controle;

    public Animator animadorgalinha;
    public AudioSource sond;

    public virtual void Start()
	{
	    this.grau = 150;
	}

	public virtual void Update()
	{
		// Runs first so that mirareal follows mira even in frames where no aiming happens. For
		// example, a mira x angle of 30 with grau 150 gives a z angle of -120.
		var angulo = mira.rotation.eulerAngles.x - this.grau;
		var rotacao = mirareal.rotation;
		var angulos = rotacao.eulerAngles;
		angulos.z = angulo;
		rotacao.eulerAngles = angulos;
		mirareal.rotation = rotacao;
		PhaseTimer = PhaseTimer + Time.deltaTime;
		vidas = controle.GetComponent<vidadagalinha>().vida;
		if(!(vidas < 0.5f))
		{
			if(this.tiros == 0 && !this.Fallen)
			{
				ChickenBody.Translate(-2 * Time.deltaTime, 0, 0);
			}
			// Aiming and firing start only once ChickenBody has walked to x 178 or less.
			if(!(ChickenBody.position.x > 178) && !(this.Fallen))
			{
				mira.LookAt(this.posi5);
				// Recomputed after LookAt so that a shot fired in this same frame uses the new
				// aim.
				angulo = mira.rotation.eulerAngles.x - this.grau;
				rotacao = mirareal.rotation;
				angulos = rotacao.eulerAngles;
				angulos.z = angulo;
				rotacao.eulerAngles = angulos;
				mirareal.rotation = rotacao;
				tiro = tiro + Time.deltaTime;
			}
			// tiros values 0 to 5 allow six shots, and grau rises by 10 with each, from 150 to
			// 210.
			if(!(this.tiro < 0.5f) && (this.tiros <= 5 && !(this.Fallen)))
			{
				Object.Instantiate<GameObject>(balas, this.mira.position, this.mirareal.rotation);
				sond.Play();
				grau += 10;
				tiros++;
				tiro = 0;
			}
			if(this.tiros == 6 && !(this.Fallen))
			{
				galiob.GetComponent<Rigidbody2D>().simulated = false;
				ChickenBody.Translate(-4 * Time.deltaTime, 3 * Time.deltaTime, 0);
			}
			// From 8 seconds on, tiros grows every frame, which moves it past 6 and ends the rise
			// above.
			if(!(this.PhaseTimer < 8) && !(this.Fallen))
			{
				galiob.GetComponent<Rigidbody2D>().simulated = true;
				tiros++;
			}
			if(!(this.PhaseTimer < 9.5f) && !(this.Fallen))
			{
				// ciclo starts at 0, so the first Egg comes in the third cycle, and parar limits
				// it to one per cycle.
				if(this.ciclo >= 2 && !parar)
				{
					Object.Instantiate<GameObject>(Egg, this.buraco.position, this.buraco.rotation);
					parar = true;
				}
				galiob.GetComponent<Rigidbody2D>().simulated = false;
				this.voltar();
				this.ataque2 = true;
				// In frames where the aiming block above also adds to tiro, the timer grows twice
				// as fast and the 0.4 second gap shrinks.
				tiro = tiro + Time.deltaTime;
			}
			if(!(tiro < 0.4f) && (ataque2 == true && !(Fallen)) && !(PhaseTimer < 10))
			{
				Object.Instantiate<GameObject>(balas, this.mira.position, this.mirareal.rotation);
				sond.Play();
				grau -= 12;
				this.tiro = 0;
			}
			if(!(PhaseTimer < 15) && !(this.Fallen))
			{
				galiob.GetComponent<Rigidbody2D>().simulated = true;
				this.PhaseTimer = 0;
				this.tiro = 0;
				this.tiros = 0;
				this.grau = 150;
				this.ataque2 = false;
				ciclo++;
				parar = false;
			}
		}
		if(this.Fallen == true)
		{
		    animadorgalinha.SetBool("escorregar", true);
			var posicao = galiob.transform.position;
			posicao.y = -10.11f;
			galiob.transform.position = posicao;
			galiob.GetComponent<Rigidbody2D>().simulated = false;
			tempodano = tempodano + Time.deltaTime;
		}
		// Setting PhaseTimer to 15 makes the next frame take the reset branch, as long as vida is
		// at least 0.5, so a fresh cycle starts after the fall.
		if(!(tempodano <= 3))
		{
			galiob.GetComponent<Rigidbody2D>().AddForce(this.transform.up * 2000);
			PhaseTimer = 15;
			tempodano = 0;
			Fallen = false;
			galiob.GetComponent<galinha2>().Fallen = false;
			galiob.GetComponent<vidadagalinha>().caida = false;
		    animadorgalinha.SetBool("escorregar", false);
		}
	}

	public virtual void voltar()
	{
		// Lerp with Time.deltaTime closes a small share of the gap each frame, about one sixtieth
		// at 60 fps. The body therefore eases in but never lands exactly on posi1.
		var novoX = Mathf.Lerp(this.ChickenBody.position.x, this.posi1.position.x, Time.deltaTime);
		var posicao = this.ChickenBody.position;
		posicao.x = novoX;
		this.ChickenBody.position = posicao;
		var novoY = Mathf.Lerp(this.ChickenBody.position.y, this.posi1.position.y, Time.deltaTime);
		posicao = this.ChickenBody.position;
		posicao.y = novoY;
		this.ChickenBody.position = posicao;
	}
}
