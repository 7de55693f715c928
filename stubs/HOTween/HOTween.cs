// Stand-in for HOTween (the tween plug-in is not rebuilt): tweens a float field or property, found by
// name, to its end value over time; an object of its own ticks the tweens every frame.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public static class HOTween
	{
		private class Tweener
		{
			public object target;
			public MemberInfo member;
			public float start;
			public float end;
			public float duration;
			public float elapsed;
			public EaseType ease;
		}

		private static readonly List<Tweener> tweens = new List<Tweener>();
		private static HOTweenRunner runner;

		public static void To(object target, float duration, string propName, object endValue, bool isRelative, EaseType easeType, float delay)
		{
			if (runner == null)
			{
				tweens.Clear();
				GameObject go = new GameObject("HOTween");
				GameObject.DontDestroyOnLoad(go);
				runner = go.AddComponent<HOTweenRunner>();
			}
			// This stub only tweens values convertible to float and returns nothing, whereas
			// HOTween itself also tweens vectors, colours and other types and returns the tweener.
			MemberInfo member = (MemberInfo)target.GetType().GetField(propName) ?? target.GetType().GetProperty(propName);
			float start = Convert.ToSingle(get(target, member));
			float end = Convert.ToSingle(endValue);
			tweens.Add(new Tweener { target = target, member = member, start = start, end = isRelative ? start + end : end, duration = duration, elapsed = -delay, ease = easeType });
		}

		internal static void update(float deltaTime)
		{
			foreach (Tweener tween in tweens.ToArray())
			{
				tween.elapsed += deltaTime;
				if (tween.elapsed < 0f)
				{
					continue;
				}
				float t = Math.Min(1f, tween.duration > 0f ? tween.elapsed / tween.duration : 1f);
				if (tween.ease == EaseType.EaseOutCubic)
				{
					t = 1f - (1f - t) * (1f - t) * (1f - t);
				}
				set(tween.target, tween.member, tween.start + (tween.end - tween.start) * t);
				if (tween.elapsed >= tween.duration)
				{
					tweens.Remove(tween);
				}
			}
		}

		private static object get(object target, MemberInfo member)
		{
			FieldInfo field = member as FieldInfo;
			return field != null ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target);
		}

		private static void set(object target, MemberInfo member, float value)
		{
			FieldInfo field = member as FieldInfo;
			if (field != null)
			{
				field.SetValue(target, value);
			}
			else
			{
				((PropertyInfo)member).SetValue(target, value);
			}
		}
	}
}
