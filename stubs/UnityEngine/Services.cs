// Stand-in for UnityEngine's static services that the scripts call: time, input, screen, levels,
// player prefs (kept in a plain file), the log (standard error), the touch keyboard and WWW (a real HTTP GET).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum TouchPhase { Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	// The host's tap is the mouse button, down and held, for one frame.
	public static class Input
	{
		internal static Vector2? nextClick, click;
		internal static Touch? nextTouch, touch;

		public static bool GetMouseButton(int button) => click != null;
		public static bool GetMouseButtonDown(int button) => click != null;
		public static int touchCount => touch == null ? 0 : 1;
		public static Touch GetTouch(int index) => touch.Value;
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Engine.load = index; }
		public static void Quit() { Engine.Quit = true; }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(Engine.PrefsFile)
			? File.ReadAllLines(Engine.PrefsFile).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";
		public static void SetString(string key, string value) { Prefs[key] = value; }
		public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void Save() { File.WriteAllLines(Engine.PrefsFile, Prefs.Select(p => p.Key + "\t" + p.Value)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public enum TouchScreenKeyboardType { NamePhonePad }

	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard current;
		public string text;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) => current = new TouchScreenKeyboard { text = text };
	}

	// The request is made at once; a coroutine that yields it goes on in the next frame.
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string text = "", error;

		public WWW(string url)
		{
			try
			{
				var response = http.GetAsync(url).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}
}
