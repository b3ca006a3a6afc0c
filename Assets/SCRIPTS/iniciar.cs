/*
 * Level-select menu. Each selecfaseN method plays the shared button sound and starts loading the
 * scene named "fase N" asynchronously. selecfase instead hands off to carregarselecionarfase on
 * carregado and shows the loading object.
 */
using UnityEngine .SceneManagement ;
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class iniciar : MonoBehaviour
{


             public GameObject cadeado2;
	         public GameObject cadeado3;
	         public GameObject cadeado4;
	         public GameObject cadeado5;
	         public GameObject cadeado6;
	         public GameObject cadeado7;
             public bool fase1completa;
	         public bool fase2completa;
	         public bool fase3completa;
	         public bool fase4completa;
	         public bool fase5completa;
	         public bool fase6completa;
	         public bool fase7completa;
	         public int fasescompletas;

             public GameObject fase1;
             public GameObject fase2;
             public GameObject fase3;
             public GameObject fase4;
             public GameObject fase5;
             public GameObject fase6;
             public GameObject fase7;
			 /// <summary>
			 /// Played by every selecfaseN method before its load starts.
			 /// </summary>
			 public AudioSource but;
			 public GameObject banco;
	         public GameObject loading;
	         public GameObject carregado;
  


    // Start is called before the first frame update
    void Start()
    {


    }


    public virtual void selecfase1 (  )  {
  but.Play ();
	// Loading by name needs a scene with this exact name, space included, in the build settings.
	// The default single mode replaces the current scene when loading finishes.
	SceneManager .LoadSceneAsync ("fase 1");
}




    public virtual void selecfase2 (  )  {
  but.Play ();
	SceneManager .LoadSceneAsync ("fase 2");
}







    public virtual void selecfase3 (  )  {
  but.Play ();
	SceneManager .LoadSceneAsync ("fase 3");
}







    public virtual void selecfase4 (  )  {
  but.Play ();
	SceneManager .LoadSceneAsync ("fase 4");
}







    public virtual void selecfase5 (  )  {
  but.Play ();
	SceneManager .LoadSceneAsync ("fase 5");
}







    public virtual void selecfase6 (  )  {
  but.Play ();
	SceneManager .LoadSceneAsync ("fase 6");
}







    public virtual void selecfase7 (  )  {
  but.Play ();
	SceneManager .LoadSceneAsync ("fase 7");
}







    /// <summary>
    /// Loads nothing itself: it sets ativar on the carregarselecionarfase component of carregado,
    /// which must have one, and activates loading.
    /// </summary>
    public virtual void selecfase (  )  {
carregado.GetComponent<carregarselecionarfase>().ativar  =  true;
		loading .SetActive (true);
}


}
