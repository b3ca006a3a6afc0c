/*
 * Only holds the integer fasesint; Start and Update are empty.
 */
using UnityEngine;
[System.Serializable]
public class Stage : MonoBehaviour {
	public int fasesint;
	
	public void  Start (){
	}
	public void  Update (){
	}
}
