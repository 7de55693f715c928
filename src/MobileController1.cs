/*
 * Turns the touch controls into driving input each control update and then hands off to the base
 * controller's update.
 */
using UnityEngine;

public class MobileController1 : ControllerBase {
	public IsPressedButton accButton;
	public IsPressedButton brakeButton;
	
	public SteeringWheelScript wheelControllerScript;
	public ShiftStickButton shiftStick;
	
	void Start() {
		
	}
	
	protected override void ControlUpdate () {		
		steerInput = wheelControllerScript.Steer;
		// The shift stick chooses the sign: pressing the accelerator gives 1 forward or -1 in
		// reverse, and releasing it gives 0.
		accelBrakeInput = (shiftStick.value ? 1.0f : -1.0f) * (accButton.isPressed ? 1 : 0);
		brakeInput = brakeButton.isPressed ? 1 : 0;
				
		base.ControlUpdate ();
	}
}
