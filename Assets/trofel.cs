/*
 * Button handlers show at most one trophy object at a time, and only if its unlock flag is 1.
 * Update copies seven flags each frame into trofelint from the bancodedados component on the
 * object tagged bancodedados. Every handler reads from that array. Start calls Update itself
 * first, so the flags are filled before trophy 0 is shown or hidden. Each handler either activates
 * its own trophy and deactivates the other six, or deactivates all seven.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class trofel : MonoBehaviour 
{
	public GameObject trofel0;
	public GameObject trofel1;
	public GameObject trofel2;
	public GameObject trofel3;
	public GameObject trofel4;
	public GameObject trofel5;
	public GameObject trofel6;
	/// <summary>
	/// The array must hold at least seven elements, since Update writes indices 0 to 6. Index n
	/// mirrors field trofelint n of bancodedados.
	/// </summary>
	public int[] trofelint;
	public GameObject banco ;
	
	public void Start () 
	{
		// Called directly because Unity runs Start before the first Update, and the check below
		// needs the flags loaded. The tagged object must exist by now, or the GetComponent call on
		// a null result throws.
		Update();
		// Start gives the same view as botao1, so the screen opens on trophy 0 when it is unlocked
		// and on nothing otherwise.
		if(trofelint[0] == 1) 
		{
			trofel0.SetActive(true);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
	
	public void Update () 
	{
		// The tag lookup and all seven GetComponent calls repeat every frame, so a flag changed in
		// bancodedados is seen by the next button press.
		banco = GameObject.FindWithTag("bancodedados");

		trofelint[0] = banco.GetComponent<bancodedados>().trofelint0; 
		trofelint[1] = banco.GetComponent<bancodedados>().trofelint1; 
		trofelint[2] = banco.GetComponent<bancodedados>().trofelint2; 
		trofelint[3] = banco.GetComponent<bancodedados>().trofelint3; 
		trofelint[4] = banco.GetComponent<bancodedados>().trofelint4; 
		trofelint[5] = banco.GetComponent<bancodedados>().trofelint5; 
		trofelint[6] = banco.GetComponent<bancodedados>().trofelint6; 
	}
	
	/// <summary>
	/// botao1 to botao7 map to trofelint 0 to 6 and to trofel0 to trofel6. Any flag other than 1,
	/// including 0 or 2, clears the whole display.
	/// </summary>
	public void botao1() 
	{
		if(trofelint[0] == 1) 
		{
			trofel0.SetActive(true);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
	
	/// <summary>
	/// Example: if trofelint 1 is 1, only trofel1 stays active; if it is 0, no trophy is shown at
	/// all.
	/// </summary>
	public void botao2() 
	{
		if(trofelint[1] == 1) 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(true);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
	
	public void botao3() 
	{
		if(trofelint[2] == 1) 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(true);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
	
	public void botao4() 
	{
		if(trofelint[3] == 1) 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(true);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
	
	public void botao5() 
	{
		if(trofelint[4] == 1) 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(true);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
	
	public void botao6() 
	{
		if(trofelint[5] == 1) 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(true);
			trofel6.SetActive(false);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
	
	public void botao7() 
	{
		if(trofelint[6] == 1) 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(true);
		} else 
		{
			trofel0.SetActive(false);
			trofel1.SetActive(false);
			trofel2.SetActive(false);
			trofel3.SetActive(false);
			trofel4.SetActive(false);
			trofel5.SetActive(false);
			trofel6.SetActive(false);
		}	
	}
}
