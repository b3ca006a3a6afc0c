/*
 * Moves the character left or right from on-screen buttons and keyboard keys. It speeds up while
 * either direction is held. When none is held, it stops the footstep sound and the walk animation.
 * Each Update first refreshes the wall flags through paredere, then reads input and updates the
 * speed, and then applies velocity or flips facing. Facing is kept in localScale.x, which must be
 * exactly 1 or -1 for the movement tests to match.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class moverlateral : MonoBehaviour
{
	/// <summary>
	/// Hits of 1-unit side rays from the four foot transforms. Names ending in f are cast along
	/// each foot's right axis, and those ending in t along its opposite.
	/// </summary>
	public RaycastHit2D raio1f;
	public RaycastHit2D raio1t;
	public RaycastHit2D raio2f;
	public RaycastHit2D raio2t;
	public RaycastHit2D raio3f;
	public RaycastHit2D raio3t;
	public RaycastHit2D raio4f;
	public RaycastHit2D raio4t;
	public Rigidbody2D tomate;
	public Animator Animador;
	public RaycastHit2D colisao;
	public AudioSource Spassos;
	public GameObject tomateninja;
	public float tempo;
	public float deley;
	public Transform pes;
	public Transform pes2;
	public Transform pes3;
	public Transform pes4;
	public GameObject[] touchob;
	public bool[] touch;
	public GameObject[] teclaob;
	public bool[] tecla;
	public bool parafrent;
	public bool paratras;
	public bool parado;
	public bool colisaotest;
	public bool dor;
	public bool correndo;
	public float iresquerda;
	public float irdireita;
	public float velo;

	// Use this for initialization
	public virtual void Start ()
	{
		velo = 1;
		Animador.SetBool("no chao",true);
		Animador.SetBool("andar",false);
		Animador.SetBool("dor",false);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		touch[0] = GameObject.FindWithTag("besquerda");
		touch[1] = GameObject.FindWithTag("bdireita");
		// The clamp runs before this frame's gain, so the applied speed can exceed 9 by one
		// frame's increment. At 60 fps velo grows by about 0.25 per frame and climbs from 1 to 9
		// in roughly half a second.
		velo = Mathf.Clamp(velo,1,9);
		touch[0] = touchob[0].GetComponent<button>().presionadomov;
		touch[1] = touchob[1].GetComponent<button>().presionadomov;
		tecla[0] = teclaob[0].GetComponent<controletest>().butomm_a;
		tecla[1] = teclaob[1].GetComponent<controletest>().butomm_d;
		paredere();		
		if(touch[0]==true||tecla[0]==true||touch[1]==true||tecla[1]==true)		{
			// correndo is still false only on the first held frame, so the footstep clip starts
			// once rather than restarting every frame.
			if(correndo==false)		{
				Spassos.Play();
			}
			velo+=(Time.deltaTime*15);		
			Animador.SetBool("andar",true);		
			correndo = true;
		}
		else		{
			Spassos.Stop();
			Animador.SetBool("andar",false);		
			correndo = false;	
			velo = 1;	
		}
		
		// Reversing takes two frames. Holding left while facing right (x == 1) fails this test,
		// the next statement flips the scale, and the velocity applies from the following frame. A
		// hit behind (paratras) blocks both the push and the flip.
		if(touch[0]==true&&correndo==true&&paratras==false)		if(transform.localScale.x==-1&&parado==false)		{
			tomate.velocity = new Vector2(-velo,tomate.velocity.y);					
		}
		if(touch[0]==true&&correndo==true&&paratras==false)		if(transform.localScale.x==1&&parado==false)		{
			transform.localScale = new Vector3(-1,transform.localScale.y,transform.localScale.z);			
		}
		
		if(touch[1]==true&&correndo==true&&parafrent==false)		if(transform.localScale.x==1&&parado==false)		{
			tomate.velocity = new Vector2(velo,tomate.velocity.y);					
		}
		if(touch[1]==true&&correndo==true&&parafrent==false)		if(transform.localScale.x==-1&&parado==false)		{
			transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);			
		}
		
		if(tecla[0]==true&&correndo==true&&paratras==false)		if(transform.localScale.x==-1&&parado==false)		{
			tomate.velocity = new Vector2(-velo,tomate.velocity.y);					
		}
		if(tecla[0]==true&&correndo==true&&paratras==false)		if(transform.localScale.x==1&&parado==false)		{
			transform.localScale = new Vector3(-1,transform.localScale.y,transform.localScale.z);			
		}
		
		if(tecla[1]==true&&correndo==true&&parafrent==false)		if(transform.localScale.x==1&&parado==false)		{
			tomate.velocity = new Vector2(velo,tomate.velocity.y);					
		}
		if(tecla[1]==true&&correndo==true&&parafrent==false)		if(transform.localScale.x==-1&&parado==false)		{
			transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);			
		}
		
	}
	
	/// <summary>
	/// Refreshes the wall flags: any forward hit blocks +x movement and any backward hit blocks -x
	/// movement. transform.right ignores the negative scale used for facing, so these rays stay on
	/// fixed world sides whichever way the character faces.
	/// </summary>
	public virtual void paredere ()
	{
		raio1f = Physics2D.Raycast(pes.position,pes.right,1);
		raio1t = Physics2D.Raycast(pes.position,-pes.right,1);
		raio2f = Physics2D.Raycast(pes2.position,pes2.right,1);
		raio2t = Physics2D.Raycast(pes2.position,-pes2.right,1);
		raio3f = Physics2D.Raycast(pes3.position,pes3.right,1);
		raio3t = Physics2D.Raycast(pes3.position,-pes3.right,1);
		raio4f = Physics2D.Raycast(pes4.position,pes4.right,1);
		raio4t = Physics2D.Raycast(pes4.position,-pes4.right,1);
		
		if(raio1f||raio2f||raio3f||raio4f==true)		{
			parafrent = true;
		}		else		{
			parafrent = false;
		}
		if(raio1t||raio2t||raio3t||raio4t==true)		{
			paratras = true;
		}		else		{
			paratras = false;
		}

		Debug.DrawRay(pes.position,Vector3.right,Color.blue);
		Debug.DrawRay(pes2.position,Vector3.right,Color.blue);
		Debug.DrawRay(pes.position,-Vector3.right,Color.blue);
		Debug.DrawRay(pes4.position,Vector3.right,Color.blue);
	}
}
