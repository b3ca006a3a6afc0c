/*
 * Frees a captive once and can advance saved progress. When the assigned tomate attacks within 3
 * units of alvo, through held p, i or o or its movertomate attack flags, it sets two animator
 * bools, plays sond and sets passou on estagio's estagiocompleto.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class salvarbrocolis : MonoBehaviour
{

    public float distancia;
    public bool colidiu;
    public Transform alvo;
    public bool pprecionado;
    public bool iprecionado;
    public bool oprecionado;
    public Animator Animador;
    public bool libertada;
    public AudioSource sond;
    public int fasespassadas;
    public GameObject banco;
    public GameObject estagio;
    public bool p_touch;
    public bool i_touch;
    public bool o_touch;
    public GameObject tomate;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // faseatual is read every frame before the rescue check, so the value tested below is the
        // one current in the rescue frame.
        banco = GameObject.FindWithTag("bancodedados");
        fasespassadas = banco.GetComponent<savegame>().faseatual;
        distancia = Vector3.Distance(transform.position, alvo.position);
        pprecionado = Input.GetKey("p");
        iprecionado = Input.GetKey("i");
        oprecionado = Input.GetKey("o");
        // tomate is not looked up by tag here, so it must be assigned on the component.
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


        if (distancia <= 3 && colidiu == true && libertada == false)
        {
            Animador.SetBool("salvando broculis", true);
            Animador.SetBool("broculis livre", true);
            sond.Play();
            libertada = true;
            estagio.GetComponent<estagiocompleto>().passou = true;

            // Only a stored 5 advances, to 6; any other value, such as 4 or 7, is left as it is.
            if (fasespassadas == 5)
            {
                banco.GetComponent<savegame>().faseatual = 6;
            }
        }
    }
}
