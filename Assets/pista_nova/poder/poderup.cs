/*
 * Spends seeds on powers. Update reads contador from the bancodedados-tagged object and shows
 * paineldeescolha once it reaches 50. Each of vermelho, azul and amarelo adds one to its savegame
 * count and to the matching GameOverHandler count, takes 50 from contador, hides the panel and
 * plays sond.
 */
using UnityEngine;
using UnityEngine.UI;

public class poderup : MonoBehaviour
{
    // Use this for initialization
    public int sementes;
    public GameObject menusemente;
    public GameObject paineldeescolha;
    public GameObject morrer;
    public AudioSource sond;
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        menusemente = GameObject.FindWithTag("bancodedados");
      sementes = menusemente.GetComponent<bancodedados>().contador;

        // The panel is turned back on every frame while the count is 50 or more, so 120 seeds
        // leave 70 after one pick and the panel returns the next frame.
        if (sementes >= 50)
        {
            paineldeescolha.SetActive(true);
        }
     }
    /// <summary>
    /// These methods use the menusemente that Update finds and do not check contador, so only the
    /// panel being shown keeps them from running below 50.
    /// </summary>
    public void vermelho()
    {
        menusemente.GetComponent<savegame>().dvermelho = menusemente.GetComponent<savegame>().dvermelho + 1;
        morrer.GetComponent<GameOverHandler>().sverm = morrer.GetComponent<GameOverHandler>().sverm + 1;
        menusemente.GetComponent<bancodedados>().contador = menusemente.GetComponent<bancodedados>().contador - 50;
        paineldeescolha.SetActive(false);
        sond.Play();
     
    }
    public void azul()
    {
        menusemente.GetComponent<savegame>().dazul = menusemente.GetComponent<savegame>().dazul + 1;
        morrer.GetComponent<GameOverHandler>().sazul = morrer.GetComponent<GameOverHandler>().sazul + 1;
        menusemente.GetComponent<bancodedados>().contador = menusemente.GetComponent<bancodedados>().contador - 50;
        paineldeescolha.SetActive(false);
        sond.Play();
        
    }
    public void amarelo()
    {
        menusemente.GetComponent<savegame>().damarelo = menusemente.GetComponent<savegame>().damarelo + 1;
        morrer.GetComponent<GameOverHandler>().samar = morrer.GetComponent<GameOverHandler>().samar + 1;
        menusemente.GetComponent<bancodedados>().contador = menusemente.GetComponent<bancodedados>().contador - 50;
        paineldeescolha.SetActive(false);
        sond.Play();
    }
}
