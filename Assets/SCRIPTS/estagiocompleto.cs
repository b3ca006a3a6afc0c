/*
 * Runs once passou is set, for example by fimdafase. It clears the save counter, moves
 * MovingTransform along -z at 10 units/s with x scale 1, and counts time. After 5 s it loads
 * "chefe final" when amigossalvos reports the final stage, otherwise "selecionar fase".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[System.Serializable]
public class estagiocompleto : MonoBehaviour {
	public Transform MovingTransform;
	public bool passou;
	public float tempo;
	public bool fasefinal;
	public GameObject carregando;
	public bool carregou;
	public GameObject banco;
	public void  Start (){
	}
	public void Update () {
		banco = GameObject.FindWithTag("bancodedados");
		fasefinal = banco.GetComponent<amigossalvos>().fasefinal;
		if(passou == true) {
			banco.GetComponent<bancodedados>().contador = 0;
			MovingTransform.Translate (0, 0, -10 * Time.deltaTime);
			var tam = MovingTransform.localScale;
			tam.x= 1;
			MovingTransform.localScale= tam;
			tempo += Time.deltaTime;
		}
		// carregou stays true afterwards, so each branch can load a scene only once, even if
		// passou is set again.
		if (tempo > 5 && fasefinal == false && carregou == false) {
			passou= false;
			carregou = true;
			SceneManager.LoadScene ("selecionar fase");
			carregando.SetActive(true);
			tempo = 0;
		}

		if (tempo > 5 && fasefinal == true && carregou == false) {
			SceneManager.LoadScene ("chefe final");
			carregando.SetActive(true);
			tempo = 0;
			passou= false;
			carregou = true;
		}
	}
}
