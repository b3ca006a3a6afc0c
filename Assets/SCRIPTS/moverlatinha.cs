/*
 * Slides this object along its local x by velo each frame while tomate is closer than distan.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class moverlatinha : MonoBehaviour
{
	public float tempo;
	public float distancia;
	public Transform tomate;
	public float velo;
	public int distan;
	
	

	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		distancia = Vector3.Distance(tomate.position,transform.position);
		tempo+=Time.deltaTime;
		// tempo is never reset, so after the first 0.1 s only the distance gates the move. The
		// step is per frame, not scaled by deltaTime.
		if(tempo>0.1f)		if(distancia<distan)		{	
			var x = transform.localPosition.x+velo;
			transform.localPosition = new Vector3(x,transform.localPosition.y,transform.localPosition.z);

		}
	}
}
