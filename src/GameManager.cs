/*
 * A persistent manager that holds whether the game runs as a web or a mobile build.
 */
using UnityEngine;

public class GameManager : CustomUnitySingletonPersistent<GameManager> {
	
	public enum GameType { web, mobile }
	
	public GameType gameType = GameType.mobile;
}
