using UnityEngine;

[System.Serializable]
public class tamanho : MonoBehaviour {

	public Transform chao;
	
	public GameObject camada;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The sorting order is only raised, never set back when z goes up again.
		if (transform.position.z <= chao.position.z)
			camada.GetComponent<SpriteRenderer>().sortingOrder =10;
	}
}
