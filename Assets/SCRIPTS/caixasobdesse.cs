/*
 * Falling box on a 6-second cycle. For the first 3 s its physics is off and this object eases
 * toward ponto's y, closing about deltaTime of the gap per frame: about 1.7% at 60 fps. From 3 to
 * 6 s physics is on, so the box falls. A collision costs the Player 5 times timeScale of pvida
 * only while pontobaixo is at or above the player's y.
 */
using UnityEngine;

public class caixasobdesse : MonoBehaviour {
	public float tempo;
	public GameObject caixa;
	public Rigidbody2D caixargb;
	public Transform ponto;
	public Transform pontobaixo;
	public Transform tomate;
	public bool embaixo;
	public GameObject hpcontro;
	public GameObject alvo;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		tempo = tempo + Time.deltaTime;
		if(tempo >= 3){
			caixa.GetComponent<Rigidbody2D>().simulated=true;
		}
		else{
			caixa.GetComponent<Rigidbody2D>().simulated=false;
			transform.position=new Vector3(transform.position.x,Mathf.Lerp(transform.position.y, ponto.position.y, Time.deltaTime * 1),transform.position.z);
		}
		if(tempo >=6){
			tempo =0;
		}
		if(pontobaixo.position.y >= tomate.position.y){
			embaixo = true;
		}
		else{
			embaixo = false;
		}
	}
	public void OnCollisionEnter2D(Collision2D collision){
		if(collision.gameObject.tag=="Player" && embaixo==true){
			hpcontro.GetComponent<controledevida>().pvida = hpcontro.GetComponent<controledevida>().pvida-5*Time.timeScale;
			alvo.GetComponent<movertomate>().dor = true;
		}
	}
}
