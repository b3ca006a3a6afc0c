/*
 * Melee enemy that patrols on an 8-second clock and strikes the Player-tagged object. It walks
 * left for 2.5 s, pauses, walks right from 4 to 6 s, pauses again, then restarts, recording its
 * facing in pratraz and prafrent. When the player is within 6 units, less than 1 unit off
 * vertically and on the faced side, it pushes Weapon that way and starts the attack animation. At
 * 1 unit or less it also knocks the player back through tomaterg and, after 0.4 s of attacking,
 * takes one point from controledevida.pvida.
 */
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class linguica : MonoBehaviour
{

	
	
	public GameObject tomateob;
	public Rigidbody2D tomaterg;
	
	
	public Animator animador;
	public Animator animador2;

	public float distancia;
	public Transform tomate;
	
	
	
	public GameObject hpcomtro;
		public bool atacando;
		
	public float tempoandar;
	public int velociadeataque;
	public bool andando;
	public bool andando2;
	public Transform Weapon;
	public float tempo2;
	
	
	
	
	public float tempo3;

	public int test;
	public float altura;
	public bool acertou;
    public bool prafrent;
    public bool pratraz;






    // Start is called before the first frame update
    void Start()
    {
		
		andando2  =  true;
		andando  =  true;
		
		
    }

    // Update is called once per frame
    void Update()
    {
	
	
hpcomtro  =  GameObject .FindWithTag ("GameController");	
		
	tomateob  =  GameObject .FindWithTag ("Player");
	tomate  =  tomateob .transform ;
	
	animador2  =  tomate.GetComponent<Animator>();
	
	
	// altura is this object's height above the player. acertou below needs it strictly between -1
	// and 1, with a distance of at most 1.
	altura = transform .position .y - tomate .position .y;
	
	
		distancia = Vector3.Distance(transform.position , tomate .position);


tempoandar  =  tempoandar  +  Time .deltaTime ;




		


if (!( altura <= -1 ) && !( altura >= 1 ) && !( distancia > 1 ))
{
	
	acertou = true;
	
	
 

}

else
{
	
	
	acertou = false;
	
	
	
}
		
		
        if(atacando == true)
        {
        tempo2 += Time.deltaTime;
        }


        // tempo2 keeps counting while the player is out of reach, so getting within reach after
        // 0.4 s costs a point at once. A hit resets tempo2 and atacando.
        if(tempo2 >= 0.4f && acertou == true)
        {
                tempo2 = 0;
            
            	hpcomtro.GetComponent<controledevida>() .pvida  =  hpcomtro.GetComponent<controledevida>() .pvida  -  1;
		atacando = false;

        }

		




        // tempo3 starts counting once test is set, so attacks run during its first 0.5 s and stop
        // until it reaches 1, then it resets. For example, starting at 0, every frame from 0.5 to
        // 1 s falls to the else branch and clears atacar.
        if (distancia <= 6 && andando2 == true && tempo3 <= 0.5f)
        {
	
                 if(pratraz == true)
                {
		if (!( tomate .position .x >= transform .position .x ) && !( altura <= -1 ) && !( altura >= 1 ))
        {
				
				
                
				
                     Weapon .Translate ( -8 * UnityEngine.Time .deltaTime , 0  , 0 );
	




animador.SetBool("atacar", true);	  
		  atacando = true;	   
		  test = 1 ;

		  if (!( Weapon .localScale .x < 0 ) && acertou == true)
		{
				
		 tomate.GetComponent<movertomate>() .dor  =  true;
		
	    tomaterg.AddForce(transform.right * 100);
			
			
		}
		
		
		if (!( Weapon .localScale .x > 0 ) && acertou == true)
		{
				
		 tomate.GetComponent<movertomate>() .dor  =  true;
		
	    tomaterg.AddForce(-transform.right * 100);
			
			
		}

		  }
         }
	
	
	
	
	
	
	
	
	
	
	
	
         if (prafrent == true)
        {
		if (!( tomate .position .x <= transform .position .x ) && !( altura <= -1 ) && !( altura >= 1 ))
        {
				
				
                
				
                     Weapon .Translate ( 8 * UnityEngine.Time .deltaTime , 0  , 0 );
	




animador.SetBool("atacar", true);	  
		  atacando = true;	   
		  test = 1 ;

		  if (!( Weapon .localScale .x < 0 ) && acertou == true)
		{
				
		 tomate.GetComponent<movertomate>() .dor  =  true;
		
	    tomaterg.AddForce(transform.right * 100);
			
			
		}
		
		
		if (!( Weapon .localScale .x > 0 ) && acertou == true)
		{
				
		 tomate.GetComponent<movertomate>() .dor  =  true;
		
	    tomaterg.AddForce(-transform.right * 100);
			
			
		}

		  }
         }
		}
		else
		{
			
			animador.SetBool("atacar", false);

			
		}


       if (test >= 1)
       {

         tempo3  =  tempo3  +  Time .deltaTime ;

       }


		if (!( tempo3 < 1 ))
		{
			
			test = 0 ;
			tempo3  = 0;

		}



        // Both pause ranges are open intervals, so at exactly 2.5, 4 or 6 s no walking or pause
        // flag changes that frame.
        if(!( tempoandar <= 6 ) && !( tempoandar >= 8 )) 
        {
			
			
			animador.SetBool("parado", true);

			
		}
		
		
        if(!( tempoandar <= 2.5f ) && !( tempoandar >= 4 )) 
        {
			
			
			animador.SetBool("parado", true);

			
		}


		
		if (!( tempoandar < 8 ))
		{

                tempoandar = 0;

		}
		
		
		
		
		if (!( tempoandar >= 2.5f ) && andando == true && andando2  == true)
		{
			
			animador.SetBool("parado", false);

			
			
        // Steps 0.02 units per frame rather than per second, so walking speed follows frame rate.
        // The scale is forced to ±1.
        transform.Translate(-0.02f, 0, 0);
		
		transform.localScale = new Vector3 (-1 , transform.localScale.y , transform.localScale.z);
		
		pratraz = true;
		prafrent = false;

		}
		
		
		
		if (!( tempoandar <= 4 ) && !( tempoandar >= 6 ) && andando == true && andando2  ==  true)
		
		
		{
			
			animador.SetBool("parado", false);

			
			
        transform.Translate(0.02f, 0, 0);
		
		transform.localScale = new Vector3 (1 , transform.localScale.y , transform.localScale.z);
		
		pratraz = false;
		prafrent = true;
		

		}
		
    }
}
