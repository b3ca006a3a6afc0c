using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class morteburaco : MonoBehaviour
{

	
		
	public Transform alvo;
	
	public float tempo;
	
	public bool caiu;
	public GameObject morreu;
	

    // Start is called before the first frame update
    void Start()
    {
		
		
    }

    // Update is called once per frame
    void Update()
    {
		
		
		
		
        // Falling in starts a 0.2 s timer. After that, the game over handler is told to zero the
        // player's life on every frame.
        if (caiu == true) {
			
        tempo += Time.deltaTime;
			
			}
			
			
			
			if(!( tempo < 0.2f  ))
			{
			
				
				morreu.GetComponent<GameOverHandler>() .zerarvida  =  true;


			}
			
    }
	

		
	public virtual void OnCollisionEnter2D (  Collision2D collision )  {
// Only objects tagged Player trigger the fall.
if (collision .gameObject .tag  ==  "Player")
{
	
	caiu = true;
	
}

}
}
