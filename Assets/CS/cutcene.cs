/*
 * Plays the intro on one timer, tempo. The background, the hand and the grab animation run first,
 * the camera pans from 7 s, and the hologram texts swap at fixed times. The already-loading
 * "selecionar fase" scene is activated at 28 s. Setting cenafinal switches to the ending, which
 * uses its own timer tempo2: jogar appears at 10 s and the scene activates at 13 s. pular
 * activates it at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class cutcene : MonoBehaviour {
    public GameObject fundo;
    public GameObject mao;
    public Animator pegar;
    public float tempo;
    public float tempo2;
    public GameObject cena1;
    public GameObject cena2;
    public GameObject cena3;
    public GameObject came;
    public GameObject carrinho;
    public bool cenafinal;
    public GameObject fundo2;
    public GameObject jogar;
    public GameObject[] texto;
    public AsyncOperation fases;
    public GameObject botao;
    public virtual void Start () {

fases = SceneManager.LoadSceneAsync("selecionar fase");
                // The load keeps running in the background, but the switch waits until a timer or
                // pular sets this flag to true.
                fases.allowSceneActivation = false;
}
public virtual void Update () {

//abertura
tempo += Time.deltaTime;
if (tempo <= 7){fundo.transform.Translate(0, 1 * Time.deltaTime, 0);}
if (tempo <= 4){mao.transform.Translate(0, -1 * Time.deltaTime, -6 * Time.deltaTime);}
if (tempo >= 5 && tempo <= 6){
pegar.SetBool("pegar", true);
mao.transform.Translate(0, 3 * Time.deltaTime, 6 * Time.deltaTime);}
if (tempo >= 7){
cena1.SetActive(false);
came.transform.Translate(1 * Time.deltaTime, 0, -1 * Time.deltaTime);}
if (tempo >= 28 ){tempo = 0; fases.allowSceneActivation = true;}

//cena final
if (cenafinal == true){
    cena3.SetActive(true);
    tempo2 += Time.deltaTime;
// Zeroing tempo every frame during the ending freezes the intro timeline and keeps the 28-second
// switch above from firing.
tempo = 0;
texto[0].SetActive(false);
cena1.SetActive(false);
cena2.SetActive(false);
carrinho.transform.Translate(0, -1 * Time.deltaTime, 0);
fundo2.transform.Translate(0, 2 * Time.deltaTime, 0);
if (tempo2 >= 10){jogar.SetActive(true);}
}

if (tempo2 >= 13){ tempo2 = 0; fases.allowSceneActivation = true;}
//texto dos hologramas
if (tempo > 0.5f && cenafinal == false){texto[0].SetActive(true);}
// All earlier thresholds stay true, so every line up to the current time runs in order and each
// hides the text before it. At tempo 9, for example, the lines for 0.5, 4, 6 and 8 run, which
// leaves only texto[3] active. texto needs at least 8 elements.
if (tempo > 4 && cenafinal == false){texto[0].SetActive(false); texto[1].SetActive(true);}
if (tempo > 6 && cenafinal == false){texto[1].SetActive(false); texto[2].SetActive(true);}
if (tempo > 8 && cenafinal == false){texto[2].SetActive(false); texto[3].SetActive(true);}
if (tempo > 11 && cenafinal == false){texto[3].SetActive(false); texto[4].SetActive(true);}
if (tempo > 14 && cenafinal == false){texto[4].SetActive(false); texto[5].SetActive(true);}
if (tempo > 17 && cenafinal == false){texto[5].SetActive(false); texto[6].SetActive(true);}
if (tempo > 20 && cenafinal == false){texto[6].SetActive(false); texto[7].SetActive(true);}
if (tempo > 22 && cenafinal == false){texto[7].SetActive(false);}
}
/// <summary>
/// Lets the scene activate as soon as loading finishes and hides the skip button.
/// </summary>
public virtual void pular (){
fases.allowSceneActivation = true;
botao.SetActive(false);
}
}
