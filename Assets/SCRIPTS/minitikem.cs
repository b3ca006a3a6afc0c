/*
 * Enemy that patrols on a 5-second clock, then chases and hits the Player-tagged object. With no
 * chase it steps left for the first 2.5 s and right after that, while seguindo makes it step 0.03
 * per frame toward the player's x instead. Within 1 unit of espada it plays sond, starts the
 * attack animation, pushes the player with force 500, sets dor and takes one point from
 * controledevida.pvida. It then waits about a second on tempo3 before it can strike again.
 */
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class minitikem : MonoBehaviour
{

	


	public Animator animador;
	public Animator animador2;

	public float distancia;
	public GameObject alvo;
		public GameObject tomate;

	public Transform Weapon;
	
	
	public GameObject hpcomtro;
		public bool atacando;
		
	public float tempo;
	public int velociadeataque;
	public bool andando;
	public bool andando2;
	public Transform espada;
	
	
	
	
	public float tempo3;
	
	
	public bool seguindo;
    public AudioSource sond;
	








    // Start is called before the first frame update
    void Start()
    {
		
		andando2 = true;
		andando = true;
		
		
		
    }

    // Update is called once per frame
    void Update()
    {
		
	
	alvo = GameObject.FindWithTag("Player");
	
	tomate = GameObject.FindWithTag("Player");
	
	hpcomtro  =  GameObject .FindWithTag ("GameController");	
	
	
	
	
	animador2= tomate.GetComponent<Animator>();
		
		
		
		distancia = Vector3.Distance (espada.position , alvo.transform.position);

        tempo = tempo + Time.deltaTime;





        if(!( tempo3 < 1 ))
        {

            tempo3 = 0;
            atacando = false;
            
        }


        if (atacando == true)
        {
            tempo3 = tempo3 + Time.deltaTime;



            
        }



        // Once an attack has added time, tempo3 grows every frame until the reset above, whether
        // or not atacando still holds.
        if (!( tempo3 < 0.001f))
        {


            tempo3 = tempo3 + Time.deltaTime;

            
        }

        





        // Together with the next check, this leaves seguindo true only under 4.1 units. At 5 units
        // it is set here and cleared there.
        if(!( distancia > 6 ) && andando2 == true)
        {


            seguindo = true;



        }


        if(distancia >= 4.1f || !andando2)
        {


            seguindo = false;

        }








		if (!( alvo .transform .position .x > espada .transform .position .x ) && seguindo == true)
		{
			
			
       				
			
        transform.Translate(-0.03f, 0, 0);
		
		transform.localScale = new Vector3 (-1 , transform .localScale .y  , transform .localScale .z );
			
			
			
		}
		
		
		if (!( alvo .transform .position .x < espada .transform .position .x ) && seguindo == true)
		{
			

        transform.Translate(0.03f, 0, 0);
		transform.localScale = new Vector3 ( 1 , transform .localScale .y  , transform .localScale .z );

			
			
		}
		
		
        



        // Fires only while tempo3 is at most 0.01. At normal frame rates tempo3 already exceeds
        // that the frame after a strike, so the else branch clears atacando and tempo3 climbs to
        // 1, giving about one strike per second while in reach.
        if(!( distancia > 1) && !( tempo3 > 0.01f ) && andando2 == true )
        {

            sond.Play();

            animador.SetBool("atacar", true);
            atacando = true;



            if(!( Weapon.localScale.x < 0 )
            )
            {

                tomate.GetComponent<Rigidbody2D>().AddForce(transform.right * 500);
                hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida - 1;
                alvo.GetComponent<movertomate>().dor = true;

            }


            if(!( Weapon.localScale.x > 0 )
            )
            {

                tomate.GetComponent<Rigidbody2D>().AddForce(-transform.right * 500);
                hpcomtro.GetComponent<controledevida>().pvida = hpcomtro.GetComponent<controledevida>().pvida - 1;
                alvo.GetComponent<movertomate>().dor = true;

            }


        }






        else
		{
			
            


            animador.SetBool("atacar", false);
            atacando = false;


		}
		
		
		

        if (!( tempo < 5 ))
            

		{

            tempo = 0;

		}
		
		
		
		if (!( tempo >= 2.5f ) && andando == true && andando2 == true && !seguindo)
		{
			
			
			
        // Patrol steps are per frame and stop while seguindo holds; at exactly 2.5 s neither
        // direction runs.
        transform.Translate(-0.02f, 0, 0);
	     	 transform.localScale = new Vector3 (-1 , transform .localScale .y  , transform .localScale .z );

		

		}
		
		
		if (!( tempo <= 2.5f ) && andando == true && andando2 == true && !seguindo)


		
		{
			
			
			
			
       		
			
        transform.Translate(0.02f, 0, 0);
			transform.localScale = new Vector3 ( 1 , transform .localScale .y  , transform .localScale .z );

		

		}
		
    }
}
