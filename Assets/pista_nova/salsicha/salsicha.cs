/*
 * Patrolling enemy on a 5 s cycle: while andando and andando2 hold, it walks left 0.02 per frame
 * facing scale x -1 for the first 2.5 s, then walks right facing 1. When espada comes within
 * alcance of the Player-tagged object, it starts an attack, stops walking and takes forca from
 * pvida once. carregarataque then times the attack and ends it after 1 s.
 */
using UnityEngine;

public class salsicha : MonoBehaviour
{
    public Animator animador;
    public Animator animador2;
    public float distancia;
    public GameObject alvo;
    public GameObject tomate;
    public Transform Body;
    public GameObject GameController;
    public bool atacando;
    public float tempo;
    public int velociadeataque;
    public bool andando;
    public bool andando2;
    public Transform espada;
    public float carregarataque;
    public float alcance;
    public int forca;
    // Use this for initialization
    void Start()
    {
        andando2 = true;
        andando = true;
    }

    // Update is called once per frame
    void Update()
    {
        // forca is an int, so any value of 0 or below becomes 1; an alcance at or below 0 also
        // becomes 1.
        if (forca <= 0.8f)
        {
            forca = 1;
        }

        if (alcance <= 0)
        {
            alcance = 1;
        }
        alvo = GameObject.FindWithTag("Player");
        tomate = GameObject.FindWithTag("Player");
        GameController = GameObject.FindWithTag("GameController");
        animador2 = tomate.GetComponent<Animator>();
        distancia = Vector3.Distance(espada.position, alvo.transform.position);
            
        tempo += Time.deltaTime;

        // The attack ends here, before the start check, so a player still in range is hit again in
        // the same frame, which gives about one hit per second of contact.
        if (carregarataque >= 1)
        {
            carregarataque = 0;
            atacando = false;
            andando = true;
            animador.SetBool("atacar", false);
        }

        if(atacando == true)
        {
            carregarataque += Time.deltaTime; 
        }

        if (distancia <= alcance && carregarataque <= 0.01f && andando2 == true && atacando == false)
        {
            animador.SetBool("atacar", true);
            atacando = true;
            andando = false;

            if (Body.localScale.x >= 0)
            {
                GameController.GetComponent<controledevida>().pvida = GameController.GetComponent<controledevida>().pvida - forca;

                alvo.GetComponent<movertomate>().dor = true;
            }

            if (Body.localScale.x <= 0)
            {
                GameController.GetComponent<controledevida>().pvida = GameController.GetComponent<controledevida>().pvida - forca;

                alvo.GetComponent<movertomate>().dor = true;
            }
        }

        if (tempo >= 5)
        {
            tempo = 0;
        }
        // andando stays false for the whole attack while tempo keeps running, so the patrol picks
        // up wherever the cycle has reached.
        if (tempo < 2.5f && andando == true && andando2 == true)
        {
            transform.Translate(-0.02f, 0, 0);
            var escala = transform.localScale;
            escala.x = -1;
            transform.localScale = escala;
        }

        if (tempo > 2.5f && andando == true && andando2 == true)
        {
            transform.Translate(0.02f, 0, 0);
            var escala = transform.localScale;
            escala.x = 1;
            transform.localScale = escala;
        }
    }
}
