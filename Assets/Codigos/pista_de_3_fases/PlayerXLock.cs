/*
 * Pins the player's x to fixo while it stays in contact and leaves y and z alone. Start caches the
 * Player-tagged object's transform, so that object must exist when this component starts.
 */
using UnityEngine;

public class PlayerXLock : MonoBehaviour
{
    public Transform posicaoplat;
    public Transform tomate;
    public GameObject tomateob;
    public float fixo;
    public GameObject box;
    public void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            var plataforma = tomate.position;
            plataforma.x = fixo;
            tomate.position = plataforma;
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        tomateob = GameObject.FindWithTag("Player");
        tomate = tomateob.transform;
    }
}
