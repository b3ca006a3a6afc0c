/*
 * Handles the player's death. Each frame this object copies the Player-tagged object's x. A death
 * triggers when its distance to that object falls to 2 or less, or when zerarvida (set by
 * morteburaco) has held for 0.1 s. A death zeroes counters on the "bancodedados" object, subtracts
 * sverm, samar and sazul from its savegame totals, plays sommorte, shows fimdejogo and sets
 * iniciarmorte on the Respawn-tagged object, and caiu then blocks both triggers.
 */
using UnityEngine .SceneManagement ;
using System .Collections ;
using System .Collections .Generic ;
using UnityEngine ;


public class GameOverHandler : MonoBehaviour
{
	
	
		public GameObject fimdejogo;
		public GameObject morteob;
	
		public float distancia;
		
		public Transform alvo;
		public float posicao;
		
    public AudioSource sommorte;
    public GameObject posicionador;
	
    
  	public GameObject banco;
	
    public int numerodafase;


    public bool zerarvida;
	
    public int salvosamigos;
	public int  amigosespecial;

    /// <summary>
    /// Each reset subtracts these from the matching savegame totals; with dvermelho at 10 and sverm
    /// at 3, a death leaves 7.
    /// </summary>
    public int sementes;
    public int sverm;
    public int samar;
    public int sazul;

    /// <summary>
    /// Set by either death path, and both triggers check it, so a death applies their subtraction
    /// once.
    /// </summary>
    public bool caiu;
    public float tempo;





    // Start is called before the first frame update
    void Start()
    {

			
	posicionador = GameObject.FindWithTag("Player");
		
		banco = GameObject.FindWithTag ("bancodedados");
		
		

		// A Player-tagged object must exist when Start runs, because FindWithTag gives null
		// otherwise and its transform is read here.
		alvo = posicionador.transform;


        
    }




    // Update is called once per frame
    void Update()
    {
		
		
		morteob = GameObject .FindWithTag ("Respawn");






        if (zerarvida == true) {
			
        // tempo only grows while zerarvida is true and is never reset in this class.
        tempo += Time.deltaTime;
			
			}
			
			
			
			if(!( tempo < 0.1f  )&& caiu ==false)
			{
			this.morte();

			}





			
			
		
        // Measured before the follow step below, so x lags by one frame and the gap is mostly
        // vertical.
        distancia = Vector3.Distance(transform.position, alvo.position);

        posicao =  posicionador .transform .position .x ;
	transform .position  =  new Vector3 (posicao, transform.position.y  , 0 );

			
			
				
			// This check runs after the timed one, so if morte already ran this frame caiu is true
			// and this inline copy of morte is skipped.
			if(!( distancia > 2  )&& caiu ==false)
			
			{
			banco.GetComponent<amigossalvos>() .salvos  =  0;
			banco.GetComponent<amigossalvos>() .salvoesp_  =  0;
			banco.GetComponent<bancodedados>() .contador  =  0;
			banco.GetComponent<savegame>() .dvermelho  =  banco.GetComponent<savegame>() .dvermelho  -  sverm;
			banco.GetComponent<savegame>() .damarelo  =  banco.GetComponent<savegame>() .damarelo  -  samar;
			banco.GetComponent<savegame>() .dazul  =  banco.GetComponent<savegame>() .dazul  -  sazul;

				
			sommorte.Play();

				fimdejogo.SetActive(true);
				
				morteob.GetComponent<voutaraomenuinicial>() .iniciarmorte  =  true;

				caiu = true;

			}
			
			
    }
	
	
	
	
	public virtual void  morte (  )  {
			banco.GetComponent<amigossalvos>() .salvos  =  0;
			banco.GetComponent<amigossalvos>() .salvoesp_  =  0;
			banco.GetComponent<bancodedados>() .contador  =  0;
			banco.GetComponent<savegame>() .dvermelho  =  banco.GetComponent<savegame>() .dvermelho  -  sverm;
			banco.GetComponent<savegame>() .damarelo  =  banco.GetComponent<savegame>() .damarelo  -  samar;
			banco.GetComponent<savegame>() .dazul  =  banco.GetComponent<savegame>() .dazul  -  sazul;

			fimdejogo.SetActive(true);
			
			
			sommorte.Play();
			
			morteob.GetComponent<voutaraomenuinicial>() .iniciarmorte  =  true;

							caiu = true;



		
		
		
	}
	
	
	
	
	/// <summary>
	/// Does the same reset and subtraction as morte without checking or setting caiu, so each call
	/// subtracts the totals again.
	/// </summary>
	public virtual void voltaraomenu (  )  {
					
			banco.GetComponent<amigossalvos>() .salvos  =  0;
			banco.GetComponent<amigossalvos>() .salvoesp_  =  0;
			banco.GetComponent<bancodedados>() .contador  =  0;
			banco.GetComponent<savegame>() .dvermelho  =  banco.GetComponent<savegame>() .dvermelho  -  sverm;
			banco.GetComponent<savegame>() .damarelo  =  banco.GetComponent<savegame>() .damarelo  -  samar;
			banco.GetComponent<savegame>() .dazul  =  banco.GetComponent<savegame>() .dazul  -  sazul;


		
		
		
	}
}
