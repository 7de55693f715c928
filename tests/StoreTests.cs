/*
 * Runs purchases through StoreManager and the Garage with the Unibiller test hook: payForTest
 * marks a product as paid so a later purchase of it succeeds, and without it a purchase fails.
 * Product identifiers are the PRODUCT prefix plus a short name.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoreTests : World
{
	private const string PRODUCT = "com.calnenia.skill3dparkingpolicestation.";
	
	[Fact]
	public void anUnpaidPurchaseShowsTheFailedPanelAndChangesNothing()
	{
		load("Garage");
		bool completed = false;
		bool failed = false;
		// With no paid product, the fail callback runs, the failed panel is spawned, ads stay on
		// and the user stays free.
		StoreManager.Instance.BuyRemoveAds(() => completed = true, () => failed = true);
		Assert.True(failed);
		Assert.False(completed);
		Assert.True(exists("FailedPanel(Clone)"));
		Assert.True(data.persistentObject.allowAds);
		Assert.Equal(PersistentObjectData.USER_FREE, data.persistentObject.analyticsUserType);
	}
	
	[Fact]
	public void paidPurchasesBuyACarAndRemoveTheAdsAndRestoreBringsThemBack()
	{
		Unibiller.payForTest(PRODUCT + "car3");
		Unibiller.payForTest(PRODUCT + "removeads");
		load("Garage");
		Garage garage = Scenes.find<Garage>();
		// Index 2 buys the car3 product and sets boughtCars[2], so product names count cars from
		// one.
		garage.cIndex = 2;
		garage.clickBuy();
		Assert.True(data.persistentObject.boughtCars[2]);
		Assert.Contains("Transaction PurchaseCar BuyNewCar3 Pack3 1 1 0.99 0.29", Host.records);
		StoreManager.Instance.BuyRemoveAds(() => { });
		Assert.False(data.persistentObject.allowAds);
		Assert.Equal(PersistentObjectData.USER_PAID, data.persistentObject.analyticsUserType);
		
		// With the data back to only the default car and ads on, restore brings back car index 2
		// and the ad removal from the paid products.
		data.persistentObject.boughtCars = new List<bool> { true };
		data.persistentObject.allowAds = true;
		garage.restoreTransactions();
		Assert.Equal(new[] { true, false, true }, data.persistentObject.boughtCars);
		Assert.False(data.persistentObject.allowAds);
	}
	
	[Fact]
	public void aPaidSkipCountsTheLevelWithOneStarAndOpensTheNext()
	{
		Unibiller.payForTest(PRODUCT + "skiplevel");
		startLevel();
		// The paid skip gives level 0 one star and moves on to Map_1_2.
		LevelUIManager.Instance.skipLevelClick();
		transition();
		Assert.Equal(1, data.persistentObject.activeLevels[0][0]);
		Assert.Equal("Map_1_2", Application.loadedLevelName);
	}
}
