using System.IO;
using System.Reflection;
using Unibill.Impl;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player afresh: an empty world, no saved progress, a new DataManager, a mobile
/// Google Play build with the example's scenes.
/// </summary>
public abstract class World
{
	protected World()
	{
		Host.prefsPath = Path.Combine(Path.GetTempPath(), "parking-tests-prefs.json");
		File.Delete(Host.prefsPath);
		Host.Clear();
		typeof(CustomSingleton<DataManager>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Application.isWebPlayer = false;
		AddCoins.site = "http://127.0.0.1:1";
		Unibiller.BillingPlatform = BillingPlatform.GooglePlay;
		Scenes.register();
	}

	protected static DataManager data
	{
		get { return DataManager.Instance; }
	}

	/// <summary>Loads the scene and runs its first frame.</summary>
	protected static void load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Frame();
	}

	/// <summary>Runs frames for that many seconds of game time.</summary>
	protected static void wait(float seconds)
	{
		for (float t = 0f; t < seconds; t += 0.02f)
		{
			Host.Frame();
		}
	}

	protected static bool exists(string name)
	{
		return System.Array.Exists(Object.FindObjectsOfType<Transform>(), t => t.gameObject.name == name);
	}

	/// <summary>Loads Map_1_1, skips the intro and runs until the start flag is down.</summary>
	protected static void startLevel()
	{
		load("Map_1_1");
		LevelUIManager.Instance.skipIntro();
		Assert.True(Host.RunUntil(() => ParkingManager.Instance.currentState == ParkingManager.ParkingState.Game));
	}

	/// <summary>Runs frames until the transition started by a click has ended.</summary>
	protected static void transition()
	{
		Assert.True(Host.RunUntil(() => !TransitionManager.Instance.isLocked));
	}
}
