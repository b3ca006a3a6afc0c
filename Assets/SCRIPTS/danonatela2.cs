/*
 * Bobs objeto up for one second and down for the next in a 2 s loop, and sets its x scale to 1 or
 * -1 to match the sign of inimigo's x scale.
 */
using UnityEngine;
[System.Serializable]
public class danonatela2 : MonoBehaviour {
	public float tempo;

	public GameObject objeto;
	public GameObject inimigo;
	public void  Start (){
	}
	public void  Update (){
		tempo += Time.deltaTime;

		// virar conforme o inimigo vira
		if(inimigo.transform.localScale.x > 0) 
		{
			var temp = objeto.transform.localScale;
			temp.x= 1;
			objeto.transform.localScale = temp;
		}
		else
		{
			var temp2 = objeto.transform.localScale;
			temp2.x= -1;
			objeto.transform.localScale = temp2;
		}

		// When tempo is exactly 1 both moves run and cancel out.
		if (tempo >= 0 && tempo <= 1)
			objeto.transform.Translate (0, 1 * Time.deltaTime, 0);
		if (tempo >= 1)
			objeto.transform.Translate (0, -1 * Time.deltaTime, 0);
		if (tempo >= 2)
			tempo = 0;

	
	}
}
