/*
 * While the Player-tagged object touches this collider, tomateninja's Rigidbody2D has zero drag
 * and zero gravity. On leaving, drag is set to 5 and gravity scale to 8, whatever they were
 * before.
 */
using UnityEngine;
[System.Serializable]
public class escorregar : MonoBehaviour {
	public GameObject tomateninja;
	public void  Start (){
	}
	public void  Update (){
	}
	public void  OnCollisionEnter2D ( Collision2D collision  ){
		if(collision.gameObject.tag == "Player") {
			tomateninja.GetComponent<Rigidbody2D> ().drag = 0;
			tomateninja.GetComponent<Rigidbody2D> ().gravityScale = 0;
		}
	}
	
	public void  OnCollisionExit2D ( Collision2D collisio  ){
		if(collisio.gameObject.tag == "Player") {
			tomateninja.GetComponent<Rigidbody2D> ().drag = 5;
			tomateninja.GetComponent<Rigidbody2D> ().gravityScale = 8;
		}
	}
}
