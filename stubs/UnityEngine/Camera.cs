// Stand-in for UnityEngine.Camera (rendering is not rebuilt): the 1:1 UI camera, whose screen point
// is the world point.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}
}
