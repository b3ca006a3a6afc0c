/*
 * Drives a level-select view with seven slots. Each botaoN method plays the but sound, leaves only
 * flag posicaoN set and activates only panel telaN. Update then eases camer toward posiN for
 * whichever flags are set, every frame, until another button changes them. With every flag false,
 * as at start unless set in the Inspector, the camera does not move.
 */
using UnityEngine;

[System.Serializable]
public class selesionarfase : MonoBehaviour {

	/// <summary>
	/// Camera moved by Update; only its x and y change, and its z is left as it was.
	/// </summary>
	public Transform camer;
	
	/// <summary>
	/// One panel per slot; each botao method shows exactly one of them and hides the other six.
	/// </summary>
	public GameObject tela1;
	public GameObject tela2;
	public GameObject tela3;
	public GameObject tela4;
	public GameObject tela5;
	public GameObject tela6;
	public GameObject tela7;
	
	/// <summary>
	/// Camera target points, with the index matching the panel and flag of the same number.
	/// </summary>
	public Transform posi1;
	public Transform posi2;
	public Transform posi3;
	public Transform posi4;
	public Transform posi5;
	public Transform posi6;
	public Transform posi7;
	
	/// <summary>
	/// Selection flags. The botao methods keep exactly one of them true, but the Inspector can set
	/// several, and then every set block runs in turn each frame.
	/// </summary>
	public bool posicao1;
	public bool posicao2;
	public bool posicao3;
	public bool posicao4;
	public bool posicao5;
	public bool posicao6;
	public bool posicao7;
	/// <summary>
	/// Click sound, played first in every botao method.
	/// </summary>
	public AudioSource but;

	// Use this for initialization
	void Start () 
	{
		
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Each frame covers deltaTime*10 of the remaining gap on x and y. At 60 fps t is about
		// 0.17, so a 6-unit gap shrinks to about 5. Mathf.Lerp clamps t to 1, so at 10 fps or
		// slower the camera lands on the target in one frame.
		if (posicao1 == true)
		{
			
			Vector3 pos = camer.position;
			pos.x =  Mathf.Lerp (camer.position.x , posi1.position.x , Time.deltaTime * 10);
			camer.position = pos;
			// Re-reading the position after the x write keeps z, which neither Lerp changes.
			pos = camer.position;
			pos.y = Mathf.Lerp (camer.position.y , posi1.position.y , Time.deltaTime * 10);
			camer.position = pos;
			
		}
		
		if (posicao2 == true)
		{
			
			Vector3 pos = camer.position;
			pos.x =  Mathf.Lerp (camer.position.x , posi2.position.x , Time.deltaTime * 10);
			camer.position = pos;
			pos = camer.position;
			pos.y = Mathf.Lerp (camer.position.y , posi2.position.y , Time.deltaTime * 10);
			camer.position = pos;
			
		}
		
		if (posicao3 == true)
		{
			
			Vector3 pos = camer.position;
			pos.x =  Mathf.Lerp (camer.position.x , posi3.position.x , Time.deltaTime * 10);
			camer.position = pos;
			pos = camer.position;
			pos.y = Mathf.Lerp (camer.position.y , posi3.position.y , Time.deltaTime * 10);
			camer.position = pos;
			
		}
		
		if (posicao4 == true)
		{
			
			Vector3 pos = camer.position;
			pos.x =  Mathf.Lerp (camer.position.x , posi4.position.x , Time.deltaTime * 10);
			camer.position = pos;
			pos = camer.position;
			pos.y = Mathf.Lerp (camer.position.y , posi4.position.y , Time.deltaTime * 10);
			camer.position = pos;
			
		}
		
		if (posicao5 == true)
		{
			
			Vector3 pos = camer.position;
			pos.x =  Mathf.Lerp (camer.position.x , posi5.position.x , Time.deltaTime * 10);
			camer.position = pos;
			pos = camer.position;
			pos.y = Mathf.Lerp (camer.position.y , posi5.position.y , Time.deltaTime * 10);
			camer.position = pos;
			
		}
		
		if (posicao6 == true)
		{
			
			Vector3 pos = camer.position;
			pos.x =  Mathf.Lerp (camer.position.x , posi6.position.x , Time.deltaTime * 10);
			camer.position = pos;
			pos = camer.position;
			pos.y = Mathf.Lerp (camer.position.y , posi6.position.y , Time.deltaTime * 10);
			camer.position = pos;
			
		}
		
		if (posicao7 == true)
		{
			
			Vector3 pos = camer.position;
			pos.x =  Mathf.Lerp (camer.position.x , posi7.position.x , Time.deltaTime * 10);
			camer.position = pos;
			pos = camer.position;
			pos.y = Mathf.Lerp (camer.position.y , posi7.position.y , Time.deltaTime * 10);
			camer.position = pos;
			
		}
		
	}
	
	/// <summary>
	/// Selects slot 1 by playing the sound, then setting the flags, then setting the panels. The
	/// other six methods repeat this with their own index, so adding a slot needs a new field in
	/// each group, a new block in Update and a new line in every method.
	/// </summary>
	public void botao1()
	{
		but.Play ();
		// Only this flag is left true, so Update eases the camera toward posi1 alone.
		posicao1 = true;
		posicao2 = false;
		posicao3 = false;
		posicao4 = false;
		posicao5 = false;
		posicao6 = false;
		posicao7 = false;
		tela1.SetActive (true);
		tela2.SetActive (false);
		tela3.SetActive (false);
		tela4.SetActive (false);
		tela5.SetActive (false);
		tela6.SetActive (false);
		tela7.SetActive (false);
	}
	
	public void botao2()
	{
		but.Play ();
		posicao1 = false;
		posicao2 = true;
		posicao3 = false;
		posicao4 = false;
		posicao5 = false;
		posicao6 = false;
		posicao7 = false;
		tela1.SetActive (false);
		tela2.SetActive (true);
		tela3.SetActive (false);
		tela4.SetActive (false);
		tela5.SetActive (false);
		tela6.SetActive (false);
		tela7.SetActive (false);
	}
	
	public void botao3()
	{
		but.Play ();
		posicao1 = false;
		posicao2 = false;
		posicao3 = true;
		posicao4 = false;
		posicao5 = false;
		posicao6 = false;
		posicao7 = false;
		tela1.SetActive (false);
		tela2.SetActive (false);
		tela3.SetActive (true);
		tela4.SetActive (false);
		tela5.SetActive (false);
		tela6.SetActive (false);
		tela7.SetActive (false);
	}
	
	public void botao4()
	{
		but.Play ();
		posicao1 = false;
		posicao2 = false;
		posicao3 = false;
		posicao4 = true;
		posicao5 = false;
		posicao6 = false;
		posicao7 = false;
		tela1.SetActive (false);
		tela2.SetActive (false);
		tela3.SetActive (false);
		tela4.SetActive (true);
		tela5.SetActive (false);
		tela6.SetActive (false);
		tela7.SetActive (false);
	}
	
	public void botao5()
	{
		but.Play ();
		posicao1 = false;
		posicao2 = false;
		posicao3 = false;
		posicao4 = false;
		posicao5 = true;
		posicao6 = false;
		posicao7 = false;
		tela1.SetActive (false);
		tela2.SetActive (false);
		tela3.SetActive (false);
		tela4.SetActive (false);
		tela5.SetActive (true);
		tela6.SetActive (false);
		tela7.SetActive (false);
	}
	
	public void botao6()
	{
		but.Play ();
		posicao1 = false;
		posicao2 = false;
		posicao3 = false;
		posicao4 = false;
		posicao5 = false;
		posicao6 = true;
		posicao7 = false;
		tela1.SetActive (false);
		tela2.SetActive (false);
		tela3.SetActive (false);
		tela4.SetActive (false);
		tela5.SetActive (false);
		tela6.SetActive (true);
		tela7.SetActive (false);
	}
	
	public void botao7()
	{
		but.Play ();
		posicao1 = false;
		posicao2 = false;
		posicao3 = false;
		posicao4 = false;
		posicao5 = false;
		posicao6 = false;
		posicao7 = true;
		tela1.SetActive (false);
		tela2.SetActive (false);
		tela3.SetActive (false);
		tela4.SetActive (false);
		tela5.SetActive (false);
		tela6.SetActive (false);
		tela7.SetActive (true);
	}
}
