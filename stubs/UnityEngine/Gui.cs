// Stand-in for UnityEngine's immediate-mode GUI: nothing is drawn; each control is recorded for the
// host in screen coordinates, and a button answers true to the frame's tap, once.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;

		public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
	}

	public class GUIContent
	{
		public Texture image;
		public string tooltip;

		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
	}

	public class GUILayoutOption
	{
		internal float? width, height;
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		internal static List<Control> drawn = new List<Control>();
		internal static bool used;
		// The current area in screen coordinates, and how far layout controls have filled it.
		internal static Rect area;
		internal static float line;
		static readonly Stack<(Rect, float)> outer = new Stack<(Rect, float)>();

		public static bool Button(Rect position, string text, GUIStyle style) => Record("Button", position, text, style);
		public static bool Button(Rect position, GUIContent content) => Record("Button", position, content.image?.name, null);
		public static void Label(Rect position, string text) { Record("Label", position, text, null); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, image?.name, null); }

		public static string TextArea(Rect position, string text, GUIStyle style)
		{
			Record("TextArea", position, text, style);
			return text;
		}

		internal static bool Record(string kind, Rect position, string text, GUIStyle style)
		{
			position.x += area.x;
			position.y += area.y;
			drawn.Add(new Control(kind, position, text, style?.name, skin?.name));
			if (kind != "Button" || used || !(Input.click is Vector2 tap) || !position.Contains(tap))
				return false;
			return used = true;
		}

		// Each behaviour's OnGUI starts on the default skin, in the whole screen.
		internal static void Begin()
		{
			skin = null;
			area = new Rect(0, 0, Screen.width, Screen.height);
			line = 0;
			outer.Clear();
		}

		internal static void BeginArea(Rect position)
		{
			outer.Push((area, line));
			area = new Rect(area.x + position.x, area.y + position.y, position.width, position.height);
			line = 0;
		}

		internal static void EndArea() { (area, line) = outer.Pop(); }

		// The next layout control's place: down the area, as wide as asked or as the area.
		internal static bool Next(string kind, string text, GUIStyle style, GUILayoutOption[] options)
		{
			float width = options.Select(o => o.width).FirstOrDefault(w => w != null) ?? area.width;
			float height = options.Select(o => o.height).FirstOrDefault(h => h != null) ?? 20;
			line += height;
			return Record(kind, new Rect(0, line - height, width, height), text, style);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { GUI.BeginArea(screenRect); }
		public static void EndArea() { GUI.EndArea(); }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
		public static void EndScrollView() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Next("Label", text, null, options); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Next("Button", text, style, options);
		public static GUILayoutOption Width(float width) => new GUILayoutOption { width = width };
		public static GUILayoutOption Height(float height) => new GUILayoutOption { height = height };

		// The window is drawn, then its function draws inside it.
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options)
		{
			GUI.Record("Window", screenRect, text, null);
			GUI.BeginArea(screenRect);
			func(id);
			GUI.EndArea();
			return screenRect;
		}
	}
}
