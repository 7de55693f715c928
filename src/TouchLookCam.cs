using UnityEngine;

// Add this script to an empty parent object of MainCamera, i.e. CameraRig
// CameraRig should be positioned at character's eye position or desired position.
// Works without a CharacterController too, just move the CameraRig object around.

[ExecuteInEditMode]

public class TouchLookCam : CustomCameraRig
{
	// These variables are for adjusting in the inspector.
	[SerializeField] float moveSpeed = 1f;  // How fast the rig will move to keep up with target's position.
	[Range(0f, 10f)] [SerializeField] float turnSpeed = 1.5f;   // How fast the rig will rotate from user input.
	[SerializeField] float turnSmoothing = .1f;     // How much smoothing to apply to the turn input, to reduce mouse-turn jerkiness
	[SerializeField] float tiltMax = 75f;   // The maximum value of the x axis rotation of the pivot.
	/// <summary>
	/// The clamp uses -tiltMin as its lower bound, so with the defaults tilt ranges from -45 to 75
	/// degrees.
	/// </summary>
	[SerializeField] float tiltMin = 45f;   // The minimum value of the x axis rotation of the pivot.

	// private variables
	private float lookAngle;    // The rig's y axis rotation.
	private float tiltAngle;    // The pivot's x axis rotation.

	private float smoothX = 0;
	private float smoothY = 0;
	private float smoothXvelocity = 0;
	private float smoothYvelocity = 0;

	protected override void Awake()
	{
		base.Awake ();	
	}

	protected override void Update()
	{
		base.Update ();
	}


	protected override void FollowTarget(float deltaTime)
	{
		// Lerping by deltaTime*moveSpeed gives exponential catch-up, and the rig never lands
		// exactly on the target.
		transform.position = Vector3.Lerp(transform.position, target.position, deltaTime*moveSpeed);
	}
	
	public void HandleRotationMovement(float x,float y)
	{ 	
		// Adjust the look angle by an amount proportional to the turn speed and horizontal input.

		if (turnSmoothing > 0)
		{
			// SmoothDamp eases toward the raw input over roughly turnSmoothing seconds, and the
			// velocity fields carry state between calls.
			smoothX = Mathf.SmoothDamp(smoothX, x, ref smoothXvelocity, turnSmoothing);
			smoothY = Mathf.SmoothDamp(smoothY, y, ref smoothYvelocity, turnSmoothing);
		}
		else
		{
			smoothX = x;
			smoothY = y;
		}
		// Input is applied per call with no deltaTime, so turn speed scales with how often this
		// method is called.
		lookAngle += smoothX * turnSpeed;

		// Rotate the rig (the root object) around Y axis only:
		transform.rotation = Quaternion.Euler(0f, lookAngle, 0f);// this is in addition to child's localRotation
		
		// and make sure the new value is within the tilt range
		// Tilt input around X is applied to the pivot (the child of this object)

			tiltAngle -= smoothY * turnSpeed;
			// Example: with tiltAngle 70 and a turn of 10, the result is clamped to 75.
			tiltAngle = Mathf.Clamp(tiltAngle, -tiltMin, tiltMax);
			
			pivot.localRotation = Quaternion.Euler(tiltAngle, 0f, 0f);

    }
}
