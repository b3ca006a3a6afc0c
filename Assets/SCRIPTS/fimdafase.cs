/*
 * Fires once when alvo comes within 1 unit while passou is set: it plays a sound and sets passou
 * on estagio's estagiocompleto. If savegame's faseatual is 3, it advances it to 4. colidiu blocks
 * repeats.
 */
using UnityEngine;
[System.Serializable]
public class fimdafase : MonoBehaviour {
	public float distancia;
	public bool colidiu;
	public Transform alvo;
	public GameObject estagio;
	public bool passou;
	public GameObject banco;
	public int fasespassadas;
	public AudioSource sond;
	public void  Start (){
	}
	public void  Update (){
		banco = GameObject.FindWithTag("bancodedados");
		fasespassadas = banco.GetComponent<savegame>().faseatual;
		distancia = Vector3.Distance (transform.position, alvo.position);

		if (distancia <= 1 && passou == true && colidiu == false)
		{
			colidiu = true;
			sond.Play();
			estagio.GetComponent<estagiocompleto>().passou = true;
			if(fasespassadas == 3) banco.GetComponent<savegame>().faseatual = 4;
		}

	}
}
