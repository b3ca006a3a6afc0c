using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class latinha : MonoBehaviour
{
	
	public GameObject Projectile;
	public Transform onde;
	public float tempo;
	public float frequencia;
	
	
    // Start is called before the first frame update
    void Start()
    {
		
		
    }

    // Update is called once per frame
    void Update()
    {
		
		tempo  +=  Time .deltaTime ;
		
		
		// Spawns a Projectile at onde's position and rotation every frequencia seconds.
		if(tempo >= frequencia )
		{
			
			
            		UnityEngine.Object.Instantiate ( Projectile, onde .position  , onde .rotation );

			// Restarting at zero discards time beyond frequencia.
			tempo = 0;
			
		}
		
		
    }
	
	
	
}
