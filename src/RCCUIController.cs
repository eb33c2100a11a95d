using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class RCCUIController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	// Public output for inputs
	public float input;

	// Private variables
	private bool pressing;
	/// <summary>
	/// At 3, holding raises input from 0 to 1 in about a third of a second, and releasing lowers it
	/// back at the same rate.
	/// </summary>
	public float sensitivity = 3f;

	public void OnPointerDown(PointerEventData eventData) {
		pressing = true;
	}

	public void OnPointerUp(PointerEventData eventData) {
		pressing = false;
	}

	/// <summary>
	/// Input ramps instead of jumping, so a button acts like a pedal that eases in and out.
	/// </summary>
	void Update () {

		// Press = input
		if (pressing)
			input = input + Time.deltaTime * sensitivity;
		// Release = -input
		else
			input = input - Time.deltaTime * sensitivity;

		// Making sure that we stay inside boundaries.
		if (input < 0f)
			input = 0f;

		if (input > 1f)
			input = 1f;

	}

}
