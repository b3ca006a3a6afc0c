using UnityEngine;

[System.Serializable]
public class sombra : MonoBehaviour {

	public Transform tomate;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		float Variavel = tomate.position.x;
		Vector3 pos = transform.position;
		pos.x = Variavel;
		transform.position = pos;
	}
}
