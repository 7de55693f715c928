/*
 * Opens the LevelSelect scene over star counts set directly on the player data. It checks how pack
 * and level buttons show progress, how a pack click tweens to another pack, and that only open
 * levels lead to the Garage. The helpers take the i-th child of the packs and levels grids.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : World
{
	private LevelSelect select;
	
	private GameObject pack(int i)
	{
		return select.packs.children[i].gameObject;
	}
	
	private StateButton level(int i)
	{
		return select.levels.children[i].GetComponent<StateButton>();
	}
	
	private void open()
	{
		load("LevelSelect");
		select = Scenes.find<LevelSelect>();
	}
	
	[Fact]
	public void packsAndLevelsShowTheProgressAndAnOpenLevelOpensTheGarage()
	{
		// Two stars on pack 0 level 0 and one on its last level, 11, make pack 1 open; pack 2
		// stays locked.
		data.persistentObject.activeLevels[0][0] = 2;
		data.persistentObject.activeLevels[0][11] = 1;
		open();
		Assert.True(pack(0).GetComponent<PackButton>().skins[(int)PackButton.Skins.Current].activeSelf);
		// The current pack's sprite name carries the one-based pack number.
		Assert.Equal("pack_current_1", pack(0).GetComponent<PackButton>().sprites[2].spriteName);
		Assert.True(pack(1).GetComponent<PackButton>().skins[(int)PackButton.Skins.Active].activeSelf);
		Assert.True(pack(2).GetComponent<PackButton>().skins[(int)PackButton.Skins.Lock].activeSelf);
		Assert.Equal("1", level(0).label.text);
		// Two stars light the first two of the three star objects.
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(level(0).stars, s => s.activeSelf));
		// Level 1 is open because level 0 has stars; level 2 is not, because level 1 has none.
		Assert.True(level(1).IsActive);
		Assert.False(level(2).IsActive);
		
		// Clicking an open pack starts tween1. Once it ends, the current pack is 1 and the levels
		// show pack 1's progress: no stars, and only level 0 open.
		select.clickPack(pack(1));
		Assert.True(select.tween1.enabled);
		Assert.True(Host.RunUntil(() => !select.tween1.enabled));
		Assert.Equal(1, data.currentPack);
		Assert.True(pack(0).GetComponent<PackButton>().skins[(int)PackButton.Skins.Active].activeSelf);
		Assert.False(level(0).stars[0].activeSelf);
		Assert.False(level(1).IsActive);
		
		select.clickLevel(level(0).gameObject);
		transition();
		Assert.Equal("Garage", Application.loadedLevelName);
	}
	
	[Fact]
	public void lockedPacksAndLevelsDoNothingAndNextGoesToTheLastOpenLevel()
	{
		// One star on level 0 opens level 1 only, and pack 1 stays locked.
		data.persistentObject.activeLevels[0][0] = 1;
		open();
		select.clickPack(pack(1));
		Assert.False(select.tween1.enabled);
		Assert.Equal(0, data.currentPack);
		select.clickLevel(level(2).gameObject);
		// A short wait shows that clicking the locked level 2 started no scene change.
		wait(0.1f);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		
		// Next picks the last open level, here level 1 of pack 0.
		select.clickNext();
		transition();
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.Equal(1, data.currentLevel);
	}
}
