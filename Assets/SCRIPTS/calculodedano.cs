using UnityEngine;

[System.Serializable]
public class calculodedano : MonoBehaviour 
{
	public int dvermelho ;
	public int dazul ;
	public int damarelo ;
	
	public void Start () 
	{
	}
	
	// o dano de cada poder e o seu nivel
	public void Update () 
	{
		// Copies the save values every frame; enemies read these fields, so they can be one frame
		// behind savegame.
		dvermelho = GetComponent<savegame>().dvermelho;
		dazul = GetComponent<savegame>().dazul;
		damarelo = GetComponent<savegame>().damarelo;
	}
}
