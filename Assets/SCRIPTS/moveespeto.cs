/*
 * Hopping enemy with two modes. While alvo is over 7 units away, it hops right when tempo reaches
 * 2 and left at 5, swapping sprites, on a loop that restarts after 6.6 s. Within 7 units it hops
 * in place and slides toward alvo's x on a 1-second tempo2 loop. After 0.6 s of tempo3 it shows
 * sprit2 and sets parado, which halts both modes for 1.3 s.
 */
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class moveespeto : MonoBehaviour
{
	

		public float tempo;
		public float tempo2;
		public float tempo3;
		public float tempo4;
		
		public bool esperar;
		
		public Rigidbody2D espetorgb;
		public GameObject espetoob;
		
		
		public Sprite pulosp;
		public Sprite dessp;
		public Sprite sprit1;
		
		public Sprite sprit2;
		
		public float distancia;
		public Transform alvo;
		public bool naoviu;
		public Transform esp;
		public bool parado;
	


    // Start is called before the first frame update
    void Start()
    {
		
		
		naoviu  =  true;
		
		
    }

    // Update is called once per frame
    void Update()
    {
		
		
		distancia = Vector2.Distance (esp.position, alvo.position);
		
		
		if(naoviu == true && parado == false)



		
		{
			
		tempo  +=  Time .deltaTime ;
			
			
			
			if (!( tempo < 2 ) && !( tempo > 3 ))

			{
				
				
				espetoob.GetComponent<SpriteRenderer>() .sprite  =  pulosp;
				
				transform.localScale = new Vector3 (1 , transform.localScale.y , transform.localScale.z);
				
				
				espetorgb.AddForce(transform.right * 300);
				espetorgb.AddForce(transform.up * 500);

				
				// Jumping tempo to the end of its window makes the force apply once per hop
				// instead of every frame from 2 to 3.
				tempo = 3;


			}
			
			
			
			if (!( tempo < 5 ) && !( tempo > 6 ))

			{
				
				
				espetoob.GetComponent<SpriteRenderer>() .sprite  =  pulosp;
				
				transform.localScale = new Vector3 (-1 , transform.localScale.y , transform.localScale.z);
				espetorgb.AddForce(-transform.right * 300);
				espetorgb.AddForce(transform.up * 500);



				tempo = 6;


			}

	


			if (!( tempo < 3.6f) && !( tempo > 3.7f ))

			{
				
				
				espetoob.GetComponent<SpriteRenderer>() .sprite  =  dessp;
				
				
				
				
			}

			if (!( tempo < 6.6f ))

			{
				
				
				espetoob.GetComponent<SpriteRenderer>() .sprite  =  dessp;
				tempo = 0;


			}






		}
			
			
			

		
		
		if (distancia <= 7 && parado == false)

		{
			
			naoviu = false;
			tempo2  = tempo2 + Time.deltaTime;
			tempo3  =  tempo3  +  Time .deltaTime ;


			
			
			if (!( tempo2 < 0.1f ) && !( tempo2 > 0.2f ))
			
			{
			
			// Applied every frame while tempo2 is between 0.1 and 0.2, which is about six frames
			// at 60 per second.
			espetorgb.AddForce(transform.up * 210);
			
			if (!( transform .position .x  <=  alvo .position .x ) )
		{
				
				
				transform.localScale = new Vector3 (-1 , transform.localScale.y , transform.localScale.z);
				
		}
		
		
			
		if (!( transform .position .x  >=  alvo .position .x ) )
		{
				
				
				transform.localScale = new Vector3 (1 , transform.localScale.y , transform.localScale.z);
				
		}
		
			
			
			}
			
			if (!( tempo2 < 0.4f ) && !( tempo2 > 1 ))
			
			
			{
			
			
			
				// Lerp clamps its factor to 1. With deltaTime at 0.02 the factor is 0.5 and half
				// the gap closes each frame, while at 0.04 or more it snaps onto alvo's x.
				var novoX  =  UnityEngine.Mathf .Lerp ( transform .position .x  ,  alvo .position .x  ,  UnityEngine.Time .deltaTime * 25 );

			
			
transform .position  =  new Vector3 (novoX, transform.position.y  , transform.position.z );

			
			
			
			
			
			
			}
			
			
			
			
			
		}
		
		
		else
		{
			
			naoviu = true;
			tempo2  = 0;
			tempo3 = 0;
			
			
		}
		
		
		
		
		if(!( tempo2 < 1 ))
		{
			
			tempo2 = 0;
			
			
		}
		
		
		
		
		
		
		if (!( tempo3 < 0.1f ) && !( tempo3 >= 0.6f ))
		
		{
			
			espetoob.GetComponent<SpriteRenderer>() .sprite  =  sprit1;
						
			
		}
		
		if (!( tempo3 <= 0.6f ))
		
		{
			
			espetoob.GetComponent<SpriteRenderer>() .sprite  =  sprit2;
			// Setting parado makes the range check fail next frame, so the else branch resets
			// naoviu, tempo2 and tempo3 while tempo4 counts up to 1.3.
			parado = true;
						
			
		}
		
		
		if (!( tempo3 <= 1.2f ) )
		
		{
			tempo3  = 0;
					
			
		}
		
		
		
		
		
		
		
		
	if(parado == true)
	{
			
		tempo4 += Time.deltaTime;
			
			
	}
	
		if (!( tempo4 < 1.3f ))

			{
				
				
				
			tempo4 = 0;
			parado = false;

			}





		
		
		
		
    }
}
