using UnityEngine;

public static class UtilParking {
	
	/// <summary>
	/// A web build opens the address through the page, so JavaScript pieces in it are evaluated there.
	/// </summary>
	public static void OpenURL(string url) {
		if (Application.isWebPlayer) {
			Application.ExternalEval("window.open('" + url + "')");
		} else {
			Application.OpenURL(url);
		}
	}
	
	/// <summary>
	/// a - b in degrees, wrapped into -180..180.
	/// </summary>
	public static float ShortAngleDifDeg(float a, float b) {
		return Mathf.DeltaAngle(b, a);
	}
}
