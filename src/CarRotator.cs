/*
 * Turns the object about its Y axis by horizontal drags of finger 0 or the left mouse button,
 * adding a constant 0.15-degree turn each frame; without movement the last turn fades out.
 */
using UnityEngine;

public class CarRotator : MonoBehaviour {

	private float oldInputPosition;
	private float newInputPosition;
	private float diffPosition;

	private float speedRotation = 2f;
	private float sensitivity = 0.9f;

	void Update(){
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began && touch.fingerId == 0) {
					oldInputPosition = touch.position.x;
				}
				if ((touch.phase == TouchPhase.Moved
				     || touch.phase == TouchPhase.Stationary)
				    && touch.fingerId == 0) {
					newInputPosition = touch.position.x;
				}
				if (touch.phase == TouchPhase.Ended && touch.fingerId == 0) {					
					oldInputPosition = newInputPosition;
				}
			}
		}

		if (Input.GetMouseButtonDown (0)) {
			oldInputPosition = Input.mousePosition.x;
		}
		if (Input.GetMouseButton (0)) {
			newInputPosition = Input.mousePosition.x;
		}
		if (Input.GetMouseButtonUp (0)) {
			oldInputPosition = newInputPosition;
		}



		if (oldInputPosition != newInputPosition) {
			// A 10-pixel drag right in one frame gives 10 / 2 = 5, so the object turns -4.85
			// degrees.
			diffPosition = (newInputPosition - oldInputPosition) / speedRotation;
		} else {
			// Multiplying by 0.9 each frame lets the spin coast toward the constant 0.15 turn.
			diffPosition = diffPosition * sensitivity;
		}
		transform.Rotate (0, -diffPosition + 0.15f, 0);
		// This makes the next difference count only movement since this frame.
		oldInputPosition = newInputPosition;
	}
}
