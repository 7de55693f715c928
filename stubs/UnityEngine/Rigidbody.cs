// Stand-in for UnityEngine.Rigidbody (physics is the host's): the body's velocity as the host sets it.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}
}
