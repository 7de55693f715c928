/*
 * Switches a pack button between three child skins and sets the shown skin's sprite to a prefix
 * plus the pack number.
 */
using UnityEngine;

public class PackButton : MonoBehaviour {
	
	public enum Skins {
		/// <summary>
		/// Values serve as indices into skins, sprites and prefix, so all three arrays must follow
		/// this order.
		/// </summary>
		Lock, Active, Current
	}
	
	public GameObject[] skins;
	public UISprite[] sprites;
	public string[] prefix;
	
	/// <summary>
	/// Index of the skin now shown; -1 until the first setInstance call.
	/// </summary>
	private int old = -1;
	
	void Awake() {
		for(int i = 0; i < skins.Length; ++i) {
			skins[i].SetActive(false);
		}
	}
	
	public void setInstance(int i, int index) {
		if (old != -1) {
			skins[old].SetActive(false);
		}
		
		old = i;
		
		skins[i].SetActive(true);
		
		if (sprites[i] != null) {
			// With prefix "p" and index 2, the sprite name becomes "p2".
			sprites[i].spriteName = prefix[i] + index;
		}
	}
}
