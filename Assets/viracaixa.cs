/*
 * Moves this object by mover each frame in its local space. The first time the player attacks
 * within 2.5 units of caixa, it knocks caixa over. An attack is any of the p, o and i keys or any
 * of movertomate's three attack flags. The knock plays sond, pushes caixa's Rigidbody2D and sets
 * an animator bool, with the direction chosen by the sign of this object's x scale. caida then
 * stays true, so this happens once.
 */
using UnityEngine;

[System.Serializable]
public class viracaixa : MonoBehaviour 
{
	public GameObject caixa ;
	
	public GameObject tomate ;
	
	public float distancia ;
	
	public bool atacando ;
	
	public bool pprecionado ;
	public bool iprecionado ;
	public bool oprecionado ;
	
	public Animator animacao ;
	
	public Vector3 mover ;
	
	public AudioSource sond ;
	
	public bool caida ;
	
	public bool p_touch;
	public bool i_touch;
	public bool o_touch;
	
	public void Start () 
	{
	}
	
	public void Update () 
	{
		
		tomate = GameObject.FindWithTag("Player");
		
		transform.Translate(mover);
		
		distancia = Vector3.Distance(caixa.transform.position, tomate.transform.position);
		
		pprecionado = Input.GetKeyDown("p") ;
		iprecionado = Input.GetKeyDown("i") ;
		oprecionado = Input.GetKeyDown("o") ;
		
		p_touch = tomate.GetComponent<movertomate>().atacfogo ;
		o_touch = tomate.GetComponent<movertomate>().atacraio ;
		i_touch = tomate.GetComponent<movertomate>().atacagua ;
		
		if(pprecionado==true||oprecionado==true||iprecionado==true||p_touch==true||o_touch==true||i_touch==true) atacando=true ;
		else atacando=false ;
		
		
		if(distancia <= 2.5f)
		{
			if(atacando == true) 
			{
				if(caida==false) 
				{
				sond.Play() ;
				
				caida=true ;
				// A positive x scale pushes along right with 32000 and uses girar. Zero or
				// negative pushes the other way with 31000 and uses girar2.
				if(transform.localScale.x > 0) caixa.GetComponent<Rigidbody2D>().AddForce(transform.right * 32000);
				if(transform.localScale.x <= 0) caixa.GetComponent<Rigidbody2D>().AddForce(-transform.right * 31000);
				
				if(transform.localScale.x > 0) animacao.SetBool("girar" , true ) ;
				if(transform.localScale.x <= 0) animacao.SetBool("girar2" , true ) ;
				
				}
			}
		}
	}
}
