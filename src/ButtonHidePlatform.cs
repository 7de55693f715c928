/*
 * Deactivates its object at start on web builds, or on mobile builds when hideOnWeb is false.
 */
using UnityEngine;

public class ButtonHidePlatform : MonoBehaviour {
	
	public bool hideOnWeb = true;

	void Start () {
		if ((hideOnWeb && GameManager.Instance.gameType == GameManager.GameType.web)
		   	|| (!hideOnWeb && GameManager.Instance.gameType == GameManager.GameType.mobile)) {
			gameObject.SetActive(false);
		}
	}
}
