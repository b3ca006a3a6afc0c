/*
 * Spins at 250 degrees a second about local z. On one shared timer it moves 15 units a second out
 * and back, along local y when sobdesse is set and along local x when vaivolta is set. It moves
 * outward while tempo is up to voltar and back from voltar to EndTime, and then tempo restarts.
 */
using UnityEngine;

public class movimentoserra : MonoBehaviour
{
    public bool sobdesse = false;
    public bool vaivolta = false;
    public float tempo;
    public int voltar;
    public int EndTime;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, 0, 250 * Time.deltaTime, Space.Self);
        tempo += Time.deltaTime;
        if (sobdesse == true)
        {
            // With voltar 2 and EndTime 4, it travels 30 units out over 2 s and 30 units back over
            // the next 2 s.
            if (tempo <= voltar && tempo >= 0)
            {
                var insere = transform.localPosition;
                insere.y = transform.localPosition.y + 15 * Time.deltaTime;
                transform.localPosition = insere;
            }

            // At tempo exactly voltar, both steps run in the same frame and cancel out.
            if (tempo >= voltar && tempo <= EndTime)
            {
                var insere = transform.localPosition;
                insere.y = transform.localPosition.y - 15 * Time.deltaTime;
                transform.localPosition = insere;
            }

            if (tempo >= EndTime)
            {
                tempo = 0;
            }
        }
        if (vaivolta == true)
        {
            if (tempo <= voltar && tempo >= 0)
            {
                var insere = transform.localPosition;
                insere.x = transform.localPosition.x + 15 * Time.deltaTime;
                transform.localPosition = insere;
            }

            if (tempo >= voltar && tempo <= EndTime)
            {
                var insere = transform.localPosition;
                insere.x = transform.localPosition.x - 15 * Time.deltaTime;
                transform.localPosition = insere;
            }

            if (tempo >= EndTime)
            {
                tempo = 0;
            }
        }
    }
}
