using UnityEngine;
using UnityEngine.SceneManagement;

public class batalhaboss : MonoBehaviour {
	public 	bool chamarchef;


	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// The flag is cleared in the same frame, so one set requests the scene load once.
		if(chamarchef==true)
			SceneManager.LoadScene("chefe 1");
		chamarchef=false;
	}
	public void OnCollisionEnter2D(Collision2D colisor){
		if(colisor.gameObject.tag=="Player")
			SceneManager.LoadScene("chefe 1");

	}
}
