using UnityEngine;

public class cenafinais : MonoBehaviour {
	public bool fimdojogo;
	public GameObject controlador;
	public int faseint;
	public GameObject qualfaseob;
	// Use this for initialization
	public void Start () {
	// Survives scene loads so it can watch the stage value across every scene.
	DontDestroyOnLoad(this);
	}	// Update is called once per frame
	public void Update () {
		qualfaseob=GameObject.Find("qualfase");
		faseint=qualfaseob.GetComponent<Stage>().fasesint;
		// Stage value 81 triggers the ending cutscene on the "cenario"-tagged object.
		if(faseint==81){
			controlador=GameObject.FindWithTag("cenario");
			controlador.GetComponent<cutcene>().cenafinal=true;
		}
	}
}
