// Stand-in for UnityEngine.WheelCollider (physics is the host's): what the controls apply to a wheel.
namespace UnityEngine
{
	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
	}
}
