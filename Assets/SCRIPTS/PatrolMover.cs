/*
 * Moves the object along its local x at velocidade units per second for its first 90 seconds, then
 * the opposite way from then on, setting localScale.x from flipar so it faces the direction of
 * travel.
 */
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class PatrolMover : MonoBehaviour
{
	
	
		public Transform jessi;
		public float tempo;
		
		public float velo;
		public float velocidade;
		public int flipar;
	
    // Start is called before the first frame update
    void Start()
    {
		
		
		
		
    }

    // Update is called once per frame
    void Update()
    {


        velo = velocidade * Time.deltaTime;

        tempo += Time.deltaTime;

        // tempo is never reset, so the turn happens once, and at exactly 90 neither branch moves
        // the object.
        if(tempo < 90)
        {
	
	    transform.Translate(velo, 0, 0);

         transform.localScale = new Vector3 (-flipar , transform.localScale.y , transform.localScale.z);
        }

        if (tempo > 90)
        {
	
	    transform.Translate(-velo, 0, 0);

            transform.localScale = new Vector3(flipar, transform.localScale.y, transform.localScale.z);

        }
    }
	
	
}
