/*
 * Frees a captive once when the Player-tagged object attacks within 2 units of alvo, by holding p,
 * i or o or through its movertomate atacfogo, atacraio and atacagua flags. It then sets two
 * animator bools, plays sond and sets passou on canopassar's fimdafase.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class salvarabacaxi : MonoBehaviour
{

    public GameObject tomate;
    public float distancia;
    public bool colidiu;
    public Transform alvo;
    public bool pprecionado;
    public bool iprecionado;
    public bool oprecionado;
    public Animator Animador;
    public GameObject canopassar;
    public bool libertada;
    public AudioSource sond;
    public bool p_touch;
    public bool i_touch;
    public bool o_touch;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        tomate = GameObject.FindWithTag("Player");
        distancia = Vector3.Distance(transform.position, alvo.position);
        // GetKey is true on every frame the key is held, so holding a key while walking in
        // triggers the rescue on arrival.
        pprecionado = Input.GetKey("p");
        iprecionado = Input.GetKey("i");
        oprecionado = Input.GetKey("o");
        p_touch = tomate.GetComponent<movertomate>().atacfogo;
        o_touch = tomate.GetComponent<movertomate>().atacraio;
        i_touch = tomate.GetComponent<movertomate>().atacagua;
        if (pprecionado == true || oprecionado == true || iprecionado == true || p_touch == true || o_touch == true || i_touch == true)
        {
            colidiu = true;
        }
        else
        {
            colidiu = false;
        }


        if (distancia <= 2 && colidiu == true && libertada == false)
        {
            Animador.SetBool("abacaxi libertando", true);
            Animador.SetBool("abacaxi livre", true);
            sond.Play();
            // libertada latches, so the animation, sound and passou happen only on the first
            // qualifying frame.
            libertada = true;
            canopassar.GetComponent<fimdafase>().passou = true;

        }
    }
}
