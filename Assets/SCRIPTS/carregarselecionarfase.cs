using UnityEngine;
using UnityEngine.SceneManagement;

public class carregarselecionarfase : MonoBehaviour {
	public AsyncOperation carregado;
	public bool ativar;

	// Use this for initialization
	public void Start () {
		// Loads "abertura" in the background but holds it. Setting ativar switches to it.
		carregado=SceneManager.LoadSceneAsync("abertura");
		carregado.allowSceneActivation=false;
	}
	
	// Update is called once per frame
	public void Update () {
		if(ativar==true){
		carregado.allowSceneActivation=true;
			ativar=false;
		}
	
	}
}
