using UnityEngine;

public class ativadordefasefinal : MonoBehaviour {
	public GameObject banco;
	// Use this for initialization
	public void Start () {
		// Looked up once. The flag below is then reasserted every frame.
		banco=GameObject.FindWithTag("bancodedados");
	
	}
	
	// Update is called once per frame
	public void Update () {
		banco.GetComponent<amigossalvos>().fasefinal=true;
	}
}
