/*
 * Loads the saved dvermelho integer at start and writes the field back to PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class testesalvar : MonoBehaviour 
{
	public int dvermelho ;
	
	public void Start () 
	{		
		dvermelho = PlayerPrefs.GetInt("dvermelho");
	}
	
	public void Update () 
	{
		 PlayerPrefs.SetInt("dvermelho",dvermelho);
	}
}
