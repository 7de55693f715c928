using System;
using UnityEngine;

/// <summary>
/// Plays one level as a user would, with the example's scene builders standing for the engine and a
/// scoreboard stand-in on this machine standing for the web site.
/// </summary>
public static class Program
{
	public static int Main()
	{
		Scenes.register();
		ScoreboardServer scoreboard = new ScoreboardServer();
		AddCoins.site = scoreboard.url;

		Application.LoadLevel("LevelSelect");
		Host.Frame();
		LevelSelect select = Scenes.find<LevelSelect>();
		select.clickLevel(select.levels.children[0].gameObject);
		Host.RunUntil(() => !TransitionManager.Instance.isLocked);

		Scenes.find<Garage>().clickNext();
		Host.RunUntil(() => !TransitionManager.Instance.isLocked);
		LevelUIManager.Instance.skipIntro();
		Host.RunUntil(() => ParkingManager.Instance.currentState == ParkingManager.ParkingState.Game);
		Console.WriteLine("The start flag is down: driving");
		GameObject car = ParkingManager.Instance.playerCar;
		car.SendMessage("OnCollisionEnter", new Collision {
			relativeVelocity = new Vector3(0.05f, 0f, 0f), contacts = new[] { new ContactPoint { thisCollider = car.GetComponent<Collider>() } } });

		foreach (GameObject spot in ParkingManager.Instance.parkingSpotArray)
		{
			car.transform.position = spot.transform.position;
			car.transform.rotation = spot.transform.rotation;
			Host.Frame();
		}
		bool won = Host.RunUntil(() => scoreboard.hits.Count > 0);
		// Two seconds more for the scoreboard's answer and the complete panel's stars.
		int frames = 0;
		Host.RunUntil(() => ++frames > 100);

		Console.WriteLine("State " + ParkingManager.Instance.currentState + ", time " + string.Join(":", Array.ConvertAll(LevelUIManager.Instance.timeLabel, l => l.text)));
		Console.WriteLine("Stars for Pack 1, Level 1: " + DataManager.Instance.persistentObject.activeLevels[0][0]);
		Console.WriteLine("Saved progress: " + PlayerPrefs.GetString("persistantDataTag"));
		scoreboard.Stop();
		return won ? 0 : 1;
	}
}
