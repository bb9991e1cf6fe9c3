using UnityEngine;

// Sits on the game scene's MainCamera: while two or more fingers touch the screen a pinch is going
// on, and GameManager and Difference leave the taps alone.
public class PinchZoom : MonoBehaviour {

	public bool startedPinch;

	void Update () {
		startedPinch = Input.touchCount >= 2;
	}
}
