/*
 * Shows the pause panel; resuming sets the state back to Game and hides the panel.
 */
using UnityEngine;

public class PausePanel : MonoBehaviour {
	
	public void setActive() {
		gameObject.SetActive(true);
	}
	
	public void resumeClick() {
		ParkingManager.Instance.currentState = ParkingManager.ParkingState.Game;
		gameObject.SetActive(false);
	}
}
