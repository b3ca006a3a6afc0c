using UnityEngine.EventSystems;

public partial class button : IPointerDownHandler, IPointerUpHandler
{
	private bool pressing;

	/// <summary>
	/// presionadomov stays true for as long as the pointer is down, unlike the one-frame
	/// presionadot.
	/// </summary>
	public bool presionadomov;

	public bool presionadot;

	private bool iniciar;

	private float tempodown;
}
