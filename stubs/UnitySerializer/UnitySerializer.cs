// Stand-in for UnitySerializer's JSON calls, handing on to Newtonsoft.Json: the type travels in the
// text, and lists read back replace the defaults instead of adding to them.
using System.IO;
using Newtonsoft.Json;

namespace Serialization
{
	public static class UnitySerializer
	{
		private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Objects,
			ObjectCreationHandling = ObjectCreationHandling.Replace,
		};

		public static string JSONSerialize(object item)
		{
			return JsonConvert.SerializeObject(item, settings);
		}

		public static object JSONDeserialize(Stream stream)
		{
			using (StreamReader reader = new StreamReader(stream))
			{
				return JsonConvert.DeserializeObject(reader.ReadToEnd(), settings);
			}
		}
	}
}
