using UnityEngine;

/// <summary>
/// A single persistent instance that holds ad app ids and signatures for iTunes, Google Play and
/// Amazon.
/// </summary>
public class CustomChartBoostManager : CustomUnitySingletonPersistent<CustomChartBoostManager> 
{
    public const string LOCATION_DEF = "Default";

    /// <summary>
    /// Stays public for other scripts but is kept out of the Inspector.
    /// </summary>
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

	}

    public void Update()
    {

    }

    private void OnApplicationPause(bool paused)
    {

    }

    private void disableUI()
    {

    }

    private void enableUI()
    {

    }

    public void ShowInterstitialAd()
    {

    }

    public void ShowMoreApsAd()
    {

    }
}
