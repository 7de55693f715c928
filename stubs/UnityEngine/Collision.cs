// Stand-in for UnityEngine.Collision (physics is the host's): what OnCollisionEnter is given.
namespace UnityEngine
{
	public class Collision
	{
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;
	}
}
