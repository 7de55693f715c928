/*
 * Loads a scene while it is kept across the load, then runs and clears TransitionManager's pending
 * callback, unlocks the manager and destroys itself.
 */
using System.Collections;
using UnityEngine;

public class Transition : MonoBehaviour {
	
	public void loadScene(string sceneName) {
		DontDestroyOnLoad(gameObject);
		StartCoroutine(load(sceneName));
	}
	
	private IEnumerator load(string sceneName) {
		Application.LoadLevel(sceneName);
		// One frame on, the new scene's Start methods have run.
		yield return null;
		
		TransitionManager manager = TransitionManager.Instance;
		System.Action callback = manager.endCallback;
		// It is cleared before the call, so a new callback set by the running one is kept.
		manager.endCallback = null;
		if (callback != null) {
			callback();
		}
		manager.isLocked = false;
		Destroy(gameObject);
	}
}
