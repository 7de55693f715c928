/*
 * Fills the optional pack and level labels at start, adding one so that zero-based indices read
 * from 1.
 */
using UnityEngine;

public class FailPanel : MonoBehaviour {
	
	public UILabel packLabel;
	public UILabel levelLabel;
		
	void Start () {
		if (packLabel != null) {
			packLabel.text = "Pack " + (DataManager.Instance.currentPack + 1);
		}
		if (levelLabel != null) {
			levelLabel.text = "Level " + (DataManager.Instance.currentLevel + 1);
		}
	}
}
