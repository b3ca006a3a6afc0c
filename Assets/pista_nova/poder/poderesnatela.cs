/*
 * Every frame, copies three power counts into three UI Text labels; they come from the savegame on
 * the bancodedados-tagged object, which Start finds once.
 */
using UnityEngine;
using UnityEngine.UI;

public class poderesnatela : MonoBehaviour
{

    // Use this for initialization
    public int azul;
    public int amarelo;
    public int vermelho;
    public GameObject banco;
    public GameObject poazul;
    public GameObject poamarelo;
    public GameObject povermelho;
    void Start()
    {
        banco = GameObject.FindWithTag("bancodedados");
    }

    // Update is called once per frame
    void Update()
    {
        // The counts are re-read each frame, so the labels show changes made elsewhere, such as by
        // poderup, within one frame.
        azul = banco.GetComponent<savegame>().dazul;
        amarelo = banco.GetComponent<savegame>().damarelo;
        vermelho = banco.GetComponent<savegame>().dvermelho;
        poazul.GetComponent<Text>().text = "" + azul;
        poamarelo.GetComponent<Text>().text = "" + amarelo;
        povermelho.GetComponent<Text>().text = "" + vermelho;

    }
}
