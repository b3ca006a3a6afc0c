using UnityEngine;

/// <summary>
/// Moves this object's own transform only. The four Transform fields are not read by this script.
/// </summary>
public class DescendingScroller : MonoBehaviour {
	public Transform cenario;
	public Transform ponto1;
	public Transform tomate;
	public Transform chefe;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Slides down along local y at 0.5 units per second, independent of frame rate.
		transform.Translate(0,-0.5f*Time.deltaTime,0);
	}
}
