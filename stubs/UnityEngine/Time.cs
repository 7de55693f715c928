// Stand-in for UnityEngine.Time (the engine is not rebuilt): Host.Frame advances it.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}
}
