// Stand-in for UnityEngine.ContactPoint (physics is the host's): one contact of a Collision.
namespace UnityEngine
{
	public struct ContactPoint
	{
		public Vector3 point;
		public Collider thisCollider;
	}
}
