using UnityEngine;

public class posigalinha : MonoBehaviour
{
    public int distancia;
    public Transform alvo;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {     
        // The cast truncates the distance. For example, 2.9 becomes 2.
        distancia = (int)Vector3.Distance(transform.position, alvo.position);

        // Each frame x closes a 3·deltaTime share of the gap to alvo. At 60 fps that is 5%.
        var novoX = Mathf.Lerp(transform.position.x, alvo.position.x, Time.deltaTime * 3);
        var movimenta = transform.position;

        movimenta.x = novoX;
        transform.position = movimenta;
    }

}
