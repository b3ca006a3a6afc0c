/*
 * Tracks the health of the galinha object and of the bar that shows it, and marks the stage
 * complete when health reaches zero. Each frame it refreshes tagged references, reads damage
 * values from calculodedano and the reached stage from savegame, then draws the bar from vida and
 * valor1. Hits from the p, o and i keys, or from movertomate's attack flags, count only while
 * caida is true and the player is close enough. Each hit starts a half-second lock that blocks
 * further hits.
 */
using UnityEngine;

[System.Serializable]
public class vidadagalinha : MonoBehaviour 
{
	public float vida ;
	
	public GameObject galinha ;
	public Rigidbody2D galinharg ;
	public GameObject tomate;

	public GameObject barradevida ;
	
	public float distancia ;
	
	public float valor1 ;
	
	public bool pprecionado ;
	public bool iprecionado ;
	public bool oprecionado ;
	
	public GameObject banco ;

	
	public float danovermelho;
	public float danoazul;
	public float danoamarelo;
	
	public int dano ;
	
	public bool caida ;
	public GameObject sond;
	
	public GameObject estagiofim ;
	public bool tocou ;
	
	public int fasespassadas;
	public int faseint;

	
	public bool p_touch;
	public bool i_touch;
	public bool o_touch;
	
	public bool travadegolpe ;
	public float tempotrava ;
	
	public void Start () 
	{
		vida = 1 ;
		valor1 = 0 ;
	}
	
	public void Update () 
	{
		// The lock timer runs before hits are checked, so a lock set this frame starts counting
		// next frame and clears once 0.5 seconds have built up.
		if(travadegolpe == true) tempotrava += Time.deltaTime ;
					
		if(tempotrava >=0.5f) 
		{
		tempotrava = 0 ;
		travadegolpe = false ;
		}
		 
		tomate = GameObject.FindWithTag("Player");

		sond = GameObject.FindWithTag("sondpassou") ;
		
		banco = GameObject.FindWithTag("bancodedados") ;

		
		estagiofim = GameObject.FindWithTag("Finish");
		
		fasespassadas = banco.GetComponent<savegame>().faseatual ;
		faseint = 3 ;
		
		// Each stored damage is lowered by 2; for example, a stored dvermelho of 7 gives
		// danovermelho 5.
		danovermelho = banco.GetComponent<calculodedano>().dvermelho - 2 ;
		danoazul = banco.GetComponent<calculodedano>().dazul - 2 ;
		danoamarelo = banco.GetComponent<calculodedano>().damarelo - 2 ;
		
		if(barradevida != null) 
		{
		Vector3 escalabarra = barradevida.GetComponent<Transform>().localScale ;
		// The bar's width follows vida directly and its x position follows valor1, so it shrinks
		// and slides as hits land.
		escalabarra.x = vida ;
		barradevida.GetComponent<Transform>().localScale = escalabarra ;
		Vector3 posicaobarra = barradevida.GetComponent<Transform>().localPosition ;
		posicaobarra.x = valor1 ;
		barradevida.GetComponent<Transform>().localPosition = posicaobarra ;
		}
		

		
		distancia = Vector3.Distance(this.galinha.transform.position, tomate.transform.position);
		
		pprecionado = Input.GetKeyDown("p") ;
		iprecionado = Input.GetKeyDown("i") ;
		oprecionado = Input.GetKeyDown("o") ;
		
		p_touch = tomate.GetComponent<movertomate>().atacfogo ;
		o_touch = tomate.GetComponent<movertomate>().atacraio ;
		i_touch = tomate.GetComponent<movertomate>().atacagua ;
		
		// This clamp also resets valor1 to 0, so the bar sits at offset 0 whenever vida is at
		// least 1.
		if(vida >=1) 
		{
			vida = 1 ;
			valor1 = 0 ;
		}
		
		// caida gates every hit. It is public, and within this class it becomes true only when
		// vida reaches 0.
		if(caida == true) 
		{
			// The red attack reaches 3 units, blue and yellow only 2. Example: danovermelho 5
			// lowers vida by 0.5 and raises valor1 by about 0.91, so two such hits bring vida to
			// 0. Each branch sets travadegolpe, so at most one hit lands per frame, checked in the
			// order p, o, i.
			if(distancia <= 3)
			{
				if(pprecionado == true && travadegolpe == false) 
				{
					vida = vida - danovermelho/10 ;
					valor1 = valor1 + danovermelho/5.5f ;
					this.dano = (int)danovermelho ;
					pprecionado = false ;
					galinharg.AddForce(transform.up*2000 ) ;
					travadegolpe = true ;
				}
			}
			if(distancia <= 2)
			{
				if(oprecionado == true && travadegolpe == false) 
				{
					vida = vida - danoazul/10 ;
					valor1 = valor1 + danoazul/5.5f ;
					this.dano = (int)danoazul ;
					oprecionado = false ;
					galinharg.AddForce(transform.up*2000 ) ;
					travadegolpe = true ;
				}
			}
			if(distancia <= 2)
			{
				if(iprecionado == true && travadegolpe == false) 
				{
					vida = vida - danoamarelo/10 ;
					valor1 = valor1 + danoamarelo/5.5f ;
					this.dano = (int)danoamarelo ;
					iprecionado = false ;
					galinharg.AddForce(transform.up*2000 ) ;
					travadegolpe = true ;
				}
			}
		}
		
		// The movertomate flags follow the same rules. A key hit earlier in this frame has already
		// set the lock, so a touch flag cannot add a second hit.
		if(caida == true) 
		{
			if(distancia <= 3)
			{
				if(p_touch == true && travadegolpe == false) 
				{
					vida = vida - danovermelho/10 ;
					valor1 = valor1 + danovermelho/5.5f ;
					this.dano = (int)danovermelho ;
					pprecionado = false ;
					galinharg.AddForce(transform.up*2000 ) ;
					travadegolpe = true ;
				}
			}
			if(distancia <= 2)
			{
				if(o_touch == true && travadegolpe == false) 
				{
					vida = vida - danoazul/10 ;
					valor1 = valor1 + danoazul/5.5f ;
					this.dano = (int)danoazul ;
					oprecionado = false ;
					galinharg.AddForce(transform.up*2000 ) ;
					travadegolpe = true ;
				}
			}
			if(distancia <= 2)
			{
				if(i_touch == true && travadegolpe == false) 
				{
					vida = vida - danoamarelo/10 ;
					valor1 = valor1 + danoamarelo/5.5f ;
					this.dano = (int)danoamarelo ;
					iprecionado = false ;
					galinharg.AddForce(transform.up*2000 ) ;
					travadegolpe = true ;
				}
			}			
		}
		
		// Destroying with zero delay removes the bar object; from then on the null check above
		// skips bar updates.
		if(valor1 >= 1.88f) 
		{
			Destroy(barradevida, 0) ;
		}
		
		if(vida >= 1) vida = 1 ;
		
		
		// Runs every frame while vida is 0 or less. The sound plays only once because of tocou,
		// while the Finish object's scale and passou flag are rewritten each time. faseint is
		// always 3, so faseatual moves to 3 only when the save holds 2.
		if(vida <= 0) 
		{
			caida = true ;
			if(tocou == false) sond.GetComponent<AudioSource>().Play();
			tocou = true ;
			Vector3 escalafim = estagiofim.transform.localScale ;
			escalafim.x = 1 ;
			estagiofim.transform.localScale = escalafim ;
			estagiofim.GetComponent<estagiocompleto>().passou = true;	
			if(fasespassadas == 2 && faseint == 3) 
			{
				banco.GetComponent<savegame>().faseatual = 3 ;
			}
		}						
	}	
}
