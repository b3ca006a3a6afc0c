using UnityEngine;

public class caixadeslis : MonoBehaviour {
	public Rigidbody2D caixa;
	public float destroi;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Removal is scheduled each frame. The box lives at most destroi seconds after its first
		// frame.
		Destroy(this.gameObject,destroi);
	
	}
	public void OnCollisionStay2D(Collision2D collision){
		if(collision.gameObject.tag=="caixadeslis"){
		// While touching a "caixadeslis" object, it is pushed left at 4 units per second. Vertical
		// speed is kept.
		caixa.velocity=new Vector2(-4,caixa.velocity.y);
		}
		

	}
}
