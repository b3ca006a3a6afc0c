/*
 * Locks the camera to fixed local x positions in rooms bounded by seven wall markers. Each region
 * covers the 10 units before or after a wall. While the player is inside a region,
 * cameraseguir.seguir on ativador is turned off so the camera stops following. seguir is set back
 * to true only when the player is beyond parede1 plus 10, and any later match in the same frame
 * turns it off again.
 */
using UnityEngine;

public class cameralaretal : MonoBehaviour {
	public Transform mcamera;
	public Transform tomate;
	public Transform parede1;
	public Transform parede2;
	public Transform parede3;
	public Transform parede4;
	public Transform parede5;
	public Transform parede6;
	public Transform parede7;
	public GameObject ativador;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	// Only this first check has an else, so it alone turns following back on.
	if(tomate.position.x <=parede1.position.x+10)
		{
			mcamera.localPosition=new Vector3(-17,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}else
			ativador.GetComponent<cameraseguir>().seguir=true;
	// Example: with tomate at parede2.x minus 4, the camera's local x is set to 17. With tomate at
	// parede2.x plus 3, the next block sets it to 38.
	if(tomate.position.x >=parede2.position.x-10 && tomate.position.x <= parede2.position.x){
			mcamera.localPosition=new Vector3(17,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		// The nested tests give the range from parede2.x to parede2.x plus 10. At exactly
		// parede2.x both this block and the one above match, and this later one wins with 38.
		if(tomate.position.x <=parede2.position.x+10)
		{if(tomate.position.x >= parede2.position.x){
			mcamera.localPosition=new Vector3(38,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		}
		if(tomate.position.x >=parede3.position.x-10 && tomate.position.x <= parede3.position.x){
			mcamera.localPosition=new Vector3(71.5f,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		if(tomate.position.x <=parede3.position.x+10)
		{if(tomate.position.x >= parede3.position.x){
			mcamera.localPosition=new Vector3(92.2f,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		}
		if(tomate.position.x >=parede4.position.x-10 && tomate.position.x <= parede4.position.x){
			mcamera.localPosition=new Vector3(126,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		if(tomate.position.x <=parede4.position.x+10)
		{if(tomate.position.x >= parede4.position.x){
			mcamera.localPosition=new Vector3(145.9f,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		}
		if(tomate.position.x >=parede5.position.x-10 && tomate.position.x <= parede5.position.x){
			mcamera.localPosition=new Vector3(180.5f,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		if(tomate.position.x <=parede5.position.x+10)
		{if(tomate.position.x >= parede5.position.x){
			mcamera.localPosition=new Vector3(201,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		}
		if(tomate.position.x >=parede6.position.x-10 && tomate.position.x <= parede6.position.x){
			mcamera.localPosition=new Vector3(235,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		if(tomate.position.x <=parede6.position.x+10)
		{if(tomate.position.x >= parede6.position.x){
			mcamera.localPosition=new Vector3(255,mcamera.localPosition.y,mcamera.localPosition.z);
			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}
		}
		// parede7 has only a region before the wall. That region also copies this object's world y
		// into the camera's local y.
		if(tomate.position.x >=parede7.position.x-10 && tomate.position.x <= parede7.position.x){
			mcamera.localPosition=new Vector3(289,mcamera.localPosition.y,mcamera.localPosition.z);
			mcamera.localPosition=new Vector3(mcamera.localPosition.x,transform.position.y,mcamera.localPosition.z);

			ativador.GetComponent<cameraseguir>().seguir=false;
			
		}

	}
}
