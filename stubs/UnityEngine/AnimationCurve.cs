// Stand-in for UnityEngine.AnimationCurve (the engine is not rebuilt): straight lines between keys in
// time order, the end values held outside them.
namespace UnityEngine
{
	public class AnimationCurve
	{
		private readonly Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public float Evaluate(float time)
		{
			if (time <= keys[0].time)
			{
				return keys[0].value;
			}
			for (int i = 1; i < keys.Length; i++)
			{
				if (time < keys[i].time)
				{
					Keyframe a = keys[i - 1];
					return a.value + (keys[i].value - a.value) * (time - a.time) / (keys[i].time - a.time);
				}
			}
			return keys[keys.Length - 1].value;
		}
	}
}
