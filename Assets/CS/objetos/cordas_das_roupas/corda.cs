/*
 * Locks the rope's x to Anchor. While its local y is between 5 and 14, its y follows tomate's
 * world y, and outside that range it is pulled back inside. When tomate comes within 0.5, it
 * starts the swing animation and pushes tomat backward and down along the rope's own axes. The
 * swing flag clears 0.5 s later.
 */
using UnityEngine;

[System.Serializable]
public class corda : MonoBehaviour {
    public Rigidbody2D tomat;
    public Animator animador;
    public float tempo;
    public bool balanco;
    public GameObject Anchor;
    public float distancia;
    public GameObject tomate;
    public virtual void Start () {
}
public virtual void Update () {



if (transform.localPosition.y <= 14){
if (transform.localPosition.y > 5){
Vector3 posicaoy = transform.position;
posicaoy.y = tomate.transform.position.y;
transform.position = posicaoy;}}

Vector3 posicaox = transform.position;
posicaox.x = Anchor.transform.position.x;
transform.position = posicaox;

// Snapping to 13 and 6, rather than to 14 and 5, puts the rope back inside the range checked
// above, so it can follow tomate again on the next frame.
if (transform.localPosition.y > 14){
Vector3 localtopo = transform.localPosition;
localtopo.y = 13;
transform.localPosition = localtopo;}

if (transform.localPosition.y < 5){
Vector3 localbase = transform.localPosition;
localbase.y = 6;
transform.localPosition = localbase;}



distancia = Vector3.Distance(transform.position, tomate.transform.position);

if (balanco == true){tempo += Time.deltaTime;}
if (tempo >= 0.5f){
tempo = 0;
balanco =  false;
animador.SetBool("balanco", false);}

// The force is added on every frame that tomate stays in range, so the total push grows with the
// number of frames spent there.
if (distancia <= 0.5f){
animador.SetBool("balanco", true);
balanco = true;
tomat.AddForce(-transform.right * 1500);
tomat.AddForce(-transform.up * 1000);

}

}
}
