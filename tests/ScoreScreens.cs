/*
 * Checks the score screens against the local score server, with each screen built by hand on a
 * score GUIText. Level loads are only recorded, so a tap that loads a level leaves the test's
 * objects to read. GameOver<T> adds a camera with a GUILayer and the score text with an
 * AudioSource, attaches T, hands it the text and runs two frames so its controls are drawn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The score screens that no level of the example holds, against the score server stand-in.
public class ScoreScreens : GameTest
{
	public ScoreScreens() { Engine.Levels = loads.Add; }

	static T GameOver<T>(string score) where T : MonoBehaviour, new()
	{
		new GameObject("kamera").AddComponent<Camera>().gameObject.AddComponent<GUILayer>();
		var text = Add<GUIText>("score");
		text.text = score;
		text.gameObject.AddComponent<AudioSource>();
		var screen = Levels.Add<T>(text.gameObject);
		// The field is looked up by name on each T. If T had no public myGUITextScore, GetField
		// would return null and SetValue would throw.
		typeof(T).GetField("myGUITextScore").SetValue(screen, text);
		Frames(2);
		return screen;
	}

	[Fact]
	public void ShortGameOverListsInAWindowAndPostsTheTeamScore()
	{
		Serve();
		Post("/fo/brasil_addscore.php", "GER", 20);
		Post("/fo/brasil_addscore.php", "BRA", 12);
		Post("/fo/brasil_addscore.php", "ITA", 5);
		PlayerPrefs.SetString("wahl", "4");
		GameOver<restart_def>("7");
		Tap("btn_high");
		Assert.Equal("HIGHSCORE", Engine.Drawn.Single(c => c.Kind == "Window").Text);
		Assert.Equal(new[] { "20", "12", "5" }, new[] { Shown("GER").Text, Shown("BRA").Text, Shown("ITA").Text });
		Tap("btn_replay");
		GameOver<restart_def>("7");
		Tap("btn_save");
		Assert.Equal(new[] { 1, 1 }, loads);
		// The replay and the save each load level 1, and the saved 4,7 is filed between BRA's 12
		// and ITA's 5.
		Assert.Equal("GER,20\nBRA,12\n4,7\nITA,5\n", Get("/fo/brasil_display_all.php"));
	}

	[Fact]
	public void LevelGameOverPostsTheTypedNameAndShowsTheServerText()
	{
		Serve();
		Post("/fo/addscore.php", "Ann", 3, "mySecretKey");
		GameOver<restart_level>("9");
		Tap("btn_high");
		Assert.Equal("Ann,3\n", Engine.Drawn.Single(c => c.Kind == "TextArea").Text);
		Tap("style");
		Engine.Type("Tom");
		Engine.Frame();
		Tap("btn_save");
		// Tom's 9 goes above Ann's 3 in the server's text.
		Assert.Equal("Tom,9\nAnn,3\n", Get("/fo/display.php"));
		GameOver<restart_level>("1");
		Tap("style");
		Engine.Type("level");
		Engine.Frame();
		Tap("btn_save");
		GameOver<restart_level>("1");
		Tap("btn_replay");
		// The save after Tom loads 1, the save after typing "level" loads 2, and the replay loads
		// 2.
		Assert.Equal(new[] { 1, 2, 2 }, loads);
	}

	[Fact]
	public void ScorePanelSwitchesBetweenTeamAndPlayerLists()
	{
		Serve();
		Post("/fo/brasil_addscore.php", "GER", 20);
		Post("/fo/bo_player_addscore.php", "Anna", 15);
		Levels.Add<highScore>(new GameObject("panel"));
		Frames(2);
		Tap("btn_high");
		Assert.Equal(new Control("Button", new Rect(332, 204, 50, 50), "20", "GER", "bra"), Shown("GER"));
		Tap("btn_score");
		Assert.Null(Shown("GER"));
		Assert.Equal("Anna,15\n", Engine.Drawn.Single(c => c.Kind == "Label").Text);
		Tap("btn_high");
		Assert.NotNull(Shown("GER"));
		Tap("btn_cancel");
		Assert.Null(Shown("GER"));
		Assert.Null(Shown("btn_cancel"));
	}

	[Fact]
	public void WithoutAServerTheListsShowTheErrorText()
	{
		// FreePort's port is closed again and nothing listens on it, so each score request fails.
		Levels.Server = "http://127.0.0.1:" + FreePort();
		Levels.PointScores();
		Load(0);
		var panel = Add<highScore>("panel");
		Frames(2);
		Assert.Equal("Error beim laden", Named("menu").GetComponent<go_play>().formText);
		Assert.Equal("Error", panel.formText);
		Assert.Equal("Error", panel.PlayerformText);
		// First takes the earliest drawn btn_high, where Tap would press the last one.
		var open = Engine.Drawn.First(c => c.Style == "btn_high");
		Engine.Click(open.Rect.x + 1, open.Rect.y + 1);
		Engine.Frame();
		Assert.NotNull(Shown("btn_cancel"));
		Assert.DoesNotContain(Engine.Drawn, c => c.Skin == "bra");
	}
}
