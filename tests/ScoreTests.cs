/*
 * Sends a level and score through AddCoins to a local ScoreboardServer and checks what arrives; it
 * also checks that an unreachable site ends in the error callback.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : World
{
	[Fact]
	public void theLevelAndScoreReachTheScoreboard()
	{
		ScoreboardServer scoreboard = new ScoreboardServer();
		AddCoins.site = scoreboard.url;
		AddCoins.level = 5;
		AddCoins.speckdScore = 120;
		AddCoins.sendMessageToURL();
		Assert.True(Host.RunUntil(() => scoreboard.hits.Count > 0));
		scoreboard.Stop();
		Assert.Equal("0 5 120", scoreboard.hits[0]);
	}
	
	[Fact]
	public void anUnreachableScoreboardReachesOnError()
	{
		string error = null;
		SendToWeb.Instance.onError = e => error = e;
		// World points AddCoins.site at port 1 on the local host, so the request fails and reports
		// through onError.
		AddCoins.sendMessageToURL();
		Assert.True(Host.RunUntil(() => error != null));
	}
}
