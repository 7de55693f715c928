/*
 * Tests DataManager's progress rules on a fresh player: stars per level, which levels and packs
 * open, moving to the next or last open level, bought cars, resets and purchases. Host.Clear
 * followed by a new DataManager reads the saved prefs back, showing what was written.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : World
{
	[Fact]
	public void aCompletedLevelIsSavedAndReadBackByAFreshPlayer()
	{
		data.currentPack = 1;
		data.currentLevel = 4;
		// Two stars on pack 1 level 4 are written at once, so the new manager after Host.Clear
		// finds them.
		data.levelComplete(2);
		
		Host.Clear();
		Assert.Equal(2, new DataManager().persistentObject.activeLevels[1][4]);
	}
	
	[Fact]
	public void starsKeepTheirBestAndPacksAndLevelsOpenInOrder()
	{
		data.levelComplete(3);
		// The later, worse result keeps the best of three. Level 1 opens after level 0, but level
		// 2 does not.
		data.levelComplete(1);
		Assert.Equal(3, data.persistentObject.activeLevels[0][0]);
		Assert.True(data.isLevelActive(0, 1));
		Assert.False(data.isLevelActive(0, 2));
		Assert.False(data.isPackActive(1));
		
		// Completing pack 0's last level, 11, opens pack 1 level 0, which setLastLevel then picks
		// as the last open level.
		data.currentLevel = 11;
		data.levelComplete(1);
		Assert.True(data.isLevelActive(1, 0));
		Assert.False(data.isLevelActive(1, 1));
		data.setLastLevel();
		Assert.Equal(new[] { 1, 0 }, new[] { data.currentPack, data.currentLevel });
	}
	
	[Fact]
	public void nextLevelMovesOnAndCrossesIntoTheNextPacksFirstLevel()
	{
		data.currentLevel = 4;
		data.setNextLevel();
		Assert.Equal(new[] { 0, 5 }, new[] { data.currentPack, data.currentLevel });
		data.currentLevel = 11;
		data.setNextLevel();
		Assert.Equal(new[] { 1, 0 }, new[] { data.currentPack, data.currentLevel });
		// Pack 2 level 11 has no level after it, so setNextLevel leaves both values unchanged.
		data.currentPack = 2;
		data.currentLevel = 11;
		data.setNextLevel();
		Assert.Equal(new[] { 2, 11 }, new[] { data.currentPack, data.currentLevel });
	}
	
	[Fact]
	public void boughtCarsOutliveAResetAndADeleteForgetsEverything()
	{
		// Buying car 3 pads the list with false up to index 3; car 0 is bought from the start.
		data.buyNewCar(3);
		Assert.Equal(new[] { true, false, false, true }, data.persistentObject.boughtCars);
		data.levelComplete(2);
		// resetProgress clears stars but keeps the bought cars in the saved data.
		data.resetProgress();
		Host.Clear();
		PersistentObjectData saved = new DataManager().persistentObject;
		Assert.Equal(0, saved.activeLevels[0][0]);
		Assert.True(saved.boughtCars[3]);
		
		// deleteProgress drops everything; after PlayerPrefs.Save, a new manager starts with only
		// the default car.
		data.deleteProgress();
		PlayerPrefs.Save();
		Host.Clear();
		Assert.Single(new DataManager().persistentObject.boughtCars);
	}
	
	[Fact]
	public void theFirstPurchaseMarksTheUserPaidOnce()
	{
		data.onPurchase();
		// The second purchase changes nothing, and the paid event is sent once.
		data.onPurchase();
		Assert.Equal(PersistentObjectData.USER_PAID, data.persistentObject.analyticsUserType);
		Assert.Single(Host.records, r => r.StartsWith("Event UserType UserPaid"));
	}
}
