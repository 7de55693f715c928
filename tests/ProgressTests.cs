using UnityEngine;
using Xunit;

public class ProgressTests : World
{
	[Fact]
	public void aCompletedLevelIsSavedAndReadBackByAFreshPlayer()
	{
		data.currentPack = 1;
		data.currentLevel = 4;
		data.levelComplete(2);
		
		Host.Clear();
		Assert.Equal(2, new DataManager().persistentObject.activeLevels[1][4]);
	}
}
