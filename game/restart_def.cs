/*
 * Runs a simpler end-of-round screen with no local best and no name entry: buttons open the
 * general score list, post the score under the PlayerPrefs "wahl" name, or return to scene 1.
 * Start fetches the list into formText; when geladen is set, OnGUI opens a GUILayout window whose
 * contents DoMyWindow draws. Posts hash name, score and secretKey through restart.Md5Sum.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class restart_def : MonoBehaviour
{
	public string addScoreUrl = "http://scores.example/fo/brasil_addscore.php?";

	/// <summary>
	/// Only used inside the hash input, never sent on its own.
	/// </summary>
	private string secretKey = "YOUR_SECRET_KEY";

	public string spielname;

	[NonSerialized]
	public static int punkte;

	[NonSerialized]
	public static object leben;

	public GUIText myGUITextScore;

	private Rect textrect = new Rect(Screen.width/2-185, Screen.height/2-180, 370, 400);

	public string formText = string.Empty;
	
	public bool geladen;

	public bool speichern = true;
    
	public Texture2D high_back;

	private GUILayer test;

	public GUITexture myHighsore;

	public GUISkin style;

	public GUISkin bra;

	public string input;

	public AudioClip GO_sound;

	public Vector2 scrollPosition;

	/// <summary>
	/// Starts at screen size and is replaced by the rectangle GUILayout.Window returns on each
	/// pass.
	/// </summary>
	public Rect windowRect = new Rect(20, 20, Screen.width, Screen.height);



	//  Highscore
	[NonSerialized]
	public static string highscoreUrl = "http://scores.example/fo/brasil_display_all.php";

	public virtual void Start()
	{
		StartCoroutine(getScores());
		audio.PlayOneShot(GO_sound);
		input = PlayerPrefs.GetString("wahl");
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{

		GUI.skin = style;
		if ((GUI.Button(new Rect(Screen.width/2-50, Screen.height/2+50, 100, 100), string.Empty, "btn_high")))
		{	
			this.geladen = true;
		}

		GUI.skin = bra;
		// The second assignment wins, so the buttons below use style.
		GUI.skin = style;
		if ((GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+50, 100, 100), string.Empty, "btn_save")))
		{
			punkte = int.Parse(this.myGUITextScore.guiText.text);
			StartCoroutine(postScore(input, punkte));
			scoretrigger.points = 0;
		}


		// Returns to scene 1 without posting the score.
		if ((GUI.Button(new Rect(Screen.width/2+100, Screen.height/2+50, 100, 100), string.Empty, "btn_replay")))
		{
			scoretrigger.points = 0;
			Application.LoadLevel(1);
		}

		if (this.geladen == true)
		{
			speichern = false;
			// Unity calls DoMyWindow with window id 0 to draw the contents for as long as geladen
			// stays true.
			windowRect = GUILayout.Window(0, windowRect, DoMyWindow, "HIGHSCORE", GUILayout.Width(Screen.width - 50));

		}
	}

	public virtual void DoMyWindow(int windowID)
	{
		GUI.DrawTexture(new Rect(Screen.width / 2 - 175, Screen.height / 2 - 200, 350, 400), this.high_back);
		GUI.skin = this.bra;
		GUILayout.BeginArea(windowRect);
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(350), GUILayout.Height(350));

		string[] data = this.formText.Split('\n');

		int upper = 0;
		string[] allpoints = new string[data.Length];
		string[] allname = new string[data.Length];
		string[] split = null;
		upper = data.Length - 1;
		// Parses like restart, skipping the last newline segment and lines without a comma, but
		// GUILayout stacks the rows, so any number of entries is drawn.
		for (int i = 0; i < upper; i++) {
			split = data[i].Split(","[0]);
			if (split.Length < 2) continue;
			allname[i] = split[0];
			allpoints[i] = split[1];
			Debug.Log("nummer:" + i + " : " + split[0] + " - " + split[1]);

			// Field 0 is taken as a style name in skin bra, field 1 as the button text.
			if (GUILayout.Button(split[1], split[0]))
			{
			}
		}
		GUILayout.EndScrollView();
		GUILayout.EndArea();

		GUI.skin = style;
		if ((GUI.Button(new Rect(Screen.width / 2 + 160, Screen.height / 2 - 220, 50, 50), string.Empty, "btn_cancel")))
		{
			// Clearing geladen stops OnGUI from opening the window on the next pass.
			geladen = false;
		}
	}


	/// <summary>
	/// Same request and order as restart.postScore: reset and load scene 1 once the request
	/// returns, then log and report any error.
	/// </summary>
	public IEnumerator postScore(object spielname, object punkte)
	{
		string highscore_url = addScoreUrl + "name=" + WWW.EscapeURL(Convert.ToString(spielname)) + "&score=" + punkte + "&hash=" + restart.Md5Sum(Convert.ToString(spielname) + punkte + this.secretKey);
		WWW hs_post = new WWW(highscore_url);
		yield return hs_post;
		scoretrigger.points = 0;
		Application.LoadLevel(1);
		Debug.Log(addScoreUrl + "name=" + WWW.EscapeURL(Convert.ToString(spielname)) + "&score=" + punkte);
		if (!string.IsNullOrEmpty(hs_post.error))
		{
			print("There was an error posting the high score: " + hs_post.error);
		}
	}

	/// <summary>
	/// Puts "Loading Scores" in place first; it has no comma, so the window lists nothing until the
	/// response or "Error" arrives.
	/// </summary>
	public IEnumerator getScores()
	{
		this.formText = "Loading Scores";
		WWW hs_get = new WWW(highscoreUrl);
		yield return hs_get;
		Debug.Log(hs_get.text);
		if (!string.IsNullOrEmpty(hs_get.error))
		{
			this.formText = "Error";
		}
		else
		{
			this.formText = hs_get.text;
		}
	}
}
