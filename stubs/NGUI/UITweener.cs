// Stand-in for NGUI's UITweener (the UI plug-in is not rebuilt): a tween that, while enabled, moves its
// factor between 0 and 1 each Update over duration seconds, forward or back, and runs onFinished at
// either end. As a scene keeps it, it is not playing until played.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseOut,
	}

	public Method method = Method.Linear;
	public int tweenGroup;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private float factor;
	private float sign = 1f;

	protected UITweener()
	{
		enabled = false;
	}

	public Direction direction
	{
		get { return sign < 0f ? Direction.Reverse : Direction.Forward; }
	}

	public void AddOnFinished(EventDelegate del)
	{
		onFinished.Add(del);
	}

	public void PlayForward()
	{
		sign = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		sign = -1f;
		enabled = true;
	}

	/// <summary>Back to the start of the current direction.</summary>
	public void ResetToBeginning()
	{
		factor = sign < 0f ? 1f : 0f;
		sample();
	}

	void Update()
	{
		factor = Mathf.Clamp(factor + (duration > 0f ? sign * RealTime.deltaTime / duration : sign), 0f, 1f);
		sample();
		if (factor == (sign > 0f ? 1f : 0f))
		{
			enabled = false;
			foreach (EventDelegate del in onFinished.ToArray())
			{
				del.Execute();
			}
		}
	}

	private void sample()
	{
		OnUpdate(method == Method.EaseOut ? 1f - (1f - factor) * (1f - factor) : factor);
	}

	protected abstract void OnUpdate(float factor);
}
