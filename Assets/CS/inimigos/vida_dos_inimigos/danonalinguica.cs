/*
 * Tracks this enemy's life. Each frame it reads colour damage values from a calculodedano
 * component on the object tagged bancodedados. While espada is within 0.7, a p, i or o key press,
 * or a movertomate fire, water or lightning attack, subtracts that colour's damage minus this
 * enemy's defence. A hit plays the hurt animation and stops linguica from walking. atacando, timed
 * by deley, limits hits to one per 0.7 s. Life is capped at 3, and at 0 the enemy shows a drop,
 * dies and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class danonalinguica : MonoBehaviour {
    public GameObject dropar;
    public GameObject espada;
    public GameObject tomate;
    public GameObject linguicaO;
    public GameObject cdano;
    public Animator Animador;
    public Animator Animador2;
    public float tempo;
    public float tempo2;
    public float tempo3;
    public int vermelho;
    public int azul;
    public int amarelo;
    public int dvermelho;
    public int dazul;
    public int damarelo;
    public float distancia;
    public float deley;
    public float vida;
    public int defver;
    public int defazul;
    public int defama;
    public int dano;
    public GameObject[] tresvidas;
    public bool pprecionado;
    public bool iprecionado;
    public bool oprecionado;
    public bool p_touch;
    public bool i_touch;
    public bool o_touch;
    public bool atacando;
    public virtual void Start () {
tempo = 2;
// Expects objects tagged bancodedados and Player to exist, and the player to carry an Animator.
cdano = GameObject.FindWithTag("bancodedados");
tomate = GameObject.FindWithTag("Player");
Animador2 = tomate.GetComponent<Animator>();
}
public virtual void Update () {


distancia = Vector3.Distance(transform.position, espada.transform.position);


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

// vida is a float, so at 2.5, for example, no pip hides yet. The third pip is never hidden here
// and goes away only when the object is destroyed.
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

//volta a andar
if(pprecionado == false && iprecionado == false && oprecionado == false && 
p_touch == false &&  o_touch == false &&  i_touch == false ){
Animador.SetBool("apanhar", false);
tempo2 += Time.deltaTime;
}
if (tempo2 >= 0.5f){
linguicaO.GetComponent<linguica>().andando2 = true; tempo2 = 0;}

//voltar a atacar
if (deley >= 0.7f){deley = 0; atacando = false;}
if (atacando == true){deley += Time.deltaTime;}

//calculos danos
if (distancia <=0.7f && pprecionado == true && atacando == false) {
// The damage is the colour value minus the defence. With vermelho 2 and defver 1, vida falls from
// 3 to 2. If the defence is larger than the attack, the result is negative and vida rises, which
// the cap below limits to 3.
dvermelho = vermelho - defver;
vida = vida - dvermelho;
dano = dvermelho;
Animador.SetBool("apanhar",true);
linguicaO.GetComponent<linguica>().andando2 = false;
tempo2 = 0;

atacando = true;}

if (distancia <=0.7f && iprecionado == true && atacando == false) {
dazul = azul - defazul;
vida = vida - dazul;
dano = dazul;
Animador.SetBool("apanhar",true);
linguicaO.GetComponent<linguica>().andando2 = false; tempo2 = 0;
atacando = true;}

if (distancia <=0.7f && oprecionado == true && atacando == false) {
damarelo = amarelo - defama;
vida = vida - damarelo;
dano = damarelo;
Animador.SetBool("apanhar", true);
linguicaO.GetComponent<linguica>().andando2 = false; tempo2 = 0;
atacando = true;}

//touch-----------------------------------------------------------------------------

if (distancia <=0.7f && p_touch == true && atacando == false) {
// The touch inputs match the keys: atacfogo uses red, atacagua uses blue and atacraio uses yellow.
dvermelho = vermelho - defver;
vida = vida - dvermelho;
dano = dvermelho;
Animador.SetBool("apanhar",true);
linguicaO.GetComponent<linguica>().andando2 = false; tempo2 = 0;
atacando = true;}

if (distancia <=0.7f && i_touch == true && atacando == false) {
dazul = azul - defazul;
vida = vida - dazul;
dano = dazul;
Animador.SetBool("apanhar",true);
linguicaO.GetComponent<linguica>().andando2 = false; tempo2 = 0;
atacando = true;}

if (distancia <=0.7f && o_touch == true && atacando == false) {
damarelo = amarelo - defama;
vida = vida - damarelo;
dano = damarelo;
Animador.SetBool("apanhar", true);
linguicaO.GetComponent<linguica>().andando2 = false; tempo2 = 0;
atacando = true;}

if (tempo >= 1.1f){tempo = 0;}

if (vida >3){vida = 3;} 

// This runs on every frame while vida is zero or below. It keeps the drop visible, stops walking,
// clears the player's dor animation and advances tempo3. After one second the drop is hidden and
// this object is destroyed.
if (vida <= 0){
dropar.SetActive(true);
tempo3 += Time.deltaTime;
Animador2.SetBool("dor", false);
Animador.SetBool("morrer",true);
linguicaO.GetComponent<linguica>().andando2 = false;
}
if (tempo3 >= 1){dropar.SetActive(false);
Destroy(gameObject);}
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
