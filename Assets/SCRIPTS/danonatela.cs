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
	public void  Update (){
		bool v = true;

		//binario
		if (salsicha == v) {
			vidas = inimigo.GetComponent<danonasalsicha> ().dano;
			atacou = inimigo.GetComponent<danonasalsicha> ().atacando;
		}
		if (linguica == v) {
			vidas = inimigo.GetComponent<danonalinguica> ().dano;
			atacou = inimigo.GetComponent<danonalinguica> ().atacando;
		}
		if (minitickem == v) {
			vidas = inimigo.GetComponent<danonominitikem> ().dano;
			atacou = inimigo.GetComponent<danonominitikem> ().atacando;
		}
		if (bife == v) {
			vidas = inimigo.GetComponent<danonasalsicha> ().dano;
			atacou = inimigo.GetComponent<danonasalsicha> ().atacando;
		}
		if (espeto == v) {
			vidas = inimigo.GetComponent<danonoespeto> ().dano;
			atacou = inimigo.GetComponent<danonoespeto> ().atacando;
		}
		if (galinha == v) {
			vidas = inimigo.GetComponent<vidadagalinha> ().dano;
			atacou = inimigo.GetComponent<vidadagalinha> ().travadegolpe;
		}
		if(vidas <0) vidas = 0;
		banco = GameObject.FindWithTag("bancodedados");


		if (tempo >= 1) {
			texto.SetActive (false);
			tempo2 = 0;
		}
		if(tempo >= 1.01f) {
			tempo = 0;
			vidas = 0;
		}


		//texto
		texto.GetComponent<TextMesh> ().text = "" + vidas;
		if (atacou==v) {
			tempo2 += Time.deltaTime;


			tempo += Time.deltaTime;



			texto.SetActive (true);
		} else texto.SetActive (false);

	}
				
}
