/*
 * Shows inimigo's damage as a TextMesh number. Six bool flags pick which component on inimigo to
 * read, and each frame its dano and attack flag are copied. Negative values are clamped to 0, and
 * the label stays visible exactly while that attack flag is true.
 */
using UnityEngine;

[System.Serializable]
public class danonatela : MonoBehaviour {
	public GameObject inimigo;
	public GameObject banco;
	public GameObject texto;
	public int danos;
	public int vidas;
	public float tempo;
	public float tempo2;
	public bool salsicha;
	public bool linguica;
	public bool minitickem;
	public bool bife;
	public bool espeto;
	public bool galinha;
	public bool atacou;

	public void  Start (){
		danos = 0;

	}
	/// <summary>
	/// The flags are tested in order with no else, so if several are set, the last matching one
	/// supplies vidas and atacou.
	/// </summary>
	public void  Update (){

		//binario
		if (salsicha == true) {
			vidas = inimigo.GetComponent<danonasalsicha> ().dano;
			atacou = inimigo.GetComponent<danonasalsicha> ().atacando;
		}
		if (linguica == true) {
			vidas = inimigo.GetComponent<danonalinguica> ().dano;
			atacou = inimigo.GetComponent<danonalinguica> ().atacando;
		}
		if (minitickem == true) {
			vidas = inimigo.GetComponent<danonominitikem> ().dano;
			atacou = inimigo.GetComponent<danonominitikem> ().atacando;
		}
		if (bife == true) {
			vidas = inimigo.GetComponent<danonasalsicha> ().dano;
			atacou = inimigo.GetComponent<danonasalsicha> ().atacando;
		}
		if (espeto == true) {
			vidas = inimigo.GetComponent<danonoespeto> ().dano;
			atacou = inimigo.GetComponent<danonoespeto> ().atacando;
		}
		if (galinha == true) {
			vidas = inimigo.GetComponent<vidadagalinha> ().dano;
			atacou = inimigo.GetComponent<vidadagalinha> ().travadegolpe;
		}
		if(vidas <0) vidas = 0;
		banco = GameObject.FindWithTag("bancodedados");


		if (tempo >= 1) {
			texto.SetActive (false);
			tempo2 = 0;
		}
		// Zeroing vidas here makes the label show 0 on this frame; the next frame reads the value
		// from inimigo again.
		if(tempo >= 1.01f) {
			tempo = 0;
			vidas = 0;
		}


		//texto
		texto.GetComponent<TextMesh> ().text = "" + vidas;
		if (atacou==true) {
			tempo2 += Time.deltaTime;


			tempo += Time.deltaTime;



			texto.SetActive (true);
		} else texto.SetActive (false);

	}
				
}
