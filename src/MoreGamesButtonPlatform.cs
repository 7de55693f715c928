/*
 * Shows a store page of more games for the active billing platform, and hides itself at start when
 * that platform's link is empty.
 */
using UnityEngine;

public class MoreGamesButtonPlatform : MonoBehaviour {
	
	public string GooglePlayUrl = "https://play.google.com/store/apps/developer?id=Calnenia";
	public string AmazonUrl = "http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=Calnenia&node=2350149011";
	public string iTunesUrl = "https://itunes.apple.com/us/artist/calnenia/id000000003";
	
	void Start() {
		// Logs the detected billing platform.
		print(Unibiller.BillingPlatform.ToString());
		switch(Unibiller.BillingPlatform) {
		case Unibill.Impl.BillingPlatform.GooglePlay:
			// NGUITools.SetActive deactivates the object; a platform without a case here leaves it
			// shown.
			if (string.IsNullOrEmpty(GooglePlayUrl)) {
				NGUITools.SetActive(gameObject, false);
			}
			break;
		case Unibill.Impl.BillingPlatform.AmazonAppStore:
			if (string.IsNullOrEmpty(AmazonUrl)) {
				NGUITools.SetActive(gameObject, false);
			}
			break;
		case Unibill.Impl.BillingPlatform.AppleAppStore:
			if (string.IsNullOrEmpty(iTunesUrl)) {
				NGUITools.SetActive(gameObject, false);
			}
			break;
		}
	}
		
	void OnClick () {
		if (!enabled) {
			return;
		}
		
		// An analytics event goes out before the link opens, with the platform name passed twice.
		AnalyticsManager.sendEventHit("ClickMoreGamesButtonPlatform", Unibiller.BillingPlatform.ToString(), Unibiller.BillingPlatform.ToString(), 1);
		
		switch(Unibiller.BillingPlatform) {
		case Unibill.Impl.BillingPlatform.GooglePlay:
			UtilParking.OpenURL(GooglePlayUrl);
			break;
		case Unibill.Impl.BillingPlatform.AmazonAppStore:
			UtilParking.OpenURL(AmazonUrl);
			break;
		case Unibill.Impl.BillingPlatform.AppleAppStore:
			UtilParking.OpenURL(iTunesUrl);
			break;
		default:
			// Unlisted platforms fall back to the iTunes link.
			UtilParking.OpenURL(iTunesUrl);
			break;
		}
	}
}
