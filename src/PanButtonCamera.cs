/*
 * Rotates the free camera rig by dragging on this widget and keeps it turning with decaying speed
 * after release.
 */
using UnityEngine;

public class PanButtonCamera : MonoBehaviour {
	public float sensitivity = 0.02f;
	public float speedDefault = 0.1f;
	[Range(0f, 1f)]
	public float speedDamp = 0.96f;
	public float speedMultiply = 0.03f;
	
	private bool isPresed = false;
	private UICamera.MouseOrTouch currentTouch;
	private Vector2 touchPosition;
	
	private float speedX = 0f;
	private float speedY = 0f;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnPress(bool isDown)
	{    
		// Records the touch and its start position on press, so FixedUpdate can measure movement
		// from there.
		isPresed = isDown;
	    if (isDown) {
			currentTouch = UICamera.currentTouch;
			touchPosition = currentTouch.pos;
	    }
	}
	
	void FixedUpdate() {
		// Damping applies every step, so with 0.96 the speed falls to about 0.66 of its value
		// after ten steps.
		speedX *= speedDamp;
		speedY *= speedDamp;
		if (isPresed) {
			CameraManager.Instance.freeRig.HandleRotationMovement(sensitivity * (currentTouch.pos.x - touchPosition.x), 
				                                              sensitivity * (currentTouch.pos.y - touchPosition.y));
			
			// Drag movement builds up speed while the finger is down; after release that speed
			// times speedMultiply keeps the rotation going.
			speedX += (currentTouch.pos.x - touchPosition.x);
			speedY += (currentTouch.pos.y - touchPosition.y);
			
			// Resetting the reference point makes each step use only the movement since the
			// previous step.
			touchPosition = currentTouch.pos;
			
		} else {
			CameraManager.Instance.freeRig.HandleRotationMovement(sensitivity * speedX * speedMultiply, sensitivity * speedY * speedMultiply);
		}
	}
}
