/*
 * Once the player comes within limite of this object, takes one point from controledevida, sets
 * the target's dor flag and raises the camada sprite's sorting order to 10. colidiu latches, so
 * the hit counts only once. The sprite order is also raised to 10 once this object's z reaches the
 * floor's z.
 */
using UnityEngine;

[System.Serializable]
public class colisaoobjeto : MonoBehaviour {
    public float distancia;
    public Transform tomate;
    public GameObject alvo;
    public GameObject hpcomtro;
    public bool colidiu;
    public GameObject camada;
    public Transform chao;
    public int limite;
    public virtual void Start () {
}
public virtual void Update () {

distancia = Vector3.Distance(tomate.position, transform.position);

if (distancia <= limite && colidiu == false)
{
hpcomtro.GetComponent<controledevida>().pvida -= 1; 
alvo.GetComponent<movertomate>().dor = true;
colidiu = true;
camada.GetComponent<SpriteRenderer>().sortingOrder = 10;
}
if (transform.position.z <= chao.position.z){
camada.GetComponent<SpriteRenderer>().sortingOrder = 10;}
}
}
