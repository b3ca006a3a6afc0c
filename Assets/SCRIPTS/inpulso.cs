/*
 * Sets the Player-tagged object's Rigidbody2D mass to 1 while it touches this collider and stands
 * under 1 unit from yorgut.
 */
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class inpulso : MonoBehaviour
{
	
		 public float distancia;
		 public Transform alvo;
		 public Transform yorgut;
		 public GameObject tomateninja;
	
	
    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
		tomateninja  =  GameObject .FindWithTag ("Player");
		alvo  =  tomateninja .transform ;


      distancia = Vector3.Distance (yorgut.position , alvo .position );
    }
	
	
	
	public virtual void OnCollisionStay2D ( Collision2D collision  )  {
if (collision .gameObject .tag  ==  "Player")
{
	
	
	// The distance must be strictly under 1 and comes from the last Update; no shown code sets the
	// mass back.
	if (!( distancia >= 1 ))
	{
	
tomateninja.GetComponent<Rigidbody2D>() .mass = 1;	
	}
	
	
}

}


}
