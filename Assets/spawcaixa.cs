/*
 * Spawns caixa at spawn every tempspawn seconds. In random mode, each spawn picks num from 1 to 5,
 * since Random.Range with ints excludes the top value. num then sets the next interval to 2, 2,
 * 2.5, 2.7 or 3 s.
 */
using UnityEngine;

[System.Serializable]
public class spawcaixa : MonoBehaviour {

	public GameObject caixa;
	public Transform spawn;
	
	public float tempo;
	public float tempo2;
	public float tempspawn;
	
	public bool aleatorio;
	
	public int num;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		tempo = tempo + Time.deltaTime;
		tempo2 = tempo2 + Time.deltaTime;
		if (tempo >= tempspawn && aleatorio == false)
		{
			Instantiate 	(caixa , spawn.position , spawn.rotation);
			tempo = 0;
		}
		if (tempo >= tempspawn && aleatorio == true)
		{
			Instantiate 	(caixa , spawn.position , spawn.rotation);
			num = 	Random.Range (1 , 6);
			tempo = 0;
		}
		// num starts at 0, so the Inspector value of tempspawn applies until the first random
		// spawn.
		if (num == 1)
			tempspawn = 2;
		if (num == 2)
			tempspawn = 2;
		if (num == 3)
			tempspawn = 2.5f;
		if (num == 4)
			tempspawn = 2.7f;
		if (num == 5)
			tempspawn = 3;
		
	}
}
