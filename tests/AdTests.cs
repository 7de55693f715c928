using UnityEngine;
using Unibill.Impl;
using Xunit;

public class AdTests : World
{
	private const string SHOWN = "Chartboost showInterstitial Default";
	
	[Fact]
	public void aLevelLoadShowsTheAdUntilAdsAreBoughtOff()
	{
		load("Garage");
		Assert.Contains("Chartboost init YOUR_GOOGLE_PLAY_APP_ID YOUR_GOOGLE_PLAY_APP_SIGNATURE", Host.records);
		Scenes.find<Garage>().clickNext();
		transition();
		Assert.Single(Host.records, SHOWN);
		Assert.True(LevelUIManager.Instance.uiCamera.enabled);
		
		Unibiller.payForTest("com.calnenia.skill3dparkingpolicestation.removeads");
		LevelUIManager.Instance.skipAdsClick();
		LevelUIManager.Instance.restartClick();
		transition();
		Assert.Single(Host.records, SHOWN);
	}
	
	[Fact]
	public void theAdsUseTheIdOfTheStore()
	{
		Unibiller.BillingPlatform = BillingPlatform.AppleAppStore;
		load("Garage");
		Assert.Contains("Chartboost init YOUR_ITUNES_APP_ID YOUR_ITUNES_APP_SIGNATURE", Host.records);
	}
}
