/*
 * Runs a step-by-step tutorial panel driven by a counter that contar advances by one per call.
 * Each frame, once the timer passes 0.1 s, it pauses the player's two movement components and
 * shows the panel. It then activates only the text whose step matches the counter. Steps 3, 5, 8
 * and 10 hide the panel and release the player, and step 6 reopens the panel.
 */
using UnityEngine;

[System.Serializable]
public class controlador : MonoBehaviour {
    public int contagem;
    public int ativar;
    public float tempo;
    public GameObject tomate;
    public GameObject painel;
    public GameObject texto1;
    public GameObject texto2;
    public GameObject texto3;
    public GameObject texto4;
    public GameObject texto5;
    public GameObject texto6;
    public virtual void Start () {
tomate = GameObject.FindWithTag("Player");
}
/// <summary>
/// Update reads the new value on the next frame and changes the texts and panel to match it.
/// </summary>
public virtual void contar () {
contagem += 1;
}
public virtual void Update () {
tempo += Time.deltaTime;
// tempo is never reset, so after 0.1 s this block runs every frame and pauses the player again
// each time. The release blocks for steps 3, 5, 8 and 10 come after it, so they win within the
// same frame. At step 4, for example, nothing releases the player, so the panel stays up and the
// player stays paused.
if (tempo > 0.1f)
{
tomate.GetComponent<movertomate>().parado = true;
tomate.GetComponent<moverlateral>().parado = true;
painel.SetActive(true);
}

if (contagem == 1){
texto1.SetActive(true);
}
else{
texto1.SetActive(false);}

if (contagem == 2){
texto2.SetActive(true);
}
else{
texto2.SetActive(false);}

if (contagem == 3 )
{
painel.SetActive(false);
tomate.GetComponent<movertomate>().parado = false;
tomate.GetComponent<moverlateral>().parado = false;
}

if (contagem == 4){
texto3.SetActive(true);
}
else{
texto3.SetActive(false);}

if (contagem == 5){
painel.SetActive(false);
tomate.GetComponent<movertomate>().parado = false;
tomate.GetComponent<moverlateral>().parado = false;
}

if (contagem == 6){
painel.SetActive(true);
texto4.SetActive(true);
}
else{
texto4.SetActive(false);}

if (contagem == 7){
texto5.SetActive(true);
}
else{
texto5.SetActive(false);}

if (contagem == 8){
painel.SetActive(false);
tomate.GetComponent<movertomate>().parado = false;
tomate.GetComponent<moverlateral>().parado = false;
}

if (contagem == 9){
texto6.SetActive(true);
}
else{
texto6.SetActive(false);}

if (contagem == 10){
painel.SetActive(false);
tomate.GetComponent<movertomate>().parado = false;
tomate.GetComponent<moverlateral>().parado = false;
}

}
}
