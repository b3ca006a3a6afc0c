/*
 * Turns pvida, which starts at 10, into a health bar. The x scale is pvida/10, and the local x
 * comes from a table of whole values, with -230 for 10 or for any value the table lacks. At zero
 * or below, the scale becomes 0 and GameOverHandler on the object tagged morte is told that life
 * has run out.
 */
using UnityEngine;

[System.Serializable]
public class controledevida : MonoBehaviour {
    public float pvida;
    public float posivida;
    public GameObject barradevida;
    public float vida;
    public int numerodafase;
    public GameObject morreu;
    public virtual void Start () {
    pvida = 10;
    posivida = 0.15f;
    morreu = GameObject.FindWithTag("morte");
}
public virtual void Update () {

vida = pvida / 10;
if (pvida <= 0){vida = 0;}

Vector3 escala = barradevida.transform.localScale;
escala.x = vida;
barradevida.transform.localScale = escala;
Vector3 posicao = barradevida.transform.localPosition;
posicao.x = posivida;
barradevida.transform.localPosition = posicao;

// The clamp and the position table run after the bar has already been set this frame. A pvida of
// 12, for example, shows a scale of 1.2 for one frame, and each position change appears one frame
// late. A fractional value such as 7.5 falls back to -230.
if (pvida >= 10){pvida = 10;}
posivida = -230;
if(pvida == 9){posivida = -240;}
if(pvida == 8){posivida = -250;}
if(pvida == 7){posivida = -265;}
if(pvida == 6){posivida = -280;}
if(pvida == 5){posivida = -300;}
if(pvida == 4){posivida = -310;}
if(pvida == 3){posivida = -320;}
if(pvida == 2){posivida = -345;}
if(pvida == 1){posivida = -360;}

if (pvida <= 0)
{
morreu.GetComponent<GameOverHandler>().zerarvida = true;
posivida = -1.05f;
}
}
}
