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
		// Follows the player's x only, keeping its own height and depth.
		Vector3 pos = transform.position;
		pos.x = tomate.position.x;
		transform.position = pos;
	}
}
