/*
 * Pushes tomat to the right while the player is inside a box on the east side of this object, with
 * a force that drops as distance grows. forcafinal is 1000 minus 100 per unit of distance, so 4
 * units gives 600. Beyond 10 units the value is negative and no force is applied.
 */
using UnityEngine;

[System.Serializable]
public class vento : MonoBehaviour 
{
	public GameObject tomate ;
	public Rigidbody2D tomat ;
	
	public float distancia ;
	public Transform pontoA ;
	public Transform pontoB ;
	public Transform pontoC ;
	
	public float forca ;
	public float forcafinal ;
	
	
	public void Start () 
	{
		tomate = GameObject.FindWithTag("Player");
	}
	
	public void Update () 
	{
		distancia = Vector3.Distance(transform.position, tomate.transform.position);
		forca = distancia * 100 ;
		forcafinal = 1000 - forca ;
		
		// The box runs in x from this object to pontoC and in y from pontoB up to pontoA, with all
		// bounds inclusive.
		if(tomate.transform.position.x >= transform.position.x)
		{
			if(tomate.transform.position.y <= pontoA.position.y) 
			{
				if(tomate.transform.position.y >= pontoB.position.y)
				{
					if(tomate.transform.position.x <= pontoC.position.x)
					{
					if(forcafinal >= 0) tomat.AddForce(transform.right * forcafinal) ;
					}
				}			
			}		
		}		
	}
}
