using UnityEngine;

public class ponta : MonoBehaviour
{
    public GameObject tomate;
    public GameObject GameController;
    public void OnCollisionEnter2D(Collision2D colisor)
    {
        if (colisor.gameObject.tag == ("Player"))
        {
            // Each new contact with the player takes 2 from pvida and sets dor. Staying in contact
            // does not repeat it.
            GameController.GetComponent<controledevida>().pvida = GameController.GetComponent<controledevida>().pvida - 2;
            tomate.GetComponent<movertomate>().dor = true;

        }
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GameController = GameObject.FindWithTag("GameController");
        tomate = GameObject.FindWithTag("Player");
    }
}
