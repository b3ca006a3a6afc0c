/*
 * Points this object at one of four levers each frame, chosen by qualala on controle's
 * alavanccontrol. A value outside 0 to 3 leaves the last rotation in place.
 */
using UnityEngine;

[System.Serializable]
public class setaolhar : MonoBehaviour {

	public int quem;
	
	public Transform alavancas0;
	public Transform alavancas1;
	public Transform alavancas2;
	public Transform alavancas3;
	public GameObject controle;
	public GameObject seta;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		quem = controle.GetComponent<alavanccontrol>().qualala;
		
		if (quem == 0)
			transform.LookAt (alavancas0);
		if (quem == 1)
			transform.LookAt (alavancas1);
		if (quem == 2)
			transform.LookAt (alavancas2);
		if (quem == 3)
			transform.LookAt (alavancas3);
	}
}
