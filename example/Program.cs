// The example host: plays Unity's part for the game. It builds the levels (Levels.cs), loads level 0
// and runs frames from the commands typed on standard input, one a line.
using System;
using System.Linq;
using UnityEngine;

Engine.Levels = level =>
{
	Console.WriteLine("level " + level);
	Levels.Build(level);
};
Application.LoadLevel(0);
Engine.Frame();
// Level 0 is built at the end of that frame and draws in the next.
Engine.Frame();

string line;
while (!Engine.Quit && (line = Console.ReadLine()) != null && line != "quit")
{
	var words = line.Split(' ');
	var rest = line.Substring(words[0].Length).Trim();
	switch (words[0])
	{
		case "click":
			Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
			Engine.Frame();
			break;
		case "frames":
			for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0 && !Engine.Quit; n--)
				Engine.Frame();
			break;
		case "hit":
		case "leave":
		case "enter":
			GameObject a = Find(words[1]), b = Find(words[2]);
			if (a == null || b == null)
			{
				Console.WriteLine("no such object");
				break;
			}
			if (words[0] == "hit")
				Engine.Collide(a, b);
			else if (words[0] == "leave")
				Engine.Separate(a, b);
			else
				Engine.Trigger(a, b);
			Engine.Frame();
			break;
		case "type":
			if (!Engine.Type(rest))
				Console.WriteLine("no touch keyboard");
			break;
		case "background":
		case "foreground":
			Engine.Pause(words[0] == "background");
			Engine.Frame();
			break;
		case "screen":
			foreach (var c in Engine.Drawn)
				Console.WriteLine($"{c.Kind} {c.Rect.x},{c.Rect.y},{c.Rect.width},{c.Rect.height} {c.Style} {c.Text}");
			foreach (var g in Levels.Objects.Where(g => g != null && g.active))
			{
				if (g.guiText != null)
					Console.WriteLine($"GUIText {g.name} {g.guiText.text}");
				var mesh = g.GetComponent<TextMesh>();
				if (mesh != null)
					Console.WriteLine($"TextMesh {g.name} {mesh.text}");
			}
			break;
		default:
			Console.WriteLine("commands: click X Y, frames N, hit A B, leave A B, enter A B, type TEXT, background, foreground, screen, quit");
			break;
	}
}

// An active object of the level by name, else by tag.
static GameObject Find(string name) => Levels.Objects.FirstOrDefault(g => g != null && g.active && g.name == name) ?? GameObject.FindWithTag(name);
