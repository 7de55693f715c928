/*
 * On each physics step the input fields become wheel forces: motor and brake torque go to every
 * wheel, and the steering angle only to steerWheels.
 */
using UnityEngine;

public class ControllerBase : MonoBehaviour {
	
	public float steerInput;
	public float accelBrakeInput;
	public float brakeInput;
	
	public WheelCollider[] wheels;
	public WheelCollider[] steerWheels;
	
	public float maxMotorTorque = 300f;
	public float maxBrakeTorque = 500f;
	public float maxSteerAngle = 30f;
	
	void FixedUpdate() {
		ControlUpdate();
	}
	
	protected virtual void ControlUpdate() {
		foreach (WheelCollider wheel in wheels) {
			// An input of 0.5 gives 150 of the default 300 torque, and a negative input gives
			// negative torque.
			wheel.motorTorque = accelBrakeInput * maxMotorTorque;
			wheel.brakeTorque = brakeInput * maxBrakeTorque;
		}
		foreach (WheelCollider wheel in steerWheels) {
			wheel.steerAngle = steerInput * maxSteerAngle;
		}
	}
}
