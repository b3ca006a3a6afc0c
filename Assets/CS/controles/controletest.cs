/*
 * Samples keys into public flags each frame. a, d, p, o and i stay true while held, while w is
 * true only on the frame it is pressed.
 */
using UnityEngine;

[System.Serializable]
public class controletest : MonoBehaviour {
    public bool butomm_a;
    public bool butomm_d;
    public bool butomm_w;
    public bool butomm_p;
    public bool butomm_o;
    public bool butomm_i;
    public virtual void Start () {
}
public virtual void Update () {

butomm_a = Input.GetKey("a");
butomm_d = Input.GetKey("d");
butomm_w = Input.GetKeyDown("w");
butomm_p = Input.GetKey("p");
butomm_o = Input.GetKey("o");
butomm_i = Input.GetKey("i");
}
}
