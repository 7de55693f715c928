// Stand-in for UnityEngine.Collider (physics is the host's).
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
