// Stand-in for the game's own high-score server, whose PHP pages are not here. It serves the pages
// the scripts call under /fo/ on 127.0.0.1: each add page keeps a name's best score, each display
// page lists "name,score" lines, best first. An add must carry as its hash the MD5 (lowercase hex) of
// name, score and the board's secret key, as the scripts hold it. The boards live in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

public static class ScoreServer
{
	// The pages, each with its board: the teams', the players' and restart_level's.
	static readonly Dictionary<string, string> boards = new Dictionary<string, string>
	{
		["/fo/brasil_addscore.php"] = "team", ["/fo/brasil_display_all.php"] = "team",
		["/fo/bo_player_addscore.php"] = "player", ["/fo/bo_display_all.php"] = "player",
		["/fo/addscore.php"] = "level", ["/fo/display.php"] = "level",
	};
	static readonly Dictionary<string, string> keys = new Dictionary<string, string>
	{
		["team"] = "YOUR_SECRET_KEY", ["player"] = "YOUR_SECRET_KEY", ["level"] = "mySecretKey",
	};

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 8080);
		Console.WriteLine("Score server on 127.0.0.1; Ctrl+C ends it.");
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
	}

	public static HttpListener Start(int port)
	{
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		var scores = boards.Values.Distinct().ToDictionary(b => b, b => new Dictionary<string, int>());
		new System.Threading.Thread(() =>
		{
			while (listener.IsListening)
				try
				{
					var context = listener.GetContext();
					lock (scores)
						Answer(context, scores);
				}
				catch (Exception)
				{
					// Stopped, or a client gone before its answer.
				}
		}) { IsBackground = true }.Start();
		return listener;
	}

	static void Answer(HttpListenerContext context, Dictionary<string, Dictionary<string, int>> scores)
	{
		var page = context.Request.Url.AbsolutePath;
		var name = context.Request.QueryString["name"] ?? "";
		var text = "";
		if (!boards.TryGetValue(page, out var board))
			context.Response.StatusCode = 404;
		else if (page.Contains("display"))
			text = string.Concat(scores[board].OrderByDescending(s => s.Value).Select(s => s.Key + "," + s.Value + "\n"));
		else if (!int.TryParse(context.Request.QueryString["score"], out var score))
			context.Response.StatusCode = 400;
		else if (context.Request.QueryString["hash"] != Hash(name + context.Request.QueryString["score"] + keys[board]))
			context.Response.StatusCode = 403;
		else
			scores[board][name] = Math.Max(score, scores[board].GetValueOrDefault(name, int.MinValue));
		var body = Encoding.UTF8.GetBytes(text);
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}

	public static string Hash(string text) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
}
