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
		// Copies the camera's x and y and keeps this object's own z.
		Vector3 pos = transform.position;
		pos.x = cameraa.position.x;
		transform.position = pos;
		pos = transform.position;
		pos.y = cameraa.position.y;
		transform.position = pos;
	}
}
