/*
 * Handles a bottle lying near the Player. When the Player is close, the main camera eases toward
 * ponto and camera following is turned off; otherwise following is restored and the camera is set
 * to z −12. Attacks made within 3.3 units, from the p, i or o keys or movertomate's attack flags,
 * are counted in contador. From three attacks the bottle animates, and within 2 units the cap body
 * is released and pushed along right while the other animators play, once.
 */
using System;
using UnityEngine;

[Serializable]
public class garrafadeitada : MonoBehaviour
{
	public Animator animador;

	public Animator animador2;

	public Animator animador3;

	public Transform ponto;

	public GameObject tomate;
    public GameObject cameraa;

	public GameObject alvo;

	public Rigidbody2D tampa;

	public Transform garrafa;

    public Transform mcamera;

	public float distancia;

	public bool pprecionado;

	public bool iprecionado;

	public bool oprecionado;

	public bool atacando;

	public int contador;

	public bool p_touch;
	public bool i_touch;
	public bool o_touch;

	public virtual void Start()
	{
		this.alvo = GameObject.FindWithTag("Player");
		this.tomate = GameObject.FindWithTag("Player");
	}

	public virtual void Update()
	{
		this.distancia = Vector3.Distance(this.garrafa.position, this.alvo.transform.position);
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
		if(!(this.distancia > 2.5f))
		{
            // A factor of 20 × Time.deltaTime closes about a third of the gap each frame at 60
            // fps.
            var novoX = Mathf.Lerp(this.mcamera.position.x, this.ponto.position.x, Time.deltaTime * 20);
            var posicao = mcamera.position;
            posicao.x = novoX;
            this.mcamera.position = posicao;
            var novoY = Mathf.Lerp(this.mcamera.position.y, this.ponto.position.y, Time.deltaTime * 20);
            posicao = mcamera.position;
            posicao.y = novoY;
            this.mcamera.position = posicao;
            var novoZ = Mathf.Lerp(this.mcamera.position.z, this.ponto.position.z, Time.deltaTime * 20);
            posicao = mcamera.position;
            posicao.z = novoZ;
            this.mcamera.position = posicao;
            tomate.GetComponent<cameraseguir>().seguir = false;
        }else {
            tomate.GetComponent<cameraseguir>().seguir = true;
            var posicao = mcamera.position;
            posicao.z = -12;
            this.mcamera.position = posicao;
        }
		if(!(this.distancia > 3.3f) && atacando == true)
		{
			// Adds one per frame while attacking. A key press counts once, because GetKeyDown is
			// true for a single frame.
			contador++;
		}
		if(contador >= 3)
		{
			animador.SetBool("garrafad2", true);
		}
		// Attacks count from 3.3 units away, but the release needs the Player within 2. Setting
		// contador to 110 puts it above 100 so this block does not repeat, while the count stays
		// at least 3 so garrafad2 stays on.
		if(!(this.distancia > 2) && (contador >= 3 && contador <= 100))
		{
		    animador.SetBool("garrafad3", true);
		    animador.SetBool("garrafad4", true);
		    animador2.SetBool("jato de refri", true);
		    animador2.SetBool("sem jato", true);
			tampa.simulated = true;
			tampa.AddForce(this.transform.right * 2000);
		    animador3.SetBool("tombando", true);
            contador = 110;
		}
	}
}
