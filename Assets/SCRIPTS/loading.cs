using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;



public class loading : MonoBehaviour
{

	  public GameObject LoadingScreen;
	  public GameObject carrega;
	
    // Start is called before the first frame update
    void Start()
    {
		
		
    }

    // Update is called once per frame
    void Update()
    {
		
		// Clears carregar on the "Respawn"-tagged object every frame. That object must exist, or
		// this throws.
		carrega  =  GameObject .FindWithTag ("Respawn");
			
			carrega.GetComponent<voutaraomenuinicial>() .carregar  =  false;
			

		
    }
	
	  /// <summary>
	  /// Only shows the loading screen; it starts no load.
	  /// </summary>
	  public virtual void  loanding (  )  {
		LoadingScreen.SetActive(true);
	}
	
	
	
}
