/*
 * Sets the animator's "bal2" flag to true on every frame.
 */
using UnityEngine;

public class balanço2 : MonoBehaviour {
	public Animator Animador;
	public void Start () {
	
	}
	
	public void Update () {
	Animador.SetBool("bal2",true);	
	}
}
