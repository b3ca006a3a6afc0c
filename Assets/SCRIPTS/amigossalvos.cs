using UnityEngine;

[System.Serializable]
public class amigossalvos : MonoBehaviour {
	/// <summary>
	/// GameOverHandler sets salvos and salvoesp_ to 0 on death or when returning to the menu.
	/// </summary>
	public int salvos;
	public int salvoesp_;
	public bool fasefinal;
	
	public void  Start (){
	}
	public void  Update (){
	}
}
