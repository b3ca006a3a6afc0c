/*
 * Eases the camera tagged MainCamera toward this object while seguir is true, at a Lerp rate of
 * deltaTime times 5. The camera and the "morte" floor are looked up again every frame.
 */
using UnityEngine;

public class cameraseguir : MonoBehaviour {
	public GameObject cameraob;
	public GameObject Morte;
	public Transform mcamera;
	public Transform tomate;
	public Transform chao;
	public Transform teto;
	public float distancia;
	public float distancia2;
	public float dif;
	public float dif2;
	public int mod;
	public float dist1;
	public float dist2;
	public float mod2;
	public bool seguir;
	public int altura;
	// Use this for initialization
	public void Start () {
		seguir=true;
	}
	
	// Update is called once per frame
	public void Update () {
	cameraob=GameObject.FindWithTag("MainCamera");
	Morte=GameObject.FindWithTag("morte");
	mcamera=cameraob.transform;
	chao=Morte.transform;
	// distancia is the player's distance to the floor and distancia2 the distance to teto. Both
	// offsets, dif and dif2, subtract distancia, the floor distance.
	distancia=Vector3.Distance(tomate.position,chao.position);
	distancia2=Vector3.Distance(tomate.position,teto.position);
	dif=mod-distancia;
	dif2=mod2-distancia;
		// Normal follow targets y plus altura. Example: with mod 8 and distancia 5, dif is 3, so
		// near the floor the camera eases toward y plus 3. When a distance equals its threshold,
		// more than one block runs and the Lerp is applied again.
		if(distancia >= dist1 && distancia2 >= dist2 && seguir == true){
	mcamera.position=new Vector3(Mathf.Lerp(mcamera.position.x,transform.position.x,Time.deltaTime*5),mcamera.position.y,mcamera.position.z);
	mcamera.position=new Vector3(mcamera.position.x,Mathf.Lerp(mcamera.position.y,transform.position.y+altura,Time.deltaTime*5),mcamera.position.z);}
	if(distancia <= dist1 && seguir == true){
	mcamera.position=new Vector3(mcamera.position.x,Mathf.Lerp(mcamera.position.y,transform.position.y+dif,Time.deltaTime*5),mcamera.position.z);
	mcamera.position=new Vector3(Mathf.Lerp(mcamera.position.x,transform.position.x,Time.deltaTime*5),mcamera.position.y,mcamera.position.z);}
	if(distancia2 <= dist2 && seguir == true){
			mcamera.position=new Vector3(mcamera.position.x,Mathf.Lerp(mcamera.position.y,transform.position.y+dif2,Time.deltaTime*5),mcamera.position.z);
			mcamera.position=new Vector3(Mathf.Lerp(mcamera.position.x,transform.position.x,Time.deltaTime*5),mcamera.position.y,mcamera.position.z);}
		}
}
