/*
 * Every 5 seconds, moves posicionador to a random whole-number x and spawns sverde or semente at
 * its position and rotation.
 */
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class instaceitem : MonoBehaviour
{

	
	
		public int lugarx;
		public float tempo;
		public GameObject sverde;
		public GameObject semente;
		public GameObject posicionador;
		public int qualitem;
		public int deonde;
		public int aonde;
	
    // Start is called before the first frame update
    void Start()
    {
		
		// A value of zero counts as unset, so the default range runs from 158 to 180.
		if (deonde  ==  0)
		{
		
		deonde  =  158;
		
		}
		
		
		if (aonde  ==  0)
		{
		
		aonde  =  180;
		
		}
		
    }

    // Update is called once per frame
    void Update()
    {
		
		tempo  +=  Time .deltaTime ;
		
		if(tempo >= 5 )
		{
			
// The int overload of Range excludes its maximum, giving 1 to 6. A 1 spawns sverde and 2 to 6
// spawn semente, so the odds are 1 in 6 against 5 in 6.
qualitem  =  Random .Range (1, 7);
// aonde itself is never picked, so the default range yields 158 to 179.
lugarx  =  Random .Range (deonde, aonde);
		posicionador .transform .position  =  new Vector3 (lugarx, posicionador .transform .position .y  , posicionador .transform .position .z );
			
		if(qualitem ==  1 )
		{
			
			
			UnityEngine.Object.Instantiate (sverde, posicionador .transform .position  ,  posicionador .transform .rotation );

			
		}
		
		if(qualitem >=  2 )
		{
			
			
			UnityEngine.Object.Instantiate (semente, posicionador .transform .position  ,  posicionador .transform .rotation );

			
		}
		


tempo  =  0;			
		
		
		}
		
		
		
		
    }
}
