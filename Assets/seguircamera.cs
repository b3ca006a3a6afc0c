using UnityEngine;

[System.Serializable]
public class seguircamera : MonoBehaviour {

	public Transform cameraa;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		float Variavel  = cameraa.position.x;
		Vector3 pos = transform.position;
		pos.x = Variavel;
		transform.position = pos;
		Variavel = cameraa.position.y;
		pos = transform.position;
		pos.y = Variavel;
		transform.position = pos;
	}
}
