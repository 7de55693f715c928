// Stand-in for the Chartboost ad SDK (ads are not rebuilt): records and prints what it is asked, and
// reports an interstitial closed as soon as it is shown.
using System;
using UnityEngine;

public static class Chartboost
{
	public static event Action<string> didCloseInterstitial;

	public static void init(string appId, string appSignature)
	{
		Host.record("Chartboost init " + appId + " " + appSignature);
	}

	public static void showInterstitial(string location)
	{
		Host.record("Chartboost showInterstitial " + location);
		if (didCloseInterstitial != null)
		{
			didCloseInterstitial(location);
		}
	}

	public static void showMoreApps(string location)
	{
		Host.record("Chartboost showMoreApps " + location);
	}

	internal static void reset()
	{
		didCloseInterstitial = null;
	}
}
