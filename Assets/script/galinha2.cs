/*
 * Runs the boss's second attack cycle, active only while vidadagalinha's vida is below 0.5, on an
 * 18-second PhaseTimer that only advances in that state. The body eases to posi0, fires three fans
 * counted by tiros, walks left, eases back toward posi1 with one Egg per cycle after the second,
 * fires at posi3 until tiros reaches 40, then fires a return fan at posi5, and walks off before
 * resetting. When vida reaches zero it sets Fallen, plays the slip and death animations and pins
 * itself low. galinha's recovery writes this Fallen flag back to false.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class galinha2 : MonoBehaviour
{
	public Transform galinha;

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

	public int mult=58;

	public bool retbola;

    public Animator animadorgalinha;
    public AudioSource sond;

    public virtual void Start()
	{
	    this.grau = 150;
	}

	public virtual void Update()
	{
		var angulo = mira.rotation.eulerAngles.x - this.grau;
		var rotacao = mirareal.rotation;
		var angulos = rotacao.eulerAngles;
		angulos.z = angulo;
		rotacao.eulerAngles = angulos;
		mirareal.rotation = rotacao;
		vidas = controle.GetComponent<vidadagalinha>().vida;
		if(!(this.vidas >= 0.5f))
		{
			PhaseTimer = PhaseTimer + Time.deltaTime;
			if(!(PhaseTimer >= 5) && (tiros == 0 && !(this.Fallen)))
			{
				// With mult at 58 the factor is 2 × Time.deltaTime, so about a thirtieth of the
				// gap closes each frame at 60 fps.
				var novoX = Mathf.Lerp(this.galinha.position.x, this.posi0.position.x, Time.deltaTime * (60 - this.mult));
				var posicao = this.galinha.position;
				posicao.x = novoX;
                this.galinha.position = posicao;
				var novoY = Mathf.Lerp(this.galinha.position.y, this.posi0.position.y, Time.deltaTime * (60 - this.mult));
				posicao = this.galinha.position;
				posicao.y = novoY;
                this.galinha.position = posicao;
				galiob.GetComponent<Rigidbody2D>().simulated = false;
			}
			if(!(this.galinha.position.y < -1) && !(this.Fallen))
			{
				mira.LookAt(this.posi5);
				angulo = mira.rotation.eulerAngles.x - this.grau;
				rotacao = mirareal.rotation;
				angulos = rotacao.eulerAngles;
				angulos.z = angulo;
				rotacao.eulerAngles = angulos;
				mirareal.rotation = rotacao;
				this.tiro = this.tiro + Time.deltaTime;
			}
			// The three fans run back to back, chosen by the tiros count. Shots 0 to 5 come every
			// 0.5 s with grau +15 (150 to 240). Shots 6 to 15 come every 0.15 s with grau −15
			// (back down to 90). Shots 16 to 30 come every 0.15 s with grau +13 (up to 285).
			if(!(this.tiro < 0.5f) && (this.tiros <= 5 && !(this.Fallen)))
			{
				Object.Instantiate<GameObject>(balas, this.mira.position, this.mirareal.rotation);
				this.grau += 15;
				this.tiros++;
				this.tiro = 0;
				sond.Play();
			}
			if(!(this.tiro < 0.15f) && (this.tiros >= 6 && (this.tiros <= 15 && !(this.Fallen))))
			{
				Object.Instantiate<GameObject>(balas, this.mira.position, this.mirareal.rotation);
				this.grau -= 15;
				this.tiros++;
				this.tiro = 0;
				sond.Play();
			}
			if(!(this.tiro < 0.15f) && (this.tiros >= 16 && (this.tiros <= 30 && !(this.Fallen))))
			{
				Object.Instantiate<GameObject>(balas, this.mira.position, this.mirareal.rotation);
				this.grau += 13;
				this.tiros++;
				this.tiro = 0;
				sond.Play();
			}
			// The walk left happens only between 6 and 9 seconds, and only once the third fan has
			// reached 18 tiros.
			if(this.tiros >= 18 && ((!(this.Fallen) && !(this.PhaseTimer < 6)) && !(this.PhaseTimer > 9)))
			{
				this.galinha.Translate(-2 * Time.deltaTime, 0, 0);
			}
			if(!(this.PhaseTimer < 9) && !(this.Fallen))
			{
				galiob.GetComponent<Rigidbody2D>().simulated = true;
			}
			if(!(this.PhaseTimer < 11) && (!(this.PhaseTimer > 15) && !(this.Fallen)))
			{
				// ciclo above 1 means eggs start in the third cycle, and parar keeps it to one Egg
				// per cycle.
				if(this.ciclo > 1 && !parar)
				{
					Object.Instantiate<GameObject>(Egg, this.buraco.position, this.buraco.rotation);
					parar = true;
				}
				galiob.GetComponent<Rigidbody2D>().simulated = false;
				this.tiro = this.tiro + Time.deltaTime;
				var voltaX = Mathf.Lerp(this.galinha.position.x, this.posi1.position.x, Time.deltaTime);
				var volta = this.galinha.position;
				volta.x = voltaX;
                this.galinha.position = volta;
				var voltaY = Mathf.Lerp(this.galinha.position.y, this.posi1.position.y, Time.deltaTime);
				volta = this.galinha.position;
				volta.y = voltaY;
                this.galinha.position = volta;
				this.ataque2 = true;
			}
			// Aims mira at posi3 and adds a 110 degree offset to the angle. The 40th shot sets
			// retbola.
			if(!(this.tiro < 0.3f) && (this.ataque2 == true && (!(this.Fallen) && this.tiros < 40)))
			{
				mira.LookAt(this.posi3);
				angulo = mira.rotation.eulerAngles.x - this.grau + 110;
				rotacao = mirareal.rotation;
				angulos = rotacao.eulerAngles;
				angulos.z = angulo;
				rotacao.eulerAngles = angulos;
				mirareal.rotation = rotacao;
				Object.Instantiate<GameObject>(balas, this.mira.position, this.mirareal.rotation);
				this.grau -= 13;
				this.tiros++;
				this.tiro = 0;
				sond.Play();
				if(this.tiros >= 40)
				{
					retbola = true;
				}
			}
			// Runs after the block above, which resets tiro to 0 when it fires, so both blocks
			// never fire in the same frame.
			if(!(this.tiro < 0.3f) && (this.ataque2 == true && (!(this.Fallen) && this.retbola == true)))
			{
				mira.LookAt(this.posi5);
				angulo = mira.rotation.eulerAngles.x - this.grau;
				rotacao = mirareal.rotation;
				angulos = rotacao.eulerAngles;
				angulos.z = angulo;
				rotacao.eulerAngles = angulos;
				mirareal.rotation = rotacao;
				Object.Instantiate<GameObject>(balas, this.mira.position, this.mirareal.rotation);
				this.grau += 13;
				this.tiros++;
				this.tiro = 0;
				sond.Play();
			}
			// Between 15 and 18 seconds the body walks left with physics turned on.
			if(!(this.PhaseTimer < 15) && !(this.Fallen))
			{
				this.galinha.Translate(-2 * Time.deltaTime, 0, 0);
				galiob.GetComponent<Rigidbody2D>().simulated = true;
			}
			if(!(this.PhaseTimer < 18) && !(this.Fallen))
			{
				this.PhaseTimer = 0;
				this.tiro = 0;
				this.tiros = 0;
				this.grau = 150;
				this.ataque2 = false;
				ciclo++;
				this.parar = false;
			}
		}
		// Sits outside the branch above, so it runs whenever vida is zero or below. With Fallen
		// set, every step guarded by Fallen is skipped, including the 18-second reset.
		if(!(this.vidas > 0))
		{
			this.Fallen = true;
			animadorgalinha.SetBool("escorregar", true);
		    animadorgalinha.SetBool("morrer", true);
			var posicaoFinal = this.transform.position;
			posicaoFinal.y = -10.46f;
			this.transform.position = posicaoFinal;
		}
	}
}
