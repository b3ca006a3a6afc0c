/*
 * Tracks this enemy's life. Each frame it reads colour damage values from the calculodedano
 * component on the object tagged bancodedados. When the object tagged espada is within
 * distanciapraatacar, a p, i or o key press, or a movertomate fire, water or lightning attack,
 * subtracts that colour's damage minus this enemy's defence. A hit plays the hurt animation,
 * cancels the attack animation and stops salsicha from walking. A 0.6 s cooldown ends the hurt
 * state. At 0 life the enemy shows a drop, plays a sound once and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class danonasalsicha : MonoBehaviour {
    public GameObject cdano;
    public GameObject salsichaO;
    public GameObject[] tresvidas;
    public GameObject espada;
    public GameObject tomate;
    public GameObject dropar;
    public AudioSource sond;
    public Animator Animador;
    public Animator Animador2;
    public float tempo;
    public float tempo2;
    public float tempo3;
    public bool tocou;
    public int vermelho;
    public int azul;
    public int damarelo;
    public int dvermelho;
    public int dazul;
    public int amarelo;
    public int dano;
    public float distancia;
    public float distanciapraatacar;
    public int vida;
    public int defver;
    public int defazul;
    public int defama;
    public float deley;
    public bool pprecionado;
    public bool iprecionado;
    public bool oprecionado;
    public bool p_touch;
    public bool i_touch;
    public bool o_touch;
    public bool atacando;
    public virtual void Start () {
tempo = 2;
cdano = GameObject.FindWithTag("bancodedados");
tomate = GameObject.FindWithTag("Player");
// Needs objects tagged bancodedados, Player and espada to exist when the scene starts, and the
// player needs an Animator.
espada = GameObject.FindWithTag("espada");
Animador2 = tomate.GetComponent<Animator>();
}
public virtual void Update () {

if (transform.localScale.x > 0){

DefinirEscalaX(tresvidas[0], 1);
DefinirEscalaX(tresvidas[1], 1);
DefinirEscalaX(tresvidas[2], 1);
}
else{
DefinirEscalaX(tresvidas[0], -1);
DefinirEscalaX(tresvidas[1], -1);
DefinirEscalaX(tresvidas[2], -1);
}

// vida is an int here, so each hit removes whole points. The third pip stays until the object is
// destroyed.
if(vida <= 2){tresvidas[0].SetActive(false);}
if(vida <= 1){tresvidas[1].SetActive(false);}

vermelho = cdano.GetComponent<calculodedano>().dvermelho;
azul = cdano.GetComponent<calculodedano>().dazul;
amarelo = cdano.GetComponent<calculodedano>().damarelo;

tempo += Time.deltaTime;
//atacar
pprecionado = Input.GetKeyDown("p");
iprecionado = Input.GetKeyDown("i");
oprecionado = Input.GetKeyDown("o");

p_touch = tomate.GetComponent<movertomate>().atacfogo; 
o_touch = tomate.GetComponent<movertomate>().atacraio;  
i_touch = tomate.GetComponent<movertomate>().atacagua; 
distancia = Vector3.Distance(transform.position, espada.transform.position);


//voltar a atacar
if (deley >= 0.6f){deley = 0; atacando = false;
salsichaO.GetComponent<salsicha>().andando2 = true;
Animador.SetBool("apanhar",false);
}
if (atacando == true){deley += Time.deltaTime;}

// calculos de danos

if (distancia <= distanciapraatacar && atacando == false && pprecionado == true) {
// Only the first matching block in a frame applies, because it sets atacando. With vida 3, azul 2
// and defazul 0, for example, a water hit leaves 1. A defence larger than the attack gives a
// negative result that raises vida, and the cap below limits it to 3.
dvermelho = vermelho - defver;
vida = vida - dvermelho;
dano = dvermelho;
Animador.SetBool("apanhar",true);
salsichaO.GetComponent<salsicha>().andando2 = false;
// Clearing atacar makes the hit interrupt the enemy's own attack animation.
Animador.SetBool("atacar", false);
tempo2 = 0;

atacando = true;}

if (distancia <= distanciapraatacar && atacando == false && iprecionado == true) {
dazul = azul - defazul;
vida = vida - dazul;
dano = dazul;
Animador.SetBool("apanhar",true);
salsichaO.GetComponent<salsicha>().andando2 = false;
Animador.SetBool("atacar", false);
tempo2 = 0;

atacando = true;}

if (distancia <= distanciapraatacar && atacando == false && oprecionado == true) {
damarelo = amarelo - defama;
vida = vida - damarelo;
dano = damarelo;
Animador.SetBool("apanhar", true);
salsichaO.GetComponent<salsicha>().andando2 = false;
Animador.SetBool("atacar", false);
tempo2 = 0;

atacando = true;}

// The touch inputs use the same colours as the keys: atacfogo uses red, atacagua uses blue and
// atacraio uses yellow.
if (distancia <= distanciapraatacar && atacando == false && p_touch == true) {
dvermelho = vermelho - defver;
vida = vida - dvermelho;
dano = dvermelho;
Animador.SetBool("apanhar",true);
salsichaO.GetComponent<salsicha>().andando2 = false;
Animador.SetBool("atacar", false);
tempo2 = 0;

atacando = true;}

if (distancia <= distanciapraatacar && atacando == false && i_touch == true) {
dazul = azul - defazul;
vida = vida - dazul;
dano = dazul;
Animador.SetBool("apanhar",true);
salsichaO.GetComponent<salsicha>().andando2 = false;
Animador.SetBool("atacar", false);
tempo2 = 0;

atacando = true;}

if (distancia <= distanciapraatacar && atacando == false && o_touch == true) {
damarelo = amarelo - defama;
vida = vida - damarelo;
dano = damarelo;
Animador.SetBool("apanhar", true);
salsichaO.GetComponent<salsicha>().andando2 = false;
Animador.SetBool("atacar", false);
tempo2 = 0;

atacando = true;}

if (tempo >= 1.1f){tempo = 0;}

//verificação do dano

if (vida > 3){vida = 3;} 
// This runs every frame while vida is zero or below, and tempo3 keeps growing until the destroy
// call.
if (vida <= 0){dropar.SetActive(true);
Animador.SetBool("morrer", true);
tempo3 += Time.deltaTime;
Animador2.SetBool("dor", false);
salsichaO.GetComponent<salsicha>().andando2 = false;
}

// At 0.5 s the object is destroyed, which ends the drop together with it.
if (tempo3 >= 0.5f){Destroy(gameObject);}
// The sound plays once, in the first frame where tempo3 falls between 0.01 and 0.1 s. If a single
// long frame carries tempo3 past 0.1, the sound does not play.
if (tempo3 >= 0.01f && tempo3 <= 0.1f && tocou == false){sond.Play(); tocou = true;}

}
/// <summary>
/// Replaces only the x scale, so y and z keep their values.
/// </summary>
private static void DefinirEscalaX(GameObject alvo, int x) {
Vector3 escala = alvo.transform.localScale;
escala.x = x;
alvo.transform.localScale = escala;
}
}
