// The example's levels: the objects that the game's scenes hold, built from its scripts as their
// LoadLevel numbers and fields use them. Textures, clips and skins are blank placeholders named after their fields.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Levels
{
	// The score server; the scripts' score URL fields keep their paths.
	public static string Server = Environment.GetEnvironmentVariable("SCORE_SERVER") ?? "http://127.0.0.1:8080";
	// What the level last built holds, for the host to find by name.
	public static readonly List<GameObject> Objects = new List<GameObject>();

	public static string At(string url) => Server + url.Substring(url.IndexOf("/fo/"));

	// The score URLs that the scripts keep in static fields.
	public static void PointScores()
	{
		go_play.highscoreUrl = At(go_play.highscoreUrl);
		highScore.highscoreUrl = At(highScore.highscoreUrl);
		highScore.playerhighscoreUrl = At(highScore.playerhighscoreUrl);
		restart.highscoreUrl = At(restart.highscoreUrl);
		restart.playerhighscoreUrl = At(restart.playerhighscoreUrl);
		restart_def.highscoreUrl = At(restart_def.highscoreUrl);
	}

	public static void Build(int level)
	{
		Objects.Clear();
		PointScores();
		if (level == 0)
		{
			Add<go_play>(Object("menu"));
			Add<beenden>(Object("exit"));
		}
		if (level == 1)
			Add<bra_play>(Object("auswahl"));
		if (level == 2)
			Game();
	}

	static void Game()
	{
		var owl = Object("Sprite_owl00", "Player");
		owl.AddComponent<Rigidbody>();
		owl.AddComponent<AudioSource>();
		Add<click>(owl);

		var score = Object("score").AddComponent<GUIText>();
		score.text = "0";
		var clock = Object("uhr");
		clock.AddComponent<TextMesh>().text = "00:59";

		var overlay = Object("game_over");
		overlay.AddComponent<GUITexture>();
		overlay.AddComponent<AudioSource>();
		Add<restart>(overlay).myGUITextScore = score;
		overlay.active = false;

		var spawner = Object("hindernisse");
		var move = Add<hinderniss_move>(spawner);
		foreach (var letter in "abcdefghij")
		{
			var obstacle = Engine.Prefab(letter.ToString());
			obstacle.tag = "hinderniss";
			typeof(hinderniss_move).GetField(obstacle.name).SetValue(move, obstacle);
		}
		spawner.active = false;

		var feathers = Engine.Prefab("federn");
		var ball = Object("ball", "ball");
		ball.AddComponent<Renderer>();
		ball.AddComponent<AudioSource>();
		var kick = Add<ball_kollision>(ball);
		for (int n = 1; n <= 32; n++)
			typeof(ball_kollision).GetField("tex" + n).SetValue(kick, new Texture { name = n.ToString() });
		kick.myGUITextureObject = overlay.guiTexture;
		kick.myGUITextScore = score;
		kick.federn = feathers;

		for (int n = 0; n < 5; n++)
		{
			var parrot = Add<kollision>(Object("papagei", "papagei"));
			parrot.myGUITextureObject = overlay.guiTexture;
			parrot.myGUITextScore = parrot.scorer_text = score;
			parrot.stop_hinderniss = spawner;
			parrot.ball = ball;
			parrot.federn = feathers;
		}

		Add<scoretrigger>(Object("tor")).scorer_text = score;

		// Built asleep, so that start's Awake finds its clip.
		var picture = Object("start");
		picture.active = false;
		picture.AddComponent<GUITexture>();
		picture.AddComponent<AudioSource>();
		var begin = Add<start>(picture);
		begin.start_hinderniss = spawner;
		begin.uhr_zeit = clock;
		begin.ball = ball;
		begin.kollision_zeit = overlay;
		picture.active = true;
	}

	static GameObject Object(string name, string tag = "Untagged")
	{
		var made = new GameObject(name) { tag = tag };
		Objects.Add(made);
		return made;
	}

	// The script, with a placeholder for each texture, clip and skin field, and its score URLs on the server.
	public static T Add<T>(GameObject owner) where T : MonoBehaviour, new()
	{
		var script = owner.AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
			if (field.FieldType == typeof(GUISkin) || field.FieldType == typeof(AudioClip) || typeof(Texture).IsAssignableFrom(field.FieldType))
			{
				var placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(script, placeholder);
			}
			else if (field.Name.EndsWith("Url") && !field.IsStatic)
				field.SetValue(script, At((string)field.GetValue(script)));
		return script;
	}
}
