/*
 * Holds whether the button is down, set on each press and release.
 */
using UnityEngine;

public class IsPressedButton : MonoBehaviour {
	
	public bool isPressed;
	
	void OnPress(bool isDown) {
		isPressed = isDown;
	}
}
