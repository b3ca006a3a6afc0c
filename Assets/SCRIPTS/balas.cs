/*
 * Moves bala along its local x at 4 units per second until explodiu is set. Each frame it asks for
 * this object's destruction 7 s later, looks up the Player and GameController objects again, and
 * takes the Player's Animator.
 */
using UnityEngine;

public class balas : MonoBehaviour {
	public Transform bala;
	public Transform direcao;
	public int velocidade;
	public Animator Animador;
	public Animator Animador2;
	public bool explodiu;
	public GameObject balapas;
	public GameObject tomate;
	public GameObject hpcomtro;
	public AudioSource sond;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		Destroy(this.gameObject,7);
		tomate = GameObject.FindWithTag("Player");
		hpcomtro = GameObject.FindWithTag("GameController");
		Animador2=tomate.GetComponent<Animator>();
		if(explodiu==false){
		bala.Translate(4*Time.deltaTime,0,0);
		}
	}
}
