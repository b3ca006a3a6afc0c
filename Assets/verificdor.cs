/*
 * Sets testar to true whenever object.Equals of the animator parameters and true returns true;
 * nothing here ever resets it.
 */
using UnityEngine;

[System.Serializable]
public class verificdor : MonoBehaviour 
{
	public bool dor1 ;
	public GameObject tomate ;
	public Animator test ;
	public bool testar ;
	
	public void Start () 
	{
	}
	
	public void Update () 
	{		
		if(object.Equals(test.parameters, true)) testar = true ;
	}
}
