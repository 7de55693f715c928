using UnityEngine;

public class SteeringWheelScript : MonoBehaviour {
	
	public float maxAngle = 180f;
	/// <summary>
	/// Degrees the wheel turns for each pixel dragged sideways.
	/// </summary>
	public float sensitivity = 1f;
	/// <summary>
	/// Degrees a second the released wheel turns back toward the centre.
	/// </summary>
	public float returnSpeed = 360f;
	
	private bool isPressed;
	private float angle;
	
	public float Steer {
		get { return angle / maxAngle; }
	}
	
	void OnPress(bool isDown) {
		isPressed = isDown;
	}
	
	void OnDrag(Vector2 delta) {
		angle = Mathf.Clamp(angle + delta.x * sensitivity, -maxAngle, maxAngle);
	}
	
	void Update() {
		if (!isPressed) {
			angle = Mathf.MoveTowards(angle, 0f, returnSpeed * Time.deltaTime);
		}
		transform.localRotation = Quaternion.Euler(0f, 0f, -angle);
	}
}
