/*
 * Plays Map_1_1 through the parking manager and level UI singletons: the intro, start flag, spots,
 * pausing, collisions, the win and loss panels, restart and navigation. park stands in for
 * driving: it places the car on a spot with an optional sideways offset, yaw and speed, then runs
 * one frame so the spot check sees it. Each test begins from World's fresh player on a mobile
 * build unless it switches to web.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : World
{
	private static ParkingManager parking
	{
		get { return ParkingManager.Instance; }
	}
	
	private static LevelUIManager ui
	{
		get { return LevelUIManager.Instance; }
	}
	
	/// <summary>Puts the car on a spot as the physics would, at rest unless told, and runs a frame.</summary>
	private static void park(int spot, float offset = 0f, float yaw = 0f, float speed = 0f)
	{
		// Both offset and speed act along world x, not along the spot's facing.
		Transform target = parking.parkingSpotArray[spot].transform;
		parking.playerCar.transform.position = target.position + new Vector3(offset, 0f, 0f);
		parking.playerCar.transform.eulerAngles = target.eulerAngles + new Vector3(0f, yaw, 0f);
		parking.playerCar.rigidbody.velocity = new Vector3(speed, 0f, 0f);
		// One frame lets the manager test the car against the spot.
		Host.Frame();
	}
	
	[Fact]
	public void aLevelRunsFromTheIntroThroughTheSpotsInOrderToTheWin()
	{
		load("Garage");
		// Next from the Garage uses the default car and level 0, so Map_1_1 opens with the
		// cinematic intro running and the game camera off.
		Scenes.find<Garage>().clickNext();
		transition();
		Assert.True(parking.cinematicIntro.activeSelf);
		Assert.False(CameraManager.Instance.gameObject.activeSelf);
		
		ui.skipIntro();
		Assert.True(ui.startFlag.activeSelf);
		// Runs frames until the start sequence hands over to the Game state.
		Assert.True(Host.RunUntil(() => parking.currentState == ParkingManager.ParkingState.Game));
		Assert.True(ui.hudPanel.activeSelf);
		
		ui.pauseClick();
		Assert.True(ui.pausePanel.gameObject.activeSelf);
		// 75.25 seconds shows as 01 minutes, 15 seconds and 25 hundredths.
		parking.levelTime = 75.25f;
		Host.Frame();
		Assert.Equal(new[] { "01", "15", "25" }, Array.ConvertAll(ui.timeLabel, l => l.text));
		ui.pausePanel.resumeClick();
		Assert.Equal(ParkingManager.ParkingState.Game, parking.currentState);
		Assert.False(ui.pausePanel.gameObject.activeSelf);
		
		// Taking spot 1 first does nothing; only spot 0 followed by spot 1 wins.
		park(1);
		Assert.Equal(ParkingManager.ParkingState.Game, parking.currentState);
		park(0);
		park(1);
		Assert.Equal(ParkingManager.ParkingState.Win, parking.currentState);
		Assert.True(Host.RunUntil(() => ui.completePanel.activeSelf));
		// A win at full health stores three stars for pack 0 level 0, and the score URL carries
		// level 0 and score 0.
		Assert.Equal(3, data.persistentObject.activeLevels[0][0]);
		Assert.Equal(AddCoins.site + "/api/0/?level=0&score=0", AddCoins.newURL);
	}
	
	[Fact]
	public void aSpotTakesTheCarOnlyCloseStraightAndSlow()
	{
		startLevel();
		// Spot 1 follows each near miss to show the miss did not count. Offset 0.9, yaw 7 or speed
		// 3 each fail, while 0.7, -5 and 2 together pass.
		park(0, offset: 0.9f);
		park(1);
		park(0, yaw: 7f);
		park(1);
		park(0, speed: 3f);
		park(1);
		Assert.Equal(ParkingManager.ParkingState.Game, parking.currentState);
		park(0, offset: 0.7f, yaw: -5f, speed: 2f);
		park(1);
		Assert.Equal(ParkingManager.ParkingState.Win, parking.currentState);
	}
	
	[Fact]
	public void restartSkipsTheIntroAndNextAndGarageNavigate()
	{
		startLevel();
		// Restart reloads the level straight into play without the intro, and the saved skipIntro
		// flag reads false afterwards.
		ui.restartClick();
		transition();
		Assert.False(parking.cinematicIntro.activeSelf);
		Assert.True(CameraManager.Instance.gameObject.activeSelf);
		Assert.True(ui.startFlag.activeSelf);
		Assert.False(data.persistentObject.skipIntro);
		
		// Next from pack 0 level 0 moves to level 1, named Map_1_2.
		ui.nextClick();
		transition();
		Assert.Equal("Map_1_2", Application.loadedLevelName);
		Assert.Equal(1, AddCoins.level);
		ui.garageClick();
		transition();
		Assert.Equal("Garage", Application.loadedLevelName);
	}
	
	[Fact]
	public void aWebBuildShowsTheTutorialOnce()
	{
		// Only a web build shows the tutorial. tutorialDone raises the start flag, and a reload
		// finds the tutorial already done.
		Application.isWebPlayer = true;
		load("Map_1_1");
		ui.skipIntro();
		Assert.True(ui.tutorialPanel.activeSelf);
		Assert.False(ui.startFlag.activeSelf);
		parking.tutorialDone();
		Assert.True(ui.startFlag.activeSelf);
		
		load("Map_1_1");
		ui.skipIntro();
		Assert.False(ui.tutorialPanel.activeSelf);
		Assert.True(ui.startFlag.activeSelf);
	}
	
	[Fact]
	public void hardHitsTakeLivesUntilTheLevelIsLostAndSoftOnesOnlySound()
	{
		startLevel();
		GameObject car = parking.playerCar;
		// Fakes a collision at the given speed on the given collider by sending OnCollisionEnter
		// directly.
		Action<float, Collider> hit = (speed, collider) => car.SendMessage("OnCollisionEnter", new Collision {
			relativeVelocity = new Vector3(speed, 0f, 0f), contacts = new[] { new ContactPoint { thisCollider = collider } } });
		
		// A 0.02 hit on the body and a hard hit on a wheel collider cost no life; CrashSoft at
		// volume 0.3 is the only sound played.
		hit(0.02f, car.GetComponent<Collider>());
		hit(5f, car.transform.GetChild(0).GetComponent<WheelCollider>());
		Assert.Equal(new[] { "Play CrashSoft volume 0.3" }, Host.records.FindAll(r => r.StartsWith("Play")));
		Assert.Equal(3, parking.health);
		
		// A hard body hit takes one of three lives, hides the first life icon, plays CrashHard and
		// shows the hit sprite until it times out.
		hit(5f, car.GetComponent<Collider>());
		Assert.Equal(2, parking.health);
		Assert.False(ui.lifeHolder[0].activeSelf);
		Assert.True(ui.hitCarSprite.activeSelf);
		Assert.Contains("Play CrashHard volume 1", Host.records);
		Assert.True(Host.RunUntil(() => !ui.hitCarSprite.activeSelf));
		
		hit(5f, car.GetComponent<Collider>());
		hit(5f, car.GetComponent<Collider>());
		hit(5f, car.GetComponent<Collider>());
		// Three more hard hits from 2 leave health at 0, not below, and switch the state to Lose.
		Assert.Equal(0, parking.health);
		Assert.Equal(ParkingManager.ParkingState.Lose, parking.currentState);
		Assert.True(Host.RunUntil(() => ui.failPanel.activeSelf));
		// An extra frame lets the fail panel fill in its one-based level label.
		Host.Frame();
		Assert.Equal("Level 1", ui.failPanel.GetComponent<FailPanel>().levelLabel.text);
	}
	
	[Fact]
	public void theCompletePanelNamesTheLevelAndShowsOneStarALifeLeft()
	{
		data.currentPack = 1;
		data.currentLevel = 3;
		startLevel();
		// Winning with two lives left lights two of the three stars.
		parking.health = 2;
		ui.winGame();
		CompletePanel panel = ui.completePanel.GetComponent<CompletePanel>();
		Assert.True(Host.RunUntil(() => panel.tweenStars[0].enabled));
		// Pack 1 and level 3 show one-based, as Pack 2 and Level 4.
		Assert.Equal("Pack 2", panel.packLabel.text);
		Assert.Equal("Level 4", panel.levelLabel.text);
		Assert.Equal(new[] { true, true, false }, Array.ConvertAll(panel.tweenStars, s => s.enabled));
	}
}
