// Stand-in for NGUI's UICamera (the UI plug-in is not rebuilt): the camera that delivers input, and
// the touch being delivered, which the host sets.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
	}

	public static MouseOrTouch currentTouch;
}
