/*
 * Drives the example's levels through GameTest's helpers: Load builds a level and runs two frames,
 * Tap presses the last drawn control of a style, and loads records every level number loaded, so
 * its asserted sequences trace where each button sent the game. StartRound and GameOver first put
 * a round into a known state. Tests that post or read scores call Serve first, since Post and Get
 * use the URL that Serve sets.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The example's levels at work: the menu, and a round of the game in level 2.
public class Round : GameTest
{
	/// <summary>
	/// The click at 500,300 is the first tap that starts the round, as
	/// FirstTapShowsObstaclesAndBallAndStartsTheClock checks, and the three frames run the started
	/// round before a test reads it.
	/// </summary>
	void StartRound()
	{
		Load(2);
		Engine.Click(500, 300);
		Frames(3);
	}

	/// <summary>
	/// The score is set before Load so the level starts with it. game_over is switched on by hand
	/// in place of playing a round out, and the two frames let its controls be drawn for Shown and
	/// Tap.
	/// </summary>
	void GameOver(int score)
	{
		scoretrigger.points = score;
		Load(2);
		Named("game_over").active = true;
		Frames(2);
	}

	[Fact]
	public void MenuListsTheTeamsAndStartsAGame()
	{
		Serve();
		// Two team scores let the order be checked: GER with 20 is drawn at y 204 and BRA with 12
		// at y 264, so the higher score sits 60 pixels higher.
		Post("/fo/brasil_addscore.php", "BRA", 12);
		Post("/fo/brasil_addscore.php", "GER", 20);
		Load(0);
		Tap("btn_high");
		Assert.Equal(new Control("Button", new Rect(332, 264, 50, 50), "12", "BRA", "bra"), Shown("BRA"));
		Assert.Equal(new Rect(332, 204, 50, 50), Shown("GER").Rect);
		Tap("btn_cancel");
		Assert.Null(Shown("GER"));
		Tap("coming");
		Assert.InRange(int.Parse(PlayerPrefs.GetString("wahl")), 1, 31);
		Load(0);
		Tap("btn_play");
		// One entry per load: 0 from the first Load, 2 from the coming tap, 0 from the second Load
		// and 1 from btn_play.
		Assert.Equal(new[] { 0, 2, 0, 1 }, loads);
	}

	[Fact]
	public void FirstTapShowsObstaclesAndBallAndStartsTheClock()
	{
		Load(2);
		Assert.False(Named("Sprite_owl00").rigidbody.useGravity);
		Assert.False(Named("ball").active);
		Engine.Click(500, 300);
		Engine.Frame();
		Assert.True(Named("ball").active && Named("hindernisse").active);
		Assert.NotNull(Named("uhr").GetComponent<uhrtimer>());
		Assert.False(Named("start").guiTexture.enabled);
	}

	[Fact]
	public void TapJumpsAtMostOncePerHangTime()
	{
		Load(2);
		var owl = Named("Sprite_owl00").rigidbody;
		Engine.Click(500, 300);
		Engine.Frame();
		// The next tap, inside thirty frames, leaves the velocity at 2, and the one after them
		// lifts it to 4, so a jump adds 2 rather than setting the velocity.
		Assert.Equal(2f, owl.velocity.y, 3);
		Engine.Click(500, 300);
		Frames(30);
		Assert.Equal(2f, owl.velocity.y, 3);
		Engine.Click(500, 300);
		Engine.Frame();
		Assert.Equal(4f, owl.velocity.y, 3);
	}

	[Fact]
	public void LivesAndParrotHeadsAreShown()
	{
		PlayerPrefs.SetString("wahl", "7");
		start.leben = 2;
		start.pap = 3;
		Load(2);
		// With leben 2 and pap 3, two ball7 icons wear the bra_style skin, and the heads split
		// into 3 pap_head_col and 2 pap_head, five in all.
		Assert.Equal(2, Count("ball7"));
		Assert.Equal("bra_style", Shown("ball7").Skin);
		Assert.Equal(3, Count("pap_head_col"));
		Assert.Equal(2, Count("pap_head"));
	}

	[Fact]
	public void PauseStopsTimeAndMuteSilences()
	{
		StartRound();
		var owl = Named("Sprite_owl00").GetComponent<click>();
		var obstacle = Named("hindernisse").GetComponent<hinderniss_move>().hclone.transform;
		Tap("btn_pause");
		float x = obstacle.position.x;
		Frames(5);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(x, obstacle.position.x);
		// Back from the background, a game paused with btn_pause is still paused.
		Engine.Pause(true);
		Engine.Pause(false);
		Engine.Frame();
		Assert.NotNull(Shown("btn_cont"));
		Tap("btn_cont");
		Assert.Equal(1, Time.timeScale);
		Assert.True(obstacle.position.x < x);
		Tap("btn_mute");
		Assert.True(owl.audio.mute && AudioListener.pause);
		Tap("btn_unmute");
		Assert.False(owl.audio.mute || AudioListener.pause);
		Engine.Pause(true);
		Assert.True(owl.paused);
	}

	[Fact]
	public void ObstaclesScrollLeftAndAreReplacedAtThirty()
	{
		StartRound();
		var move = Named("hindernisse").GetComponent<hinderniss_move>();
		float x = move.hclone2.transform.position.x;
		Object.Destroy(move.hclone);
		var names = new List<string>();
		for (int n = 0; n < 40; n++)
		{
			// Each pass puts hclone3 off the left end at x -16, and two frames later it is back
			// between 29.7 and 30; forty passes sample which names come up.
			move.hclone3.transform.position = new Vector3(-16, 5, 0);
			Frames(2);
			Assert.InRange(move.hclone3.transform.position.x, 29.7f, 30f);
			names.Add(move.hclone3.name);
		}
		Assert.InRange(move.hclone.transform.position.x, 20f, 30f);
		Assert.True(move.hclone2.transform.position.x < x);
		Assert.All(names, name => Assert.Matches("^[a-hj]\\(Clone\\)$", name));
		Assert.Equal("hinderniss", move.hclone4.tag);
	}

	[Fact]
	public void BallWearsTheTeamPlaysItsSoundsAndCostsLives()
	{
		PlayerPrefs.SetString("wahl", "5");
		StartRound();
		var ball = Named("ball");
		var kick = ball.GetComponent<ball_kollision>();
		Assert.Equal("5", ball.renderer.material.mainTexture.name);
		Engine.Collide(ball, Named("Sprite_owl00"));
		Engine.Collide(ball, new GameObject("busch") { tag = "Busch" });
		Engine.Collide(ball, Named("papagei"));
		Assert.Equal(new[] { kick.ball_sound, kick.ball_busch, kick.ball_pap }, ball.audio.played);
		// Hitting an obstacle with leben 3 leaves 2 and reloads level 2, so loads holds
		// StartRound's load and the reload.
		Engine.Collide(ball, GameObject.FindWithTag("hinderniss"));
		Engine.Frame();
		Assert.Equal(2, start.leben);
		Assert.Equal(new[] { 2, 2 }, loads);
		// With one left, the hit shows game_over instead of reloading, and leben goes back to 3
		// for the next run.
		start.leben = 1;
		StartRound();
		Engine.Collide(Named("ball"), GameObject.FindWithTag("hinderniss"));
		Engine.Frame();
		Assert.True(Named("game_over").active);
		Assert.Equal(3, start.leben);
		Assert.Equal(new[] { 2, 2, 2 }, loads);
	}

	[Fact]
	public void FifthParrotEndsTheRound()
	{
		StartRound();
		for (int n = 1; n <= 5; n++)
		{
			var parrot = GameObject.FindWithTag("papagei");
			Engine.Collide(Named("ball"), parrot);
			Engine.Frame();
			Assert.True(parrot == null);
			// start.pap counts the hits from 1 to 4 and falls back to 0 on the fifth, which also
			// ends the round.
			Assert.Equal(n % 5, start.pap);
		}
		Assert.Equal(5, Engine.scene.Count(g => g.name == "federn(Clone)"));
		Assert.False(Named("hindernisse").active || Named("ball").active);
		Assert.True(Named("game_over").active);
	}

	[Fact]
	public void BallThroughTheTriggerScores()
	{
		StartRound();
		Engine.Trigger(Named("tor"), Named("ball"));
		Engine.Frame();
		Assert.Equal("1", Named("score").guiText.text);
	}

	[Fact]
	public void ClockCountsDownAndTheOwlTakesTime()
	{
		StartRound();
		var clock = Named("uhr").GetComponent<TextMesh>();
		Assert.Equal("00:59", clock.text);
		// Thirty frames take the clock from 00:59 to 00:58, and the check below likewise counts
		// one frame as 1/30 of a second.
		Frames(30);
		Assert.Equal("00:58", clock.text);
		var sound = Add<AudioSource>("uhr_bonus");
		sound.gameObject.AddComponent<uhrtrigger>().squirt = Engine.Prefab("squirt");
		sound.clip = new AudioClip { length = 1 };
		float before = uhrtimer.timer;
		Engine.Trigger(sound.gameObject, Named("Sprite_owl00"));
		Engine.Frame();
		Assert.Equal(before + 10 - 1 / 30f, uhrtimer.timer, 3);
		// The clock is gone, and its sound plays on.
		Assert.True(sound.gameObject == null);
		Assert.Contains(Engine.scene, g => g.audio != null && g.audio.isPlaying && g.audio.clip == sound.clip);
		Assert.Contains(Engine.scene, g => g.name == "squirt(Clone)");
		// A timer below one frame's 1/30 runs out on the next frame. Game over then resets leben
		// to 3 and pap to 0, and the next round starts the clock near 59 again.
		uhrtimer.timer = 0.02f;
		start.leben = 1;
		start.pap = 2;
		Engine.Frame();
		Assert.True(Named("game_over").active);
		Assert.Equal(new[] { 3, 0 }, new[] { start.leben, start.pap });
		StartRound();
		Assert.InRange(uhrtimer.timer, 58.9f, 59f);
	}

	[Fact]
	public void NewBestAsksForANameAndPostsPlayerThenTeam()
	{
		Serve();
		PlayerPrefs.SetString("wahl", "3");
		PlayerPrefs.SetInt("high", 10);
		GameOver(15);
		Assert.Equal(new[] { "Score:15", "Highscore:15" }, Engine.Drawn.Where(c => c.Kind == "Label").Select(c => c.Text));
		Assert.Equal("Your name", Shown("style").Text);
		// Tapping btn_score before a name is typed posts nothing, so the player list stays empty.
		Tap("btn_score");
		Assert.Equal("", Get("/fo/bo_display_all.php"));
		Tap("style");
		Engine.Type("Anna");
		Tap("btn_score");
		Assert.Equal("Anna,15\n", Get("/fo/bo_display_all.php"));
		// The team list gets the wahl value 3 as its name, with the same score of 15.
		Assert.Equal("3,15\n", Get("/fo/brasil_display_all.php"));
		Assert.Equal(new[] { "Anna", "15" }, new[] { PlayerPrefs.GetString("player"), PlayerPrefs.GetInt("high").ToString() });
		Assert.Equal(new[] { 2, 1 }, loads);
	}

	[Fact]
	public void GameOverShowsTheListsAndPostsTheTeamScore()
	{
		Serve();
		Post("/fo/brasil_addscore.php", "GER", 20);
		Post("/fo/bo_player_addscore.php", "Anna", 15);
		PlayerPrefs.SetString("wahl", "3");
		PlayerPrefs.SetInt("high", 50);
		GameOver(4);
		Assert.Null(Shown("style"));
		Tap("btn_high");
		Assert.Equal("20", Shown("GER").Text);
		Tap("btn_score");
		Assert.Equal("Anna,15\n", Engine.Drawn.Last(c => c.Kind == "Label").Text);
		Tap("btn_save");
		// The team list is kept highest first: 4 goes below GER's 20 here, and 30 goes above it
		// after the replay.
		Assert.Equal("GER,20\n3,4\n", Get("/fo/brasil_display_all.php"));
		GameOver(30);
		Tap("btn_replay");
		Assert.Equal("3,30\nGER,20\n", Get("/fo/brasil_display_all.php"));
		Assert.Equal(new[] { 2, 1, 2, 2 }, loads);
	}
}
