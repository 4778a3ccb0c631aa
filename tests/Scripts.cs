/*
 * Builds each script on bare GameObjects with its public fields set by hand, then runs frames and
 * reads positions, drawn controls, prefs, sounds, Engine.Level or Engine.Quit. No level is built,
 * so each test's scene holds only what it adds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Scripts that live in no level of the example: their objects are built here as a level would hold them.
public class Scripts : GameTest
{
	[Fact]
	public void TeamChoicePagesByFourAndSavesTheTappedFlag()
	{
		Add<bra_play>("auswahl");
		Engine.Frame();
		// The two controls drawn before the flags are skipped, and the next four are the flag
		// buttons of the page.
		Assert.Equal(new[] { "1", "2", "3", "4" }, Engine.Drawn.Skip(2).Take(4).Select(c => c.Style));
		Tap("btn_links");
		Assert.NotNull(Shown("1"));
		for (int n = 0; n < 8; n++)
			Tap("btn_rechts");
		Tap("btn_links");
		// Eight taps right and one tap left land on the page of 25 to 28.
		Assert.Equal(new[] { "25", "26", "27", "28" }, Engine.Drawn.Skip(2).Take(4).Select(c => c.Style));
		Tap("26");
		Assert.Equal("26", PlayerPrefs.GetString("wahl"));
		// Tapping flag 26 saves it as wahl and loads level 2.
		Assert.Equal(2, Engine.Level);
	}

	[Fact]
	public void ExitQuits()
	{
		Add<beenden>("exit");
		Engine.Frame();
		Assert.Equal(new Rect(954, 0, 70, 70), Shown("btn_exit").Rect);
		Tap("btn_exit");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void MenuStubClearsTheWindowAndScoreEachGuiPass()
	{
		var menu = Add<go_00>("menu");
		// A static score of 5 is read back as 0 after one click and frame.
		go_00.score = 5;
		Engine.Click(1, 1);
		Engine.Frame();
		Assert.False(menu.windowOpen);
		Assert.Equal(0, go_00.score);
	}

	[Fact]
	public void LevelStartWaitsForTheFirstTap()
	{
		var player = new GameObject("owl") { tag = "Player" };
		player.AddComponent<Rigidbody>();
		var obstacle = new GameObject("mauer") { tag = "hinderniss" };
		var begin = Add<GUITexture>("start").gameObject.AddComponent<start_level>();
		begin.start_hinderniss = obstacle;
		Frames(2);
		Assert.False(player.rigidbody.useGravity);
		Assert.False(obstacle.active);
		Engine.Click(1, 1);
		Engine.Frame();
		Assert.True(player.rigidbody.useGravity);
		Assert.True(obstacle.active);
		Assert.False(begin.guiTexture.enabled);
	}

	[Fact]
	public void MoversScrollSwingSpinAndFollowTheFinger()
	{
		var scroller = Add<hinderniss_move_level>("stein");
		scroller.speed = 0.5f;
		var wall = Add<steinmauer_move>("mauer");
		wall.startPos = new GameObject("a");
		wall.endPos = new GameObject("b");
		wall.endPos.transform.position = new Vector3(3, 0, 0);
		wall.Speed = 3;
		var spinner = Add<rotate>("rad");
		var finger = Add<object_touch>("finger");
		Frames(2);
		// At speed 0.5, two frames carry the scroller to x -1, 0.5 a frame. The wall, moving from
		// x 0 toward x 3 at Speed 3, reaches 0.6 after two frames and 2.7 after twelve.
		Assert.Equal(-1f, scroller.transform.position.x, 3);
		Assert.Equal(0.1f, spinner.transform.rotation.eulerAngles.z, 3);
		Assert.Equal(0.6f, wall.transform.position.x, 3);
		Frames(10);
		Assert.Equal(2.7f, wall.transform.position.x, 3);
		Engine.Touch(30, -60);
		Engine.Frame();
		// A touch at 30,-60 puts the finger object at 1,-2, a factor of 30 between the two.
		Assert.Equal(new Vector3(1, -2, 0), finger.transform.position);
	}

	[Fact]
	public void CameraEasesTowardTheTargetKeepingDepth()
	{
		var follower = Add<SmoothFollow2D>("kamera");
		follower.transform.position = new Vector3(0, 0, -10);
		follower.target = new GameObject("owl").transform;
		follower.target.position = new Vector3(10, 5, 3);
		Frames(3);
		var early = follower.transform.position;
		Assert.InRange(early.x, 0.1f, 5f);
		Frames(60);
		Assert.InRange(follower.transform.position.x, early.x, 10f);
		Assert.Equal(5f, follower.transform.position.y, 1);
		// The camera nears the target's x and y but keeps its own z of -10, not the target's 3.
		Assert.Equal(-10f, follower.transform.position.z);
	}

	[Fact]
	public void AnimatedSpriteShowsEachFrameInTurn()
	{
		var sprite = Add<Uni2DSprite>("sprite");
		var animation = sprite.gameObject.AddComponent<AnimatedSprite>();
		animation.frameTime = 1 / 30f;
		animation.frameTextures = new[] { new Texture2D { name = "0" }, new Texture2D { name = "1" }, new Texture2D { name = "2" } };
		// Select is lazy, so each Engine.Frame runs as ToArray reads the next name. With frameTime
		// equal to one frame, the textures advance one per frame, starting at "1" and wrapping
		// after "2".
		var shown = Enumerable.Range(0, 4).Select(n => { Engine.Frame(); return sprite.spriteQuadMaterial.mainTexture.name; });
		Assert.Equal(new[] { "1", "2", "0", "1" }, shown.ToArray());
	}

	[Fact]
	public void ScreenFitPlacesByWidthAndHeight()
	{
		Screen.width = 640;
		var bar = Add<balken_pos_links>("balken");
		var green = Add<green_links>("gruen");
		var logo = Add<GUITexture>("logo");
		logo.pixelInset = new Rect(0, 0, 100, 50);
		logo.gameObject.AddComponent<logo_pos>();
		var score = Add<GUIText>("score");
		score.gameObject.AddComponent<scoreposition>();
		var select = Add<GUIText>("text");
		select.gameObject.AddComponent<select_text_pos>();
		Engine.Frame();
		Assert.Equal(-7.344366f, bar.transform.position.x);
		Assert.Equal(-7.40832f, green.transform.position.x);
		Assert.Equal(new Rect(270, 192, 320, 50), logo.pixelInset);
		Assert.Equal(768, score.pixelOffset.y);
		Assert.Equal(284, select.pixelOffset.y);
		// The bar's x is checked again at width 800 to show that it follows the screen width.
		Screen.width = 800;
		var wide = Add<balken_pos_links>("balken800");
		Engine.Frame();
		Assert.Equal(-7.758578f, wide.transform.position.x);
	}

	[Fact]
	public void OwlPicksUpNuggetsAndSetsOffSounds()
	{
		var owl = new GameObject("Sprite_owl00");
		var score = Add<GUIText>("score");
		score.text = "4";
		var nugget = Add<nuggettrigger>("nugget");
		nugget.scorer_text = score;
		var dark = Add<AudioSource>("dunkel");
		dark.gameObject.AddComponent<dunkel_sound>();
		var bang = Add<AudioSource>("knall");
		var knall = bang.gameObject.AddComponent<play_knall>();
		knall.knall_sound = new AudioClip();
		Engine.Frame();
		Engine.Trigger(nugget.gameObject, owl);
		Engine.Collide(dark.gameObject, owl);
		Engine.Collide(bang.gameObject, owl);
		Engine.Frame();
		// The nugget trigger adds 1 to the score text, from 4 to 5, and removes the nugget.
		Assert.Equal("5", score.text);
		Assert.True(nugget == null);
		Assert.True(dark.isPlaying && dark.loop);
		Assert.Equal(new[] { knall.knall_sound }, bang.played);
		Engine.Separate(owl, dark.gameObject);
		// The dunkel sound loops only while the owl touches it and stops when they separate.
		Assert.False(dark.isPlaying || dark.loop);
	}

	[Fact]
	public void ReplayTextureLoadsTheChoiceAndKeptObjectsOutliveLoads()
	{
		Add<click_replay>("texture_play");
		var kept = Add<dont_destroy>("musik");
		Engine.Click(1, 1);
		Engine.Frame();
		Assert.Equal(1, Engine.Level);
		Assert.True(kept != null);
		// After the load, the dont_destroy object is the only one left in the scene, and
		// texture_play is gone with the rest.
		Assert.Equal(new[] { kept.gameObject }, Engine.scene);
	}
}
