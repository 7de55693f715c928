/*
 * Sets one-based pack and level labels at start, shrinks every star to zero, and when
 * animationComplete is called, grows as many stars as the player has health left.
 */
using UnityEngine;

public class CompletePanel : MonoBehaviour {
	
	public UILabel packLabel;
	public UILabel levelLabel;
	public UITweener[] tweenStars;
	
	void Start () {
		if (packLabel != null) {
			packLabel.text = "Pack " + (DataManager.Instance.currentPack + 1);
		}
		if (levelLabel != null) {
			levelLabel.text = "Level " + (DataManager.Instance.currentLevel + 1);
		}
		
		foreach(UITweener tween in tweenStars) {
			tween.transform.localScale = Vector3.zero;
		}
	}
	
	public void animationComplete() {
		for(int i = 0; i < tweenStars.Length; ++i) {
			// Health 2 with three stars plays only the first two tweens.
			if (i < ParkingManager.Instance.health) {
				tweenStars[i].PlayForward();
			}
		}
	}
}
