using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;



public class moveplataforma : MonoBehaviour
{
	
		public float eixox;
		public float eixoy;
		public float tempo;





    // Start is called before the first frame update
    void Start()
    {
		
		
		
		
    }

    // Update is called once per frame
    void Update()
    {
		
		tempo  =  tempo  +  Time .deltaTime ;
		
		
		// Six-second cycle: moves by (eixox, eixoy) per second for three seconds, then back for
		// three.
		if (!( tempo > 3 ))
		
		{
			
			
        transform.Translate(eixox * Time.deltaTime, eixoy * Time.deltaTime, 0);
		
			
			
		}
		
		
		
		
		if (!( tempo < 3 ))
		
		
		{
			
			
        transform.Translate(-eixox * Time.deltaTime, -eixoy * Time.deltaTime, 0);
			
		}
		
		
		if(!( tempo < 6 ))
		
		
		{
			
			
			tempo = 0;
			
			
		}
		
    }
}
