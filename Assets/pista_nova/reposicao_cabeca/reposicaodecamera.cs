using UnityEngine;

public class reposicaodecamera : MonoBehaviour
{
    public Transform alvo;
    public float distancia;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Once alvo reaches or passes this object's x, it is held at y 50 every frame.
        if (alvo.position.x >= transform.position.x)
        {
            var move = alvo.position;
            move.y = 50;
            alvo.position = move;
        }
      
    }
}
