/*
 * Spawns one copy of semente at this object's position and rotation when it starts.
 */
using UnityEngine;
[System.Serializable]
public class droparsemente : MonoBehaviour {
	public GameObject semente;
	public void  Start (){
		Instantiate (semente, transform.position, transform.rotation);
	}
	public void  Update (){
	}
}
