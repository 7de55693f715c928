/*
 * Initializes Chartboost with the app ID and signature matching the billing platform Unibiller
 * reports, then shows interstitial and more-apps ads at the "Default" location. Showing an
 * interstitial first disables the UICamera objects found in the scene. The close-interstitial
 * callback registered in Start re-enables them, using the cameras array filled by disableUI as
 * shared state.
 */
using UnityEngine;
using Unibill.Impl;

public class CustomChartBoostManager : CustomUnitySingletonPersistent<CustomChartBoostManager> 
{
    public const string LOCATION_DEF = "Default";

    [HideInInspector]
    public bool isInitialized;

    public string iTunesAppId = "YOUR_ITUNES_APP_ID";
    public string iTunesAppSignature = "YOUR_ITUNES_APP_SIGNATURE";

    public string googlePlayAppId = "YOUR_GOOGLE_PLAY_APP_ID";
    public string googlePlayAppSignature = "YOUR_GOOGLE_PLAY_APP_SIGNATURE";

    public string amazonAppId = "YOUR_AMAZON_APP_ID";
    public string amazonAppSignature = "YOUR_AMAZON_APP_SIGNATURE";

    private UICamera[] cameras;
	
    void Start () 
    {
        switch (Unibiller.BillingPlatform)
        {
        case BillingPlatform.AppleAppStore:
            Chartboost.init(iTunesAppId, iTunesAppSignature);
            break;
        case BillingPlatform.AmazonAppStore:
            Chartboost.init(amazonAppId, amazonAppSignature);
            break;
        // Any platform other than Apple or Amazon falls back to the Google Play credentials.
        default:
            Chartboost.init(googlePlayAppId, googlePlayAppSignature);
            break;
        }
        // enableUI depends on cameras having been filled by disableUI, which runs only in
        // ShowInterstitialAd.
        Chartboost.didCloseInterstitial += delegate(string location)
        {
            enableUI();
        };
        // Set only after init and the close handler are both in place.
        isInitialized = true;
	}

    public void Update()
    {

    }

    private void OnApplicationPause(bool paused)
    {

    }

    private void disableUI()
    {
        // Refilled on each call, so enableUI turns back on exactly the cameras switched off here.
        cameras = FindObjectsOfType<UICamera>();
        foreach (UICamera uiCamera in cameras)
        {
            uiCamera.enabled = false;
        }
    }

    private void enableUI()
    {
        foreach (UICamera uiCamera in cameras)
        {
            uiCamera.enabled = true;
        }
    }

    public void ShowInterstitialAd()
    {
        // The cameras stay disabled until didCloseInterstitial fires.
        disableUI();
        Chartboost.showInterstitial(LOCATION_DEF);
    }

    /// <summary>
    /// Unlike ShowInterstitialAd, this leaves the UI cameras untouched.
    /// </summary>
    public void ShowMoreApsAd()
    {
        Chartboost.showMoreApps(LOCATION_DEF);
    }
}
