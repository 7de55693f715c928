/*
 * Opens the configured url through UtilParking when clicked, unless the component is disabled.
 */
using UnityEngine;

public class ButtonSimpleUrl : MonoBehaviour {
	
	public string url = string.Empty;
	
	void Start () {
	
	}
	
	void OnClick () {
		if (!enabled) {
			return;
		}
		
		UtilParking.OpenURL(url);
	}
}
