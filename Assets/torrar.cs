/*
 * When the resi point comes within 1.5 units of tomat, this hurts the player and knocks them back,
 * at most once per cooldown. A hit subtracts dano from controledevida.pvida, sets movertomate.dor,
 * pushes tomatrb along this object's up by forca, and sets caiu. tempo then counts up and clears
 * caiu once it passes one second.
 */
using UnityEngine;

[System.Serializable]
public class torrar : MonoBehaviour 
{
	
	public Animator Animador ;
	public Transform resi ;
	public float distanciaresi ;
	public GameObject tomate ;
	public Transform tomat ;
	public Rigidbody2D tomatrb ;

	public int forca ;
	public int dano ;
	
	public float tempo ;
	public bool caiu ;
	public GameObject hpcomtro ;
	
	public void Start () 
	{
		// Floors: a forca of 300 or less becomes 300, and a dano of 1 or less becomes 1.
		if(forca <= 300) forca = 300 ;
		if(dano <= 1) dano = 1 ;

		tomate = GameObject.FindWithTag("Player");
		hpcomtro = GameObject.FindWithTag("GameController");

	}
	
	public void Update () 
	{
		distanciaresi = Vector3.Distance(resi.position, tomat.position);
			
		if (distanciaresi <= 1.5f) 
		{
			if(caiu == false) 
			{
				hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida - dano;
				tomate.GetComponent<movertomate>().dor = true ;
				tomatrb.AddForce(transform.up * forca);
				caiu = true ;
			}
		}

		if(caiu == true) 
		{
			tempo += Time.deltaTime ;
		}
		if(tempo > 1) 
		{
			caiu = false ;
			tempo = 0;
		}
	}
}
