/*
 * Covers TweenManger playing TweenList entries by name, and FramesAnimation stepping through
 * textures. tween adds a position tween to x 10 with a given group number, and the test checks
 * which tweens a name starts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TweenTests : World
{
	private static TweenPosition tween(GameObject go, int group)
	{
		TweenPosition tween = go.AddComponent<TweenPosition>();
		tween.to = new Vector3(10f, 0f, 0f);
		tween.tweenGroup = group;
		return tween;
	}
	
	[Fact]
	public void namedGroupsPlayTheirTweensForwardAndBack()
	{
		TweenPosition single = null, grouped = null, other = null;
		Host.Build(() => {
			single = tween(new GameObject("Single"), 5);
			GameObject pair = new GameObject("Pair");
			grouped = tween(pair, 0);
			other = tween(pair, 1);
			// Both entries are named Show. After playForward, single and grouped run, but other,
			// in group 1 on the pair, does not.
			new GameObject("Tweens").AddComponent<TweenList>().localTweens = new[] {
				new TweenList.CustomNguiTween { name = "Show", tweens = new[] { single.gameObject, pair } },
				new TweenList.CustomNguiTween { name = "Show", tweens = new[] { pair }, tweenGroup = 1 } };
		});
		Host.Frame();
		TweenManger.Instance.playForward("Show");
		Assert.True(single.enabled && grouped.enabled);
		Assert.False(other.enabled);
		
		// After about a second the tween has reached 10; playing forward again restarts it from 0.
		wait(1.1f);
		Assert.Equal(10f, single.transform.position.x);
		TweenManger.Instance.playForward("Show");
		Assert.Equal(0f, single.transform.position.x);
		wait(0.5f);
		float x = single.transform.position.x;
		// continueReverse turns back from where the tween is, leaving the position unchanged.
		// playReverse jumps to the end at 10 and runs back to 0.
		TweenManger.Instance.continueReverse("Show");
		Assert.Equal(x, single.transform.position.x);
		TweenManger.Instance.playReverse("Show");
		Assert.Equal(10f, single.transform.position.x);
		Assert.True(Host.RunUntil(() => single.transform.position.x == 0f));
	}
	
	[Fact]
	public void framesAdvanceLoopPlayBackThroughTheFirstFrameAndStop()
	{
		Texture[] textures = { new Texture(), new Texture(), new Texture() };
		FramesAnimation frames = null;
		UITexture target = null;
		Host.Build(() => {
			GameObject go = new GameObject("Frames");
			target = go.AddComponent<UITexture>();
			frames = go.AddComponent<FramesAnimation>();
			frames.textures = textures;
			frames.delay = 0.1f;
		});
		List<int> shown = new List<int>();
		// Each frame is 0.1 s, equal to the delay, so every frame advances one texture; shown
		// records the index displayed after each frame.
		Action<int> run = count => {
			for (int i = 0; i < count; i++)
			{
				Host.Frame(0.1f);
				shown.Add(Array.IndexOf(textures, target.mainTexture));
			}
		};
		run(4);
		frames.playReverse();
		run(5);
		frames.loop = false;
		frames.playForward();
		run(3);
		// Four looping forward frames from 0 give 1, 2, 0, 1, and five reverse frames give 0, 2,
		// 1, 0, 2. With loop off, playing forward from 2 stays on the last texture.
		Assert.Equal(new[] { 1, 2, 0, 1, 0, 2, 1, 0, 2, 2, 2, 2 }, shown);
	}
}
