/*
 * Handles hits on this object and its walk state. Each frame it reads attack values from
 * calculodedano and the player's key or touch inputs. When espada is within 1 unit, it subtracts
 * attack minus the matching defense from vida, sets the "apanhar" animation and stops minitikem's
 * andando2 walk flag. Walking resumes after 0.5 s without input or when the 0.5 s hit cooldown
 * ends. At zero life it plays the death animation, shows dropar and destroys itself 0.5 s later.
 */
using UnityEngine;
[System.Serializable]
public class danonominitikem : MonoBehaviour {
	public GameObject tomate;
	public GameObject dropar;
	public GameObject minitikemO;
	public GameObject espada;
	public GameObject cdano;
	public Animator Animador;
	public Animator Animador2;
	public float deley;
	public float tempo;
	public float tempo2;
	public float tempo3;
	public bool tocou;
	public AudioSource sond;
	public int vermelho;
	public int azul;
	public int amarelo;
	public int dvermelho;
	public int dazul;
	public int damarelo;
	public int dano;
	public float distancia;
	public int vida;
	public int defver;
	public int defazul;
	public int defama;
	public GameObject[] tresvidas;
	public bool atacando;
	public bool pprecionado;
	public bool iprecionado;
	public bool oprecionado;
	public bool p_touch;
	public bool i_touch;
	public bool o_touch;

	/// <summary>
	/// espada and the player are found by tag here, and Animador2 is taken from the player's
	/// Animator.
	/// </summary>
	public void  Start (){
		tempo = 2;
		cdano = GameObject.FindWithTag ("bancodedados");
		espada = GameObject.FindWithTag ("espada");
		tomate = GameObject.FindWithTag ("Player");
		Animador2 = tomate.GetComponent<Animator> ();
	}
	public void  Update (){
		// virar vidas
		if(this.transform.localScale.x > 0) 
		{
			var temp = tresvidas[0].transform.localScale;
			temp.x= 1;
			tresvidas[0].transform.localScale = temp;
			var temp2 = tresvidas[1].transform.localScale;
			temp2.x= 1;
			tresvidas[1].transform.localScale = temp2;
			var temp3 = tresvidas[2].transform.localScale;
			temp3.x= 1;
			tresvidas[2].transform.localScale = temp3;
		}
		else
		{
			var temp4 = tresvidas[0].transform.localScale;
			temp4.x= -1;
			tresvidas[0].transform.localScale = temp4;
			var temp5 = tresvidas[1].transform.localScale;
			temp5.x= -1;
			tresvidas[1].transform.localScale = temp5;
			var temp6 = tresvidas[2].transform.localScale;
			temp6.x= -1;
			tresvidas[2].transform.localScale = temp6;
		}
		//vida
		if(vida <= 2) tresvidas[0].SetActive(false);
		if(vida <= 1) tresvidas[1].SetActive(false);
		// pegar o dano
		vermelho = cdano.GetComponent<calculodedano> ().dvermelho;
		azul = cdano.GetComponent<calculodedano> ().dazul;
		amarelo = cdano.GetComponent<calculodedano> ().damarelo;
		// cronometro para nao atacar muito
		tempo += Time.deltaTime;
		//ataques binarios
		pprecionado = Input.GetKeyDown("p");
		iprecionado = Input.GetKeyDown("i");
		oprecionado = Input.GetKeyDown("o");
		p_touch = tomate.GetComponent<movertomate>().atacfogo;
		o_touch = tomate.GetComponent<movertomate>().atacraio;
		i_touch = tomate.GetComponent<movertomate>().atacagua;
		//distancia
		distancia = Vector3.Distance (transform.position,espada.transform.position);
		// animaçao de andar
		if(pprecionado == false && iprecionado == false && oprecionado == false && p_touch == false && o_touch == false && i_touch == false) {
			Animador.SetBool("apanhar",false);
			tempo2 += Time.deltaTime;
		}
		if(tempo2 >= 0.5f) {
			minitikemO.GetComponent<minitikem> ().andando2 = true;
			tempo2 = 0;
		}
		// colidiu depois de um tempo voltar a poder 
		if(deley >= 0.5f) {
			deley=0;
			atacando = false;
			minitikemO.GetComponent<minitikem> ().andando2 = true;
		}
		// segurar o burro
		if (atacando == true)
			deley += Time.deltaTime;

		// funçoes do teclado: vermelho
		if (distancia <= 1 && pprecionado== true && atacando == false) {
			dvermelho = vermelho - defver;
			vida -= dvermelho;
			dano = dvermelho;
			Animador.SetBool("apanhar",true);
			minitikemO.GetComponent<minitikem> ().andando2 = false;
			tempo2 = 0;
			atacando=true;

		}
		// azul
		if (distancia <= 1 && iprecionado == true && atacando == false) {
			dazul = azul - defazul;
			vida -= dazul;
			dano = dazul;
			Animador.SetBool("apanhar",true);
			minitikemO.GetComponent<minitikem> ().andando2 = false;
			tempo2 = 0;
			atacando=true;

		}
		// amarelo
		if (distancia <= 1 && oprecionado== true && atacando == false) {
			damarelo = amarelo - defama;
			vida -= damarelo;
			dano = damarelo;
			Animador.SetBool("apanhar",true);
			minitikemO.GetComponent<minitikem> ().andando2 = false;
			tempo2 = 0;
			atacando=true;
			
		}
		// funçoes do toque: vermelho
		if(distancia <= 1 && p_touch== true && atacando == false) {
			dvermelho = vermelho - defver;
			vida -= dvermelho;
			dano = dvermelho;
			Animador.SetBool("apanhar",true);
			minitikemO.GetComponent<minitikem> ().andando2 = false;
			tempo2 = 0;
			atacando=true;
		}
		// azul
		if(distancia <= 1 && i_touch == true && atacando == false) {
			dazul = azul - defazul;
			vida -= dazul;
			dano = dazul;
			Animador.SetBool("apanhar",true);
			minitikemO.GetComponent<minitikem> ().andando2 = false;
			tempo2 = 0;
			atacando=true;
		}
		// amarelo
		if(distancia <= 1 && o_touch == true && atacando == false) {
			damarelo = amarelo - defama;
			vida -= damarelo;
			dano = damarelo;
			Animador.SetBool("apanhar",true);
			minitikemO.GetComponent<minitikem> ().andando2 = false;
			tempo2 = 0;
			atacando=true;
		}
		//zerar tempo
		if(tempo >= 1.1f) tempo = 0;
		// vida maxima
		if(vida > 3) vida = 3;
		// morrer
		if (vida <= 0) {
			dropar.SetActive(true);
			tempo3 += Time.deltaTime;
			Animador.SetBool("dor",false);
			Animador.SetBool("morrer",true);
			minitikemO.GetComponent<minitikem> ().andando2 = false;
		}
		if(tempo3 >= 0.5f) 
		{
			Destroy (gameObject);
		}
		if(tempo3 >= 0.01f && tempo3 <= 0.1f && tocou == false)
		{
			sond.Play(); //audio
			tocou = true;
		}
	}
			
}
