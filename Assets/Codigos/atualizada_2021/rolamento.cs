/*
 * Turns roldana 5 degrees about z each time tempo passes 0.1 s, about 50 degrees a second. While a
 * Player-tagged object stays in contact, it sets the assigned tomate body's x velocity to -8 and
 * keeps its y velocity.
 */
using UnityEngine;

public class rolamento : MonoBehaviour
{    
    public float tempo;
    public Rigidbody2D tomate;
    public Transform roldana;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        tempo += Time.deltaTime;
        if (tempo > 0.1f)
        {
            tempo = 0;
            roldana.Rotate(0, 0, 5);
        }
    }
    public void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            var empurra = tomate.velocity;
            empurra.x = -8;
            tomate.velocity = empurra;
        }
    }
}
