// Stand-in for NGUI's RealTime (the UI plug-in is not rebuilt): the frame's time step.
using UnityEngine;

public static class RealTime
{
	public static float deltaTime
	{
		get { return Time.deltaTime; }
	}
}
