using UnityEngine;

public class ShiftStickButton : MonoBehaviour {
	
	/// <summary>
	/// True drives forward, false in reverse.
	/// </summary>
	public bool value = true;
	
	void OnClick() {
		value = !value;
	}
}
