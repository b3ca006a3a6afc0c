using UnityEngine;

public class UpwardLauncher : MonoBehaviour
{
    public float tempo;
    public Rigidbody2D Body;
    public int ligar;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        tempo += Time.deltaTime;
        // Every ligar seconds, Body gets a 7000 push along this object's up axis.
        if (tempo >= ligar)
        {
            Body.AddForce(transform.up * 7000);
            tempo = 0;
        }
    }
}
