/*
 * Keeps the base marker 0.5 below this object and aligned with it in x. It then sets the tomateo
 * sprite's sorting order to 4 when pes is at or above the base, and to 10 when pes is below it.
 */
using UnityEngine;

[System.Serializable]
public class cubogelo : MonoBehaviour {
    public Transform tomate;
    public GameObject tomateo;
    public Transform pes;
    public Transform @base;

public virtual void Start () {
}
public virtual void Update () {
Vector3 posicaoy = @base.position;
posicaoy.y = transform.position.y-0.5f;
@base.position = posicaoy;
Vector3 posicaox = @base.position;
posicaox.x = transform.position.x;
@base.position = posicaox;

if (pes.position.y >= @base.position.y){
tomateo.GetComponent<SpriteRenderer>().sortingOrder = 4;}
else{
tomateo.GetComponent<SpriteRenderer>().sortingOrder = 10;}
}
}
