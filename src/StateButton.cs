/*
 * A level button that shows its number, a lock while inactive, and up to three stars.
 */
using UnityEngine;

public class StateButton : MonoBehaviour {
	
	public UILabel label;
	public GameObject lockSprite;
	public GameObject[] stars;
	
	public void setIndex(int index) {
		label.text = index.ToString();
	}
	
	public bool IsActive {
		get { return !lockSprite.activeSelf; }
		set { lockSprite.SetActive(!value); }
	}
	
	public void setStars(int count) {
		for (int i = 0; i < stars.Length; ++i) {
			// Star i shows when i < count, so 2 shows the first two and 0 hides all of them.
			stars[i].SetActive(i < count);
		}
	}
}
