// Stand-in for UnityEngine.WWW (the engine is not rebuilt): a real HTTP GET; a coroutine that yields
// it waits until it is done.
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		private static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false });
		private readonly Task<string> request;

		public WWW(string url)
		{
			request = get(url);
		}

		private static async Task<string> get(string url)
		{
			using (HttpResponseMessage response = await client.GetAsync(url))
			{
				response.EnsureSuccessStatusCode();
				return await response.Content.ReadAsStringAsync();
			}
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		public string text
		{
			get { return request.Status == TaskStatus.RanToCompletion ? request.Result : ""; }
		}

		public string error
		{
			get { return request.IsFaulted ? request.Exception.GetBaseException().Message : null; }
		}
	}
}
