// Stand-in for UnityEngine.Application (the engine is not rebuilt). The browser is the host's, so
// OpenURL and ExternalEval record what they were given; LoadLevel builds the named scene through the
// builder the host registered in Host.scenes.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Set by the host for a web build.</summary>
		public static bool isWebPlayer;

		public static string loadedLevelName { get; private set; } = "";

		public static void OpenURL(string url)
		{
			Host.record("OpenURL " + url);
		}

		public static void ExternalEval(string script)
		{
			Host.record("ExternalEval " + script);
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, then builds the named scene.</summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in Host.objects.Where(o => o.transform.parent == null && !o.keep).ToArray())
			{
				Object.Destroy(go);
			}
			loadedLevelName = name;
			Host.record("LoadLevel " + name);
			Action builder;
			if (Host.scenes.TryGetValue(name, out builder))
			{
				Host.Build(builder);
			}
			else
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded: the host registered no builder for it");
			}
		}
	}
}
