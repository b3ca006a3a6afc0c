/*
 * Shows each of the three buttons only while its count on poderesnatela is nonzero: vermelho
 * drives fogo, amarelo drives raio and azul drives agua. The counts are re-read every frame, and
 * negative counts also keep a button shown.
 */
using UnityEngine;
[System.Serializable]
public class desativarbotao : MonoBehaviour {
	public GameObject fogo;
	public GameObject raio;
	public GameObject agua;
	public GameObject paineldepoder;
	public int intfogo;
	public int intraio;
	public int intagua;
	public void  Start (){
	}
	public void  Update (){
		intfogo = paineldepoder.GetComponent<poderesnatela> ().vermelho;
		intraio = paineldepoder.GetComponent<poderesnatela> ().amarelo;
		intagua = paineldepoder.GetComponent<poderesnatela> ().azul;
		if(intfogo  == 0) 
			this.fogo.SetActive(false);
		else
			this.fogo.SetActive(true);
		if(intraio  == 0) 
			raio.SetActive(false);
		else
			raio.SetActive(true);
		if(intagua  == 0) 
			agua.SetActive(false);
		else
			agua.SetActive(true);
	}
}
