/*
 * Frees a captive once: each frame it checks whether the Player-tagged object is attacking, either
 * by holding p, i or o or through the atacfogo, atacraio and atacagua flags on its movertomate,
 * while espada is within 2 units of this object. On the first frame both hold, it sets two
 * animator bools, plays sond and adds one to salvos on the amigossalvos of the bancodedados-tagged
 * object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarrotRescue : MonoBehaviour
{

    public GameObject banco;
    public GameObject tomate;
    public AudioSource sond;
    public Animator Animador;
    public Transform espada;
    // Use this for initialization
    public float distancia;
    public bool colidiu;
    public bool pprecionado;
    public bool iprecionado;
    public bool oprecionado;
    /// <summary>
    /// Once true, this latch keeps the rescue branch from running again, so salvos rises by exactly
    /// one per instance.
    /// </summary>
    public bool libertada;
    public bool p_touch;
    public bool i_touch;
    public bool o_touch;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        tomate = GameObject.FindWithTag("Player");
        banco = GameObject.FindWithTag("bancodedados");
        distancia = Vector3.Distance(transform.position, espada.position);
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
            Animador.SetBool("salvar cenoura", true);
            Animador.SetBool("cenoura livre", true);
            sond.Play();
            libertada = true;
            banco.GetComponent<amigossalvos>().salvos++;
        }
    }
}
