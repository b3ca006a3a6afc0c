/*
 * Bobs the object: tempo wraps to 0 at maximo, and the object moves up velo1 per frame before
 * retorno and down after it, so maximo 4 and retorno 2 give 2 s rising and 2 s falling.
 */
using UnityEngine;

public class Bobber : MonoBehaviour
{
    public float tempo;
    public int maximo;
    public float retorno;
    public float velo1;
    public Transform espuma;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        tempo += Time.deltaTime;
        if (tempo >= maximo)
        {
            tempo = 0;
        }

        if (tempo < retorno)
        {
            transform.Translate(0, velo1, 0);
        }

        if (tempo > retorno)
        {
            transform.Translate(0, -velo1, 0);
        }
    }
}
