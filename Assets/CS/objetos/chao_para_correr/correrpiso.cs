/*
 * Moves this object down one unit along its local y every 0.09 s, and tempototal keeps the total
 * time elapsed.
 */
using UnityEngine;

[System.Serializable]
public class correrpiso : MonoBehaviour {
    public float tempo;
    public float tempototal;
    public virtual void Start () {
}
public virtual void Update () {
tempo += Time.deltaTime;
tempototal += Time.deltaTime;
if (tempo >= 0.09f){
tempo = 0;
transform.Translate(0, -1, 0);
}
}
}
