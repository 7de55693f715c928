// Stand-in for UnityEngine.PlayerPrefs (the engine is not rebuilt): strings by key, read from the file
// Host.prefsPath on first use and written back to it by Save, so progress outlives the process.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> data
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(Host.prefsPath)
						? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Host.prefsPath))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static string GetString(string key)
		{
			string value;
			return data.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			data[key] = value;
		}

		public static void DeleteKey(string key)
		{
			data.Remove(key);
		}

		public static void Save()
		{
			File.WriteAllText(Host.prefsPath, JsonConvert.SerializeObject(data));
		}

		/// <summary>Forgets what is held in memory, as a restarted player would.</summary>
		internal static void reload()
		{
			values = null;
		}
	}
}
