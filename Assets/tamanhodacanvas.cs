using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class tamanhodacanvas : MonoBehaviour
{
	public float altura;
	public float largura;
	public GameObject canvas ;
	public GameObject cameraa ;
	public float WidthScale;
	public float HeightScale;
	public float divisor;


	public void Start ()
	{}


	public void Update () 
	{
		altura = Screen.width;  
		largura = Screen.height;
		if(altura == 602 && largura == 376)
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.40f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 564 && largura == 376) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.50f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 1280 && largura == 800) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.40f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 1280 && largura == 720) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.2f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 1024 && largura == 600) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.3f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 854&& largura == 480) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.25f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 800&& largura == 480) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.35f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 480&& largura == 320) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.5f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 411&& largura == 257) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.4f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 960&& largura == 540) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.2f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 466&& largura == 291) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.4f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 437&& largura == 291) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.4f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		if(altura == 1920&& largura == 1080) 
		{
			float escalax = 1.16f ;
			Vector3 vetorx = transform.localScale ;
			vetorx.x = escalax ;
			transform.localScale = vetorx ;
			
			float escalay = 1.2f ;
			Vector3 vetory = transform.localScale ;
			vetory.y = escalay ;
			transform.localScale = vetory ;		
		}
		

		canvas.GetComponent<CanvasScaler>().scaleFactor  = (altura/1000);		
	}
}
