/*
 * Exercises the Garage scene's click handlers on a fresh player from World: stepping between cars
 * moves the camera and shows the buy button, and Next loads a map only when the selected car is
 * bought.
 */
using UnityEngine;
using Xunit;

public class GarageTests : World
{
	[Fact]
	public void theCameraMovesOneCarAtATimeAndTheBuyButtonShowsForCarsNotBought()
	{
		load("Garage");
		Garage garage = Scenes.find<Garage>();
		// The buy button starts hidden, at alpha 0, on the first car.
		Assert.Equal(0f, garage.buyButton.GetComponent<UIWidget>().alpha);
		
		garage.clickRight();
		garage.clickRight();
		Assert.Equal(1, garage.cIndex);
		Assert.True(garage.buyButton.GetComponent<UITweener>().enabled);
		// RunUntil keeps running frames until the camera sits exactly on x 14, so the move must
		// end on the target and not just near it.
		Assert.True(Host.RunUntil(() => garage.mCamera.position.x == 14f));
		
		garage.clickLeft();
		Assert.Equal(0, garage.cIndex);
		Assert.True(Host.RunUntil(() => garage.mCamera.position.x == 0f));
	}
	
	[Fact]
	public void nextLoadsTheMapOnlyForABoughtCar()
	{
		data.currentLevel = 2;
		load("Garage");
		Garage garage = Scenes.find<Garage>();
		garage.cIndex = 1;
		garage.clickNext();
		// Car 1 is not bought, so Next plays the NotBoughtError tween and the scene stays.
		Assert.True(isTweening("NotBoughtError"));
		
		// No product is paid on this fresh player, so the purchase fails: the failed panel appears
		// and the bought list keeps its single entry.
		garage.clickBuy();
		Assert.True(exists("FailedPanel(Clone)"));
		Assert.Single(data.persistentObject.boughtCars);
		
		garage.cIndex = 0;
		garage.clickNext();
		transition();
		// currentLevel 2 is the third level, so the map name ends in _3, while AddCoins.level
		// keeps the zero-based 2.
		Assert.Equal("Map_1_3", Application.loadedLevelName);
		Assert.Equal(2, AddCoins.level);
	}
	
	private static bool isTweening(string name)
	{
		// Only an enabled tweener counts as playing.
		return System.Array.Exists(Object.FindObjectsOfType<UITweener>(), t => t.gameObject.name == name && t.enabled);
	}
}
