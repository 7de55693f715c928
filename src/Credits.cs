/*
 * Builds a credits screen linking to a main site, a social page and other games, choosing each
 * game's store link by the billing platform that Unibiller reports. Start records each game's
 * button in buttons, in gameUrls order, deactivates any button whose link for the current platform
 * is empty, and then has the grid lay out the rest. A click on a game button is mapped back to its
 * gameUrls index, so buttons and gameUrls must stay aligned.
 */
using UnityEngine;
using Unibill.Impl;

public class Credits : MonoBehaviour {
	
	public UIGrid grid;
	
	private GameObject[] buttons;
	
	[System.Serializable]
	public class GameUrlClass {
		public string GooglePlay;
		public string AppleAppStore;
		public string AmazonAppstore;
		
		/// <summary>
		/// Button for this game; Start stores it in buttons and may deactivate it.
		/// </summary>
		public GameObject gameObject;
	}
	
	public string mainSiteUrl = "http://www.calnenia.example";
	public string facebookUrl = "https://www.facebook.com/Calnenia";
	
	public GameUrlClass[] gameUrls = new GameUrlClass[] {
		new GameUrlClass() {
			GooglePlay = "https://play.google.com/store/apps/details?id=com.calnenia.virality",
			AppleAppStore = "https://itunes.apple.com/us/app/virality/id000000001?mt=8",
			AmazonAppstore = "http://www.amazon.com/Calnenia-Virality/dp/B000000001"
		},
		new GameUrlClass {
			GooglePlay = "https://play.google.com/store/apps/details?id=air.com.calnenia.WOL",
			AppleAppStore = "https://itunes.apple.com/us/app/world-of-lines/id000000002?mt=8",
			AmazonAppstore = string.Empty
		}
	};
	
	void Start () {
		// One slot per gameUrls entry, filled in the same order, so an index into buttons is also
		// an index into gameUrls.
		buttons = new GameObject[gameUrls.Length];
		int counter = 0;
		foreach(GameUrlClass urlClass in gameUrls) {
			buttons[counter++] = urlClass.gameObject;
			
			// On platforms without a case here, every button stays active.
			switch(Unibiller.BillingPlatform) {
			case BillingPlatform.GooglePlay:
				if (string.IsNullOrEmpty(urlClass.GooglePlay)) {
					urlClass.gameObject.SetActive(false);
				}
				break;
			case BillingPlatform.AppleAppStore:
				if (string.IsNullOrEmpty(urlClass.AppleAppStore)) {
					urlClass.gameObject.SetActive(false);
				}
				break;
			case BillingPlatform.AmazonAppStore:
				if (string.IsNullOrEmpty(urlClass.AmazonAppstore)) {
					urlClass.gameObject.SetActive(false);
				}
				break;
			}
		}
		
		// Runs after the hiding so the grid closes the gaps left by inactive buttons.
		if (grid != null) {
			grid.Reposition();
		}
	}
	
	public void logoClick() {
		UtilParking.OpenURL(mainSiteUrl);
	}
	
	public void facebookClick() {
		UtilParking.OpenURL(facebookUrl);
	}
	
	public void gameUrlClick(int index) {
		// Starts from the GooglePlay link, so any platform without a case below opens that link.
		string url = gameUrls[index].GooglePlay;
		switch(Unibiller.BillingPlatform) {
		case BillingPlatform.GooglePlay:
			url = gameUrls[index].GooglePlay;
			break;
		case BillingPlatform.AppleAppStore:
			url = gameUrls[index].AppleAppStore;
			break;
		case BillingPlatform.AmazonAppStore:
			url = gameUrls[index].AmazonAppstore;
			break;
		}
		
		UtilParking.OpenURL(url);
	}
	
	public void gameClick(GameObject gameObject) {
		// The index is the clicked object's position in buttons, as Start filled it.
		gameUrlClick(Radical.IndexOf(buttons, gameObject));
	}
}
