/*
 * Sets the animator's "bal1" flag to true on every frame.
 */
using UnityEngine;

public class Swing1 : MonoBehaviour {
	public Animator Animador;
	public void Start () {
	
	}
	
	public void Update () {
	Animador.SetBool("bal1",true);	
	}
}
