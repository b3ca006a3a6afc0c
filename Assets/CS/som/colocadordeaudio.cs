/*
 * When a colliding object tagged semente or sverde stops touching this one, plays son1 or son2 for
 * that tag.
 */
using UnityEngine;

[System.Serializable]
public class colocadordeaudio : MonoBehaviour {
    public AudioSource son1;
    public AudioSource son2;
    public virtual void Start () {
}
public virtual void Update () {
}
public virtual void OnCollisionExit2D(Collision2D collision) {
if (collision.gameObject.tag == "semente")
{
son1.Play();
}
if (collision.gameObject.tag == "sverde")
{
son2.Play();
}
}
}
