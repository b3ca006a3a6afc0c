/*
 * Each frame, this script resizes its own object to fit a fixed list of screen sizes. It also sets
 * the scale factor of the CanvasScaler on the canvas object from the screen width. Update reads
 * the current width and height and compares them with exact pixel pairs. On a match it writes x
 * 1.16 and a y chosen for that pair into the local scale. The canvas factor is written after the
 * list on every frame, whether or not a pair matched.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class tamanhodacanvas : MonoBehaviour
{
	/// <summary>
	/// altura is filled from Screen.width and largura from Screen.height, both refreshed every
	/// frame, and the comparisons below test them in that order.
	/// </summary>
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
		// Pairs must match exactly, so any other resolution leaves the scale as it was. No two
		// pairs are equal, so at most one block runs per frame, and z is never touched.
		if(altura == 602 && largura == 376)
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			// x is written back before the second read, so that read picks up the new x and both
			// changes are kept.
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.40f ;
			transform.localScale = vetory ;		
		}
		if(altura == 564 && largura == 376) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.50f ;
			transform.localScale = vetory ;		
		}
		if(altura == 1280 && largura == 800) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.40f ;
			transform.localScale = vetory ;		
		}
		// Example: a 1280 by 720 screen matches this block and ends with local scale x 1.16 and y
		// 1.2.
		if(altura == 1280 && largura == 720) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.2f ;
			transform.localScale = vetory ;		
		}
		if(altura == 1024 && largura == 600) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.3f ;
			transform.localScale = vetory ;		
		}
		if(altura == 854&& largura == 480) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.25f ;
			transform.localScale = vetory ;		
		}
		if(altura == 800&& largura == 480) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.35f ;
			transform.localScale = vetory ;		
		}
		if(altura == 480&& largura == 320) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.5f ;
			transform.localScale = vetory ;		
		}
		if(altura == 411&& largura == 257) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.4f ;
			transform.localScale = vetory ;		
		}
		if(altura == 960&& largura == 540) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.2f ;
			transform.localScale = vetory ;		
		}
		if(altura == 466&& largura == 291) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.4f ;
			transform.localScale = vetory ;		
		}
		if(altura == 437&& largura == 291) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.4f ;
			transform.localScale = vetory ;		
		}
		if(altura == 1920&& largura == 1080) 
		{
			Vector3 vetorx = transform.localScale ;
			vetorx.x = 1.16f ;
			transform.localScale = vetorx ;
			
			Vector3 vetory = transform.localScale ;
			vetory.y = 1.2f ;
			transform.localScale = vetory ;		
		}
		

		// The factor is width divided by 1000, so 1280 wide gives 1.28 and 1920 gives 1.92. The
		// canvas object needs a CanvasScaler, and it is looked up again every frame.
		canvas.GetComponent<CanvasScaler>().scaleFactor  = (altura/1000);		
	}
}
