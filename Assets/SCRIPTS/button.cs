/*
 * Turns a held pointer press into a one-frame presionadot pulse, repeated about every 0.2 seconds.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public partial class button : MonoBehaviour
{
	public void OnPointerDown(PointerEventData eventData)
	{
		this.pressing = true;
		this.presionadomov = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		this.pressing = false;
		this.presionadomov = false;
	}

	private void Update()
	{
		if (this.pressing && !this.iniciar)
		{
			this.presionadot = true;
			this.iniciar = true;
		}
		else
		{
			this.presionadot = false;
		}
		if (this.iniciar)
		{
			this.tempodown += Time.deltaTime;
		}
		// Resetting iniciar lets the next frame pulse again if the pointer is still pressed.
		if (this.tempodown >= 0.2)
		{
			this.tempodown = 0f;
			this.iniciar = false;
		}
	}
}
