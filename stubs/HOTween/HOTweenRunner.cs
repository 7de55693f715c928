// Part of the HOTween stand-in: the object whose Update ticks the running tweens.
using UnityEngine;

namespace Holoville.HOTween
{
	public class HOTweenRunner : MonoBehaviour
	{
		void Update()
		{
			HOTween.update(Time.deltaTime);
		}
	}
}
