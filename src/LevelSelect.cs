/*
 * Drives the level select screen, with a table of pack buttons and a table of level buttons, each
 * indexed by child position. Pack buttons show the Lock, Active or Current skin according to
 * DataManager. Choosing an unlocked pack swaps skins, stores the pack and plays tween1 forward.
 * When the forward play finishes, tween1Complete refreshes the level buttons for the new pack and
 * plays the tween back. Choosing an unlocked level stores it and opens the garage.
 */
using UnityEngine;

public class LevelSelect : MonoBehaviour {
	
	public UITable packs;
	public UITable levels;
	
	public UITweener tween1;

	private bool _anim = false;
	
	void Start () {
		packsUpdate();
		levelsUpdate();
	}
	
	private void packsUpdate() {
		PackButton packButton;
		
		for (int i = 0; i < packs.children.Count; ++i) {
			packButton = packs.children[i].gameObject.GetComponent<PackButton>();
			if (DataManager.Instance.isPackActive(i)) {
				if (i == DataManager.Instance.currentPack) {
					// Buttons show one-based numbers, so pack index 0 displays 1.
					packButton.setInstance((int)PackButton.Skins.Current, i + 1);
				} else {
					packButton.setInstance((int)PackButton.Skins.Active, i + 1);
				}
			} else {
				packButton.setInstance((int)PackButton.Skins.Lock, i + 1);
			}
		}
	}
	
	public void clickPack(GameObject button) {
		if (!_anim) {
			// Child position is the pack index, so the table's child order must match
			// DataManager's pack numbering.
			int index = packs.children.IndexOf(button.transform);
			
			if (DataManager.Instance.isPackActive(index)) {
				
				(packs.children[DataManager.Instance.currentPack]).GetComponent<PackButton>().setInstance((int)PackButton.Skins.Active, DataManager.Instance.currentPack + 1);
				button.GetComponent<PackButton>().setInstance((int)PackButton.Skins.Current, index + 1);
				
				// Updated only after the old Current button has been reset, because that reset
				// reads the old value.
				DataManager.Instance.currentPack = index;
				
				tween1.PlayForward();
			}
		}
	}
	
	public void tween1Complete() {
		// Flips each time the tween finishes: it becomes true after the forward play and false
		// again after the reverse, and clickPack is ignored while it is true.
		_anim = !_anim;
		if (_anim) {
			levelsUpdate();
			tween1.PlayReverse();
		}
	}
	
	private void levelsUpdate() {
		StateButton level;
		for (int i = 0; i < levels.children.Count; ++i) {
			level = levels.children[i].gameObject.GetComponent<StateButton>();
			level.setIndex(i + 1);
			level.IsActive = DataManager.Instance.isLevelActive(DataManager.Instance.currentPack, i);
			// The stored value for this pack and level is passed as the star count.
			level.setStars(DataManager.Instance.persistentObject.activeLevels[DataManager.Instance.currentPack][i]);	
		}
	}
	
	public void clickNext() {
		// setLastLevel runs before the garage loads, whereas clickLevel sets currentLevel to the
		// clicked level.
		DataManager.Instance.setLastLevel();
		TransitionManager.Instance.navigateToScene("Garage");
	}
	
	public void clickLevel(GameObject button) {
		int index = levels.children.IndexOf(button.transform);
		
		if (DataManager.Instance.isLevelActive(DataManager.Instance.currentPack, index)) {
			
			DataManager.Instance.currentLevel = index;
			
			TransitionManager.Instance.navigateToScene("Garage");
		}
	}
}
