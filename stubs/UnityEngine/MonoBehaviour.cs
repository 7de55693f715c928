// Stand-in for UnityEngine.MonoBehaviour (the engine is not rebuilt): a script whose Awake, Start,
// Update and FixedUpdate Host finds by name and runs, with Invoke and coroutines.
using System;
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(Tuple.Create(this, methodName, Time.time + time));
		}

		/// <summary>Runs the routine to its first yield now, then on after each frame's Update.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Host.coroutines.Add(Tuple.Create(this, routine, Host.frameCount));
			}
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component copyTo(GameObject owner)
		{
			MonoBehaviour clone = (MonoBehaviour)base.copyTo(owner);
			clone.awoken = clone.started = false;
			return clone;
		}
	}
}
