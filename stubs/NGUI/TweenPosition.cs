// Stand-in for NGUI's TweenPosition (the UI plug-in is not rebuilt): tweens the local position.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	/// <summary>Starts moving the object from where it is to pos over duration seconds.</summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>();
		if (tween == null)
		{
			tween = go.AddComponent<TweenPosition>();
		}
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.PlayForward();
		tween.ResetToBeginning();
		return tween;
	}

	protected override void OnUpdate(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}
