using UnityEngine;

public class reposicionarcubo : MonoBehaviour
{
    public float sumir;
    public Vector3 aparecer;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // At or below sumir the cube returns to aparecer, and the z component of its rotation
        // quaternion is zeroed.
        if (transform.position.y <= sumir)
        {
            transform.position = aparecer;
            var move = transform.rotation;
            move.z = 0;
            transform.rotation = move;
        }
    }
}
