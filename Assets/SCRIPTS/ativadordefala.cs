/*
 * Touching the Player adds one to controlador.contagem on control, then destroys this object.
 */
using UnityEngine;

public class ativadordefala : MonoBehaviour {
	public GameObject control;



	public void Start () {
	
	}

	public void Update () {

	}
	public void OnCollisionEnter2D(Collision2D collision){
		if(collision.gameObject.tag=="Player"){
			control.GetComponent<controlador>().contagem=control.GetComponent<controlador>().contagem+1;
			Destroy(this.gameObject);
		
	}
	}
}
