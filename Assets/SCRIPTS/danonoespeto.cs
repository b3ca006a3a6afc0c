/*
 * Subtracts hits from this object's vida. Each frame it reads attack values from calculodedano on
 * the bancodedados object, plus the player's key or touch inputs. When espada is within 1.5 units,
 * it applies attack minus the matching defense, swaps to the hit sprite and blocks further hits
 * for 0.5 s. At zero life dropar is shown, a sound plays and the object is destroyed 0.5 s later.
 */
using UnityEngine;
[System.Serializable]
public class danonoespeto : MonoBehaviour {
	public GameObject dropar;
	public GameObject cdano;
	public GameObject espetoob;
	public GameObject espada;
	public GameObject tomate;
	public AudioSource sond;
	public Sprite sprit1;
	public Sprite sprit2;
	public float tempo;
	public float tempo2;
	public float tempo3;
	public bool tocou;
	public int vermelho;
	public int azul;
	public int amarelo;
	public int dvermelho;
	public int dazul;
	public int damarelo;
	public float distancia;
	public int vida;
	public int defver;
	public int defazul;
	public int defama;
	public int dano;
	public GameObject[] tresvidas;
	public float deley;
	public bool atacando;
	public bool pprecionado;
	public bool iprecionado;
	public bool oprecionado;
	public bool p_touch;
	public bool i_touch;
	public bool o_touch;

	/// <summary>
	/// espada is not looked up here, so it has to be assigned before play; tomate and cdano come
	/// from their tags.
	/// </summary>
	public void  Start (){
		tempo = 2;
		tomate = GameObject.FindWithTag ("Player");
		cdano = GameObject.FindWithTag ("bancodedados");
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
		// ta mostrando o dano
		if(pprecionado == false || oprecionado == false || iprecionado == false || p_touch == false || o_touch == false || i_touch == false)
			tempo2 += Time.deltaTime;
	
		// colidiu depois de um tempo voltar a poder 
		if(deley >= 0.5f) {
			deley=0;
			atacando = false;
		}
		// segurar o burro
		if (atacando == true)
			deley += Time.deltaTime;

		// funçoes do teclado: vermelho
		if (distancia <= 1.5f && pprecionado == true && atacando == false) {
			dvermelho = vermelho - defver;
			vida -= dvermelho;
			dano = dvermelho;
			espetoob.GetComponent<SpriteRenderer>().sprite = sprit1;
			tempo2 = 0;
			atacando=true;
			
		}
		// azul
		if (distancia <= 1.5f && iprecionado == true && atacando == false) {
			dazul = azul - defazul;
			vida -= dazul;
			dano = dazul;
			espetoob.GetComponent<SpriteRenderer>().sprite = sprit1;
			tempo2 = 0;
			atacando=true;
			
		}
		// amarelo
		if (distancia <= 1.5f && oprecionado == true && atacando == false) {
			damarelo = amarelo - defama;
			vida -= damarelo;
			dano = damarelo;
			espetoob.GetComponent<SpriteRenderer>().sprite = sprit1;
			tempo2 = 0;
			atacando=true;
			
		}
		// funçoes do toque: vermelho
		if(distancia <= 1.5f &&  p_touch== true && atacando == false) {
			dvermelho = vermelho - defver;
			vida -= dvermelho;
			dano = dvermelho;
			espetoob.GetComponent<SpriteRenderer>().sprite = sprit1;
			tempo2 = 0;
			atacando=true;
		}
		// azul
		if(distancia <= 1.5f && i_touch == true && atacando == false) {
			dazul = azul - defazul;
			vida -= dazul;
			dano = dazul;
			espetoob.GetComponent<SpriteRenderer>().sprite = sprit1;
			tempo2 = 0;
			atacando=true;
		}
		// amarelo
		if(distancia <= 1.5f && o_touch == true && atacando == false) {
			damarelo = amarelo - defama;
			vida -= damarelo;
			dano = damarelo;
			espetoob.GetComponent<SpriteRenderer>().sprite = sprit1;
			tempo2 = 0;
			atacando=true;
		}
		//zerar o tempo 
		if(tempo >= 1.1f) tempo = 0;
		// vida maxima
		if(vida > 3) vida = 3;
		// morrer
		if (vida <= 0) {
			dropar.SetActive(true);
			espetoob.GetComponent<SpriteRenderer>().sprite = sprit1;
			tempo3 += Time.deltaTime;
		}
		if(tempo3 >= 0.5f) 
		{
			dropar.SetActive(false);
			Destroy (gameObject);
		}
		if(tempo3 >= 0.01f && tempo3 <= 0.1f && tocou == false)
		{
			sond.Play();
			tocou = true;
		}
	}
			
}
