/*
 * Cycles a piston every 3 s: it enables PistonBody's Rigidbody2D, then 0.5 s later disables it and
 * snaps this object's local y to -3.5. A Player-tagged collision while tomate is at or below
 * pontobaixo takes 10 from pvida on the GameController's controledevida and sets dor on alvo's
 * movertomate.
 */
using UnityEngine;

public class pistao : MonoBehaviour
{
    public GameObject PistonBody;
    public float tempo;
    public float tempo2;
    public bool espera;
    public Transform pontobaixo;
    public Transform tomate;
    public bool embaixo;
    public GameObject hpcontro;
    public GameObject alvo;
    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player" && embaixo == true)
        {
            hpcontro.GetComponent<controledevida>().pvida = hpcontro.GetComponent<controledevida>().pvida - 10;
            alvo.GetComponent<movertomate>().dor = true;
        }
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        hpcontro = GameObject.FindWithTag("GameController");
        tempo += Time.deltaTime;
        // espera makes tempo2 count only during the 0.5 s after activation, while tempo keeps
        // running, so the whole cycle stays 3 s.
        if (espera == true)
        {
            tempo2+=Time.deltaTime;
        }
        if(tempo2 >= 0.5f)
        {
            PistonBody.GetComponent<Rigidbody2D>().simulated = false;
            tempo2 = 0;
            espera = false;
            var move = transform.localPosition;
            move.y = -3.5f;
            transform.localPosition = move;
        }
        if (tempo >= 3)
        {
            PistonBody.GetComponent<Rigidbody2D>().simulated = true;
            tempo = 0;
            espera = true;
        }
        // Example: with pontobaixo at y -4 and tomate at y -5, embaixo is true and a collision
        // does damage.
        if (pontobaixo.position.y >= tomate.position.y)
        {
            embaixo = true;
        }
        else
        {
            embaixo = false;
        }
    }
}
