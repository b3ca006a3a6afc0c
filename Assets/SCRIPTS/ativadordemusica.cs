using UnityEngine;

public class ativadordemusica : MonoBehaviour {
	/// <summary>
	/// Holds only a value for other scripts. It has no behaviour of its own.
	/// </summary>
	public int fase;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
