/*
 * When an object tagged Player collides with this one, this moves both tomate and camer 3 units
 * along world x, so the camera keeps the same offset from the player.
 */
using UnityEngine;

[System.Serializable]
public class transporte : MonoBehaviour 
{
	public Transform tomate ;
	public Transform camer ;
	
	public void Start () 
	{		
	}
	
	public void Update () 
	{		
	}
	
	public void OnCollisionEnter2D(Collision2D collision) 
	{
		if (collision.gameObject.tag == "Player") 
		{
			Vector3 posicaotomate = tomate.position ;
			posicaotomate.x = posicaotomate.x + 3 ;
			tomate.position = posicaotomate;
			Vector3 posicaocamer = camer.position ;
			posicaocamer.x = posicaocamer.x + 3 ;
			camer.position = posicaocamer;
		}
	}
}
