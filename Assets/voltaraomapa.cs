/*
 * Button handlers: abrir shows menu, nao hides it, and sim loads the scene named selecionar fase,
 * which must be listed in the build settings.
 */
using UnityEngine;

[System.Serializable]
public class voltaraomapa : MonoBehaviour 
{
	public GameObject menu ;
	
	public void Start () 
	{		
	}
	
	public void Update () 
	{		
	}
	
	public void abrir() 
	{
		menu.SetActive(true) ;
	}
	
	public void nao() 
	{
		menu.SetActive(false) ;
	}
		
	public void sim() 
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("selecionar fase");		
	}
}
