// Stand-in for the scoreboard web server (it can't be had): an HTTP server on 127.0.0.1 on a free port
// that records each GET /api/<ID>/?level=..&score=.. and answers with what it recorded.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

public class ScoreboardServer
{
	private readonly HttpListener listener = new HttpListener();

	/// <summary>One line a score: "id level score".</summary>
	public readonly List<string> hits = new List<string>();

	public readonly string url;

	public ScoreboardServer()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		listener.Prefixes.Add(url + "/");
		listener.Start();
		Task.Run(serve);
	}

	private async Task serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try
			{
				context = await listener.GetContextAsync();
			}
			catch (HttpListenerException)
			{
				return;
			}
			Match path = Regex.Match(context.Request.Url.AbsolutePath, "^/api/([^/]+)/$");
			string level = context.Request.QueryString["level"];
			string score = context.Request.QueryString["score"];
			string answer = "not found";
			context.Response.StatusCode = 404;
			if (context.Request.HttpMethod == "GET" && path.Success && level != null && score != null)
			{
				lock (hits)
				{
					hits.Add(path.Groups[1].Value + " " + level + " " + score);
					answer = "recorded: " + string.Join("; ", hits);
				}
				context.Response.StatusCode = 200;
			}
			byte[] body = Encoding.UTF8.GetBytes(answer);
			await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
			context.Response.Close();
		}
	}

	public void Stop()
	{
		listener.Close();
	}
}
