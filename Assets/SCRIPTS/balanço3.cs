/*
 * Sets the animator's "bal3" flag to true on every frame.
 */
using UnityEngine;

public class balanço3 : MonoBehaviour {
	public Animator Animador;
	public void Start () {
	
	}
	
	public void Update () {
	Animador.SetBool("bal3",true);	
	}
}
