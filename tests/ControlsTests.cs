using UnityEngine;
using Xunit;

public class ControlsTests : World
{
	[Fact]
	public void gasBrakeGearAndWheelReachTheCarsWheels()
	{
		startLevel();
		MobileController1 controls = ParkingManager.Instance.playerCar.GetComponent<MobileController1>();
		controls.accButton.gameObject.SendMessage("OnPress", true);
		Host.Frame();
		Assert.All(controls.wheels, w => Assert.Equal(controls.maxMotorTorque, w.motorTorque));
		
		controls.shiftStick.gameObject.SendMessage("OnClick");
		controls.brakeButton.gameObject.SendMessage("OnPress", true);
		controls.wheelControllerScript.gameObject.SendMessage("OnPress", true);
		controls.wheelControllerScript.gameObject.SendMessage("OnDrag", new Vector2(90f, 0f));
		Host.Frame();
		Assert.All(controls.wheels, w => Assert.Equal(-controls.maxMotorTorque, w.motorTorque));
		Assert.All(controls.wheels, w => Assert.Equal(controls.maxBrakeTorque, w.brakeTorque));
		Assert.Equal(controls.maxSteerAngle / 2, controls.steerWheels[0].steerAngle);
		Assert.Equal(0f, controls.wheels[3].steerAngle);
		
		controls.wheelControllerScript.gameObject.SendMessage("OnPress", false);
		wait(1f);
		Assert.Equal(0f, controls.steerWheels[0].steerAngle);
	}
}
