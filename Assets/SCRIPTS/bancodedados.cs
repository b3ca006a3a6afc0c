using UnityEngine;

[System.Serializable]
public class bancodedados : MonoBehaviour {
	/// <summary>
	/// GameOverHandler sets contador to 0 on death or when returning to the menu.
	/// </summary>
	public int contador;
	public int trofelint0;
	public int trofelint1;
	public int trofelint2;
	public int trofelint3;
	public int trofelint4;
	public int trofelint5;
	public int trofelint6;
	
	public void  Start (){
	}
	public void  Update (){
	}
}
