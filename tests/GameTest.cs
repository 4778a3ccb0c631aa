using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh engine and empty prefs, with the game's statics as a new run has them.
public abstract class GameTest : IDisposable
{
	HttpListener server;
	// The levels loaded, in order.
	protected readonly List<int> loads = new List<int>();

	protected GameTest()
	{
		Engine.Reset();
		Engine.Levels = null;
		Engine.PrefsFile = Path.GetTempFileName();
		start.leben = 3;
		start.pap = 0;
		scoretrigger.points = 0;
		uhrtimer.timer = 59;
		hinderniss_move.speed = 0.09f;
	}

	public void Dispose() { server?.Stop(); }

	// The score server stand-in on a free loopback port, with the scripts' score URLs pointed at it.
	protected void Serve()
	{
		int port = FreePort();
		server = ScoreServer.Start(port);
		Levels.Server = "http://127.0.0.1:" + port;
		Levels.PointScores();
	}

	protected static int FreePort()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	protected static string Get(string page) => new WWW(Levels.Server + page).text;

	// A score added as the scripts add it, with the hash of name, score and the list's key.
	protected static void Post(string page, string name, int score, string key = "YOUR_SECRET_KEY") => Get(page + "?name=" + name + "&score=" + score + "&hash=" + ScoreServer.Hash(name + score + key));

	// The level built, and its first frame run.
	protected void Load(int level)
	{
		Engine.Levels = n =>
		{
			loads.Add(n);
			Levels.Build(n);
		};
		Application.LoadLevel(level);
		Frames(2);
	}

	protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static GameObject Named(string name) => Levels.Objects.First(g => g.name == name);

	protected static void Frames(int count)
	{
		for (int n = 0; n < count; n++)
			Engine.Frame();
	}

	// A tap on the control of that style that the last frame drew, then two frames: the screen shows what the tap did.
	protected static void Tap(string style)
	{
		var control = Shown(style);
		Engine.Click(control.Rect.x + 1, control.Rect.y + 1);
		Frames(2);
	}

	protected static Control Shown(string style) => Engine.Drawn.LastOrDefault(c => c.Style == style);
	protected static int Count(string style) => Engine.Drawn.Count(c => c.Style == style);
}
