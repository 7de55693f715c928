/*
 * Builds a knob, its sprites and a receiver by hand, then drags a touch around the knob in quarter
 * turns. It checks the value the knob passes to the receiver's onKnob, which is called by name
 * through onValueChange.
 */
using UnityEngine;
using Xunit;

public class KnobTests : World
{
	public class Receiver : MonoBehaviour
	{
		public float value = -1f;
		
		/// <summary>
		/// Keeps the last reported value, so each frame's report can be checked after it.
		/// </summary>
		void onKnob(UICustomKnob knob)
		{
			value = knob.value;
		}
	}
	
	[Fact]
	public void aDragTurnsTheKnobWithinOneTurnAndReportsItsShare()
	{
		UICustomKnob knob = null;
		Receiver receiver = null;
		Host.Build(() => {
			new GameObject("UICamera").AddComponent<Camera>();
			knob = new GameObject("Knob").AddComponent<UICustomKnob>();
			knob.knobSprite = knob.gameObject.AddComponent<UISprite>();
			knob.circularBar = new GameObject("Bar").AddComponent<UISprite>();
			receiver = new GameObject("Target").AddComponent<Receiver>();
			knob.targetObject = receiver.gameObject;
			knob.onValueChange = "onKnob";
		});
		// The press starts on the positive x axis.
		UICamera.currentTouch = new UICamera.MouseOrTouch { pos = new Vector2(100f, 0f) };
		knob.gameObject.SendMessage("OnPress", true);
		float[] expected = { 0.25f, 0.5f, 0.75f, 1f, 1f };
		// Each point is a quarter turn on from the last, so the reported share grows by 0.25 each
		// frame. The fifth point goes past a full turn, yet the value stays at 1.
		Vector2[] drag = { new Vector2(0f, -100f), new Vector2(-100f, 0f), new Vector2(0f, 100f), new Vector2(100f, 0f), new Vector2(0f, -100f) };
		for (int i = 0; i < drag.Length; i++)
		{
			UICamera.currentTouch.pos = drag[i];
			Host.Frame();
			Assert.Equal(expected[i], receiver.value, 3);
		}
		// The bar's fill ends full, matching the knob's value.
		Assert.Equal(1f, knob.circularBar.fillAmount, 3);
	}
}
