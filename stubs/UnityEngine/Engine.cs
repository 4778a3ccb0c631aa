// The host side of the engine stand-in (not Unity's): what a host program or a test uses to build
// levels, run frames and deliver taps, touches, collisions and typed text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// One control that the GUI drew, in screen coordinates.
	public record Control(string Kind, Rect Rect, string Text, string Style, string Skin);

	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		internal static int? load;

		public static Action<int> Levels;
		public static int Level { get; private set; }
		public static bool Quit { get; internal set; }
		public static List<Control> Drawn { get; private set; } = new List<Control>();
		public static string PrefsFile = "PlayerPrefs.txt";

		public static void Reset()
		{
			scene.Clear();
			destroys.Clear();
			routines.Clear();
			load = null;
			Level = 0;
			Quit = false;
			Drawn = new List<Control>();
			Time.time = 0;
			Time.timeScale = 1;
			Screen.width = 1024;
			Screen.height = 768;
			Input.nextClick = Input.click = null;
			Input.nextTouch = Input.touch = null;
			TouchScreenKeyboard.current = null;
			AudioListener.pause = false;
			PlayerPrefs.prefs = null;
		}

		// One frame of 1/30 s, in Unity's order: Start (and Main), Update, coroutines, OnGUI, destroys, level load.
		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 30f;
			Time.time += Time.deltaTime;
			Input.click = Input.nextClick;
			Input.touch = Input.nextTouch;
			Input.nextClick = null;
			Input.nextTouch = null;
			var waiting = routines.ToList();
			Each(b =>
			{
				if (b.started)
					return;
				b.started = true;
				b.Send("Start");
				b.Send("Main");
			});
			Each(b => b.Send("Update"));
			// A coroutine started in this frame goes on in the next.
			foreach (var (owner, routine) in waiting)
				if (owner.destroyed || !Resume(routine))
					routines.Remove((owner, routine));
			GUI.drawn = new List<Control>();
			GUI.used = false;
			Each(b =>
			{
				GUI.Begin();
				b.Send("OnGUI");
			});
			Drawn = GUI.drawn;
			foreach (var due in destroys.Where(d => d.time <= Time.time).ToList())
			{
				destroys.Remove(due);
				Kill(due.obj);
			}
			if (load is int level)
			{
				load = null;
				foreach (var g in scene.Where(g => !g.kept).ToList())
					Kill(g);
				Level = level;
				Levels?.Invoke(level);
			}
		}

		public static void Click(float x, float y) { Input.nextClick = new Vector2(x, y); }
		public static void Touch(float dx, float dy) { Input.nextTouch = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(dx, dy) }; }
		public static void Collide(GameObject a, GameObject b) { Tell(a, b, "OnCollisionEnter", other => new Collision { gameObject = other }); }
		public static void Separate(GameObject a, GameObject b) { Tell(a, b, "OnCollisionExit", other => new Collision { gameObject = other }); }
		public static void Trigger(GameObject a, GameObject b) { Tell(a, b, "OnTriggerEnter", other => new Collider { gameObject = other }); }
		// The text of the open touch keyboard; false when none is open.
		public static bool Type(string text)
		{
			if (TouchScreenKeyboard.current == null)
				return false;
			TouchScreenKeyboard.current.text = text;
			return true;
		}

		// The app going to the background (true) or coming back (false): OnApplicationPause on each enabled behaviour of the active objects.
		public static void Pause(bool paused) { Each(b => b.Send("OnApplicationPause", paused)); }

		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		static bool Resume(IEnumerator routine)
		{
			try
			{
				return routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log(e);
				return false;
			}
		}

		static void Tell(GameObject a, GameObject b, string message, Func<GameObject, object> about)
		{
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				foreach (var behaviour in self.components.OfType<MonoBehaviour>().ToList())
					behaviour.Send(message, about(other));
		}

		// Runs act for each enabled behaviour of each active object in the scene, as they stand when it gets there.
		static void Each(Action<MonoBehaviour> act)
		{
			foreach (var behaviour in scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (behaviour.gameObject.active && behaviour.enabled && !behaviour.destroyed && !behaviour.gameObject.destroyed)
					act(behaviour);
		}

		static void Kill(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject g)
			{
				scene.Remove(g);
				g.components.ForEach(c => c.destroyed = true);
			}
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
		}
	}
}
