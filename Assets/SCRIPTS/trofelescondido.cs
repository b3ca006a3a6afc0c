/*
 * When a collider tagged "Player" enters this object's 2D trigger, the next Update plays the
 * AudioSource on the object tagged "sondecura" and sets dvermelho, dazul and damarelo on the
 * savegame component of the "bancodedados" object to 9.
 */
using UnityEngine;

[System.Serializable]
public class trofelescondido : MonoBehaviour
{
    public bool colidiu;
    public GameObject cdano;
    public GameObject sond2;

    public virtual void Start()
    {
        cdano = GameObject.FindWithTag("bancodedados");
        sond2 = GameObject.FindWithTag("sondecura");
    }

    public virtual void Update()
    {
        if (colidiu == true)
        {
            sond2.GetComponent<AudioSource>().Play();
            ((savegame)cdano.GetComponent("savegame")).dvermelho = 9;
            ((savegame)cdano.GetComponent("savegame")).dazul = 9;
            ((savegame)cdano.GetComponent("savegame")).damarelo = 9;
            // Clearing the flag makes the sound and the value changes happen once per entry, not
            // every frame.
            colidiu = false;
        }
    }

    public virtual void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
            colidiu = true;
        else
            colidiu = false;
    }
}
