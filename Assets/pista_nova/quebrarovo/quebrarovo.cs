/*
 * Breaks an egg and topples a chicken, measuring each frame from Egg to the Player-tagged and
 * galinha-tagged objects. When the player attacks within 2 units, it plays the break animation,
 * reshapes this object, drops Egg to y -11.8 and stops the physics on ovos. Once the egg is
 * broken, a galinha within 3 units gets its Fallen and caida flags set, and this object is
 * destroyed 0.3 s later.
 */
using UnityEngine;

public class quebrarovo : MonoBehaviour
{
    public GameObject alvo;
    public GameObject tomate;
    public GameObject alvo2;
    public Transform Egg;
    public GameObject ovos;
    public float distancia;
    public float distancia2;
    public Animator animador;
    public Animator animadorgalinha;
    public bool pprecionado;
    public bool iprecionado;
    public bool oprecionado;
    public bool atacando;
    public bool quebrado;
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
        alvo = GameObject.FindWithTag("Player");
        tomate = GameObject.FindWithTag("Player");
        alvo2 = GameObject.FindWithTag("galinha");
        animadorgalinha = alvo2.GetComponent<Animator>();
        distancia = Vector3.Distance(Egg.position, alvo.transform.position);
        distancia2 = Vector3.Distance(Egg.position, alvo2.transform.position);
        // GetKeyDown is true only on the frame a key goes down, so a held key counts once, while
        // the movertomate flags count on every frame they are set.
        pprecionado = Input.GetKeyDown("p");
        iprecionado = Input.GetKeyDown("i");
        oprecionado = Input.GetKeyDown("o");
        p_touch = tomate.GetComponent<movertomate>().atacfogo;
        o_touch = tomate.GetComponent<movertomate>().atacraio;
        i_touch = tomate.GetComponent<movertomate>().atacagua;
        if (pprecionado == true || oprecionado == true || iprecionado == true || p_touch == true || o_touch == true || i_touch == true)
        {
            atacando = true;
        }
        else
        {
            atacando = false;
        }
        if (distancia <= 2f && atacando == true)
        {
            animador.SetBool("quebrar", true);
            quebrado = true;
            var tamanho = transform.localScale;
            tamanho.x = 1.4f;
            transform.localScale = tamanho;
            var rodar = transform.rotation;
            // rotation is a Quaternion, so this zeroes its z component, not an angle in degrees.
            rodar.z = 0;
            transform.rotation = rodar;

            var pos = Egg.position;
            pos.y = -11.8f;
            Egg.position = pos;
            var ovosfisica = ovos.GetComponent<Rigidbody2D>();
            ovosfisica.simulated = false;
        }
        // distancia2 was taken before the drop, so from the next frame on it is measured from
        // Egg's dropped position.
        if (distancia2 <= 3 && quebrado == true)
        {
            alvo2.GetComponent<galinha>().Fallen = true;
            alvo2.GetComponent<galinha2>().Fallen = true;
            alvo2.GetComponent<vidadagalinha>().caida = true;
            Destroy(this.gameObject, 0.3f);
        }
    }
}
