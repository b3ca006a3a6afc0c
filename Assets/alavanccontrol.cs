using UnityEngine;

[System.Serializable]
public class alavanccontrol : MonoBehaviour {

	public int qualala;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
