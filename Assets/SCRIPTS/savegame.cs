using UnityEngine;

[System.Serializable]
public class savegame : MonoBehaviour 
{
	public int dvermelho ;
	public int dazul ;
	public int damarelo ;
	public int faseatual ;
	
	public void Start () 
	{		
		dvermelho = PlayerPrefs.GetInt("dvermelho");
		dazul = PlayerPrefs.GetInt("dazul");
		damarelo = PlayerPrefs.GetInt("damarelo");
		faseatual = PlayerPrefs.GetInt("faseatual");
	}
	
	public void Update () 
	{
		PlayerPrefs.SetInt("dvermelho",dvermelho);
		PlayerPrefs.SetInt("dazul",dazul);
		PlayerPrefs.SetInt("damarelo",damarelo);
		PlayerPrefs.SetInt("faseatual",faseatual);
	}
}
