/*
 * Starts a scene change by spawning transitionPrefab and passing the scene name to its Transition
 * component. The first call sets isLocked, and further calls do nothing while it stays true.
 */
using UnityEngine;
using System.Collections.Generic;

public class TransitionManager : CustomUnitySingletonPersistent<TransitionManager> 
{
		public GameObject transitionPrefab;
		private Transition _transition;	
		[HideInInspector]
		public bool isLocked = false;

		public System.Action endCallback;
	
		// Use this for initialization
		void Start () {
		
		}

		public void navigateToScene(string sceneName,Dictionary<string,object> sceneParams = null)
		{
			if(!isLocked)
			{
				isLocked = true;
				_transition = ((GameObject)Instantiate(transitionPrefab)).GetComponent<Transition>();
				_transition.loadScene(sceneName);
			}
		}
}
