// Stand-in for NGUI's NGUITools (the UI plug-in is not rebuilt).
using System.Linq;
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}

	/// <summary>The active camera on the layer, or null.</summary>
	public static Camera FindCameraForLayer(int layer)
	{
		return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.layer == layer);
	}
}
