/*
 * Runs the end-of-round screen: it reads the score from a HUD text, compares it with the best
 * stored under PlayerPrefs key "high", and when the score ties or beats it lets the player type a
 * name and post it. Start launches two coroutines that fill formText and PlayerformText from the
 * remote score lists; OnGUI draws them as overlays switched by geladen and play_score. Every post
 * is a GET carrying name, score and a hash from Md5Sum over name, score and secretKey; restart_def
 * reuses that Md5Sum. Once a post's request finishes, the coroutine zeroes scoretrigger.points and
 * loads scene 1.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;


[Serializable]
public class restart : MonoBehaviour
{
	/// <summary>
	/// Prefix for the general score post in postScore; it ends in '?' so the name, score and hash
	/// parameters are appended directly.
	/// </summary>
	public string addScoreUrl = "http://scores.example/fo/brasil_addscore.php?";

	/// <summary>
	/// Prefix for the named post in postPlayerScore, built the same way as addScoreUrl.
	/// </summary>
	public string addPlayerScoreUrl = "http://scores.example/fo/bo_player_addscore.php?";

	/// <summary>
	/// Only ever appended to name and score as input to Md5Sum, so it reaches the server folded
	/// into the hash parameter and never as its own parameter.
	/// </summary>
	private string secretKey = "YOUR_SECRET_KEY";

	[NonSerialized]
	public static int punkte;

	[NonSerialized]
	public static int high_save;

	[NonSerialized]
	public static object leben;

	/// <summary>
	/// Source of the score; its text must parse as an int, otherwise int.Parse throws and the rest
	/// of that OnGUI pass is not drawn.
	/// </summary>
	public GUIText myGUITextScore;

	/// <summary>
	/// Computed once, from the screen size when the component is created; on a 1024x768 screen it
	/// starts at x=282, y=204.
	/// </summary>
	private Rect textrect = new Rect(Screen.width/2-230, Screen.height/2-180, 460, 460);

	/// <summary>
	/// Raw general list, expected as lines of "name,score"; holds "Loading Scores" or "Error" until
	/// or unless the download succeeds.
	/// </summary>
	public string formText = string.Empty;

	public string PlayerformText = string.Empty;
	
	/// <summary>
	/// While true, OnGUI draws the general list overlay; the cancel buttons clear it and the switch
	/// buttons trade it with play_score.
	/// </summary>
	public bool geladen;

	public bool speichern = true;

	/// <summary>
	/// While true, OnGUI draws the player list overlay; the geladen block clears it, so the two
	/// overlays do not stay open together.
	/// </summary>
	public bool play_score;
    
	public Texture2D high_back;

	public GUITexture myHighsore;

	public GUISkin style;

	public GUISkin bra;

	public string input;

	public AudioClip GO_sound;

	/// <summary>
	/// Shared by both overlays, so switching between them keeps the scroll offset.
	/// </summary>
	public Vector2 scrollPosition;

	/// <summary>
	/// Null until the name button is tapped; from then on its text is copied into player_name on
	/// every pass.
	/// </summary>
	public TouchScreenKeyboard keyboard;

	/// <summary>
	/// Holds the placeholder "Your name" when no "player" is stored; posting is refused while it
	/// still equals that placeholder.
	/// </summary>
	public string player_name;



	//  Highscore
	[NonSerialized]
	public static string highscoreUrl = "http://scores.example/fo/brasil_display_all.php";
	/// <summary>
	/// Read-only GET endpoints for getScores and getPlayerScores.
	/// </summary>
	[NonSerialized]
	public static string playerhighscoreUrl = "http://scores.example/fo/bo_display_all.php";

	/// <summary>
	/// Starts both downloads without waiting for them, so the first passes of OnGUI see the loading
	/// texts, then plays the game-over sound.
	/// </summary>
	public virtual void Start()
	{
		StartCoroutine(getScores());
        StartCoroutine(getPlayerScores());
		audio.PlayOneShot(GO_sound);
		// input is the name sent with every postScore call; a missing "wahl" key gives the empty
		// string.
		input = PlayerPrefs.GetString("wahl");
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Base screen buttons are drawn first and the overlays last, so an open overlay is painted
	/// over them.
	/// </summary>
	public virtual void OnGUI()
	{
		// Only hides the HUD text; its content is still read below as the score.
		myGUITextScore.active = false;
		high_save = PlayerPrefs.GetInt("high");

		punkte = int.Parse(this.myGUITextScore.guiText.text);

		if (PlayerPrefs.GetString("player") != string.Empty)
		{
			player_name = PlayerPrefs.GetString("player");

		}
		// The stored name is restored on every pass, before the keyboard text is applied.
		if(PlayerPrefs.GetString("player") == string.Empty) {player_name = "Your name"; }
		// Equal counts as a new best: with nothing stored GetInt gives 0, so a score of 0 enters
		// this branch.
		if (high_save <= punkte)
		{
			GUI.skin = style;
			// Saves punkte as the best on each pass while this branch holds; on the next pass
			// high_save equals punkte, so the test stays true.
			PlayerPrefs.SetInt("high", punkte);
			PlayerPrefs.Save();
			if (GUI.Button(new Rect(Screen.width/2-150, Screen.height/2, 300, 50), player_name, "style"))
				keyboard = TouchScreenKeyboard.Open(player_name, TouchScreenKeyboardType.NamePhonePad);
				
			// Applied after the stored name was reloaded, so while a keyboard exists its current
			// text wins.
			if (keyboard != null)
				player_name = keyboard.text;

			// Uses the same rectangle as the score buttons drawn below; the post only starts once
			// the player has replaced the placeholder name.
			if(GUI.Button(new Rect(Screen.width/2, Screen.height/2+50, 100, 100), string.Empty, "btn_score") && player_name != "Your name")
			{
				punkte = int.Parse(this.myGUITextScore.guiText.text);
				// Stores the name so later rounds open with it instead of the placeholder.
				PlayerPrefs.SetString("player", player_name);
				PlayerPrefs.Save();

				// postPlayerScore also posts the same score to the general list under input and
				// then loads scene 1.
				StartCoroutine(postPlayerScore(player_name, punkte));
			}

		}

		GUI.skin = style;
		// With >= here and <= below, a score equal to the best draws both buttons, while
		// btn_score_leer alone appears only when the best is higher.
		if(high_save >= punkte)
		{
			if((GUI.Button(new Rect(Screen.width/2, Screen.height/2+50, 100, 100), string.Empty, "btn_score_leer")))
			{

			}
		
		}

		if(high_save <= punkte)
		{
			if((GUI.Button(new Rect(Screen.width/2, Screen.height/2+50, 100, 100), string.Empty, "btn_score")))
			{
				
			}
		}

		GUI.Label(new Rect(Screen.width/2-150, Screen.height/2-100, 200, 200), "Score:" + this.myGUITextScore.guiText.text);
		// Shows the value read at the top of this pass, so a best saved in this pass appears on
		// the next one.
		GUI.Label(new Rect(Screen.width/2-150, Screen.height/2-50, 300, 200), "Highscore:" + high_save);

		if((GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+50, 100, 100), string.Empty, "btn_high")))
		{	
			this.geladen = true;
		}
		// Posts under input rather than player_name; postScore zeroes scoretrigger.points again
		// and loads scene 1 once the request returns.
		if((GUI.Button(new Rect(Screen.width/2-200, Screen.height/2+50, 100, 100), string.Empty, "btn_save")))
		{
			punkte = int.Parse(this.myGUITextScore.guiText.text);
			StartCoroutine(postScore(input, punkte));
			scoretrigger.points = 0;
		}


		// Starts the post and asks for scene 2 in the same pass, whereas btn_save leaves the scene
		// change to postScore.
		if((GUI.Button(new Rect(Screen.width/2+100, Screen.height/2+50, 100, 100), string.Empty, "btn_replay")))
		{
			punkte = int.Parse(this.myGUITextScore.guiText.text);
			StartCoroutine(postScore(input, punkte));
			scoretrigger.points = 0;
			Application.LoadLevel(2);
		}

        if (play_score == true)
        {
            speichern = false;
            GUI.skin = style;

            GUI.DrawTexture(new Rect(Screen.width / 2 - 230, Screen.height / 2 - 200, 460, 460), high_back);

            GUILayout.BeginArea(textrect);
            scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(400), GUILayout.Height(400));
			
			// The player list is shown as one unparsed label, so loading and error texts are
			// visible here.
			GUILayout.Label(PlayerformText);

            GUILayout.EndScrollView();
            GUILayout.EndArea();

            // Cancel closes both overlays; btn_high switches to the general list.
            if ((GUI.Button(new Rect(Screen.width / 2 + 200, Screen.height / 2 - 220, 50, 50), string.Empty, "btn_cancel")))
            {
                geladen = false;
                play_score = false;
            }
            if ((GUI.Button(new Rect(Screen.width / 2 + 200, Screen.height / 2 - 170, 50, 50), string.Empty, "btn_high")))
            {
                geladen = true;
                play_score = false;
            }
        }

		if (geladen == true)
		{
            speichern = false;
            play_score = false;
			GUI.skin = style;

			GUI.DrawTexture(new Rect(Screen.width / 2 - 230, Screen.height / 2 - 200, 460, 460), high_back);

			GUI.skin = bra;
			GUILayout.BeginArea(textrect);
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(460), GUILayout.Height(460));
			
			// The loop stops at Length - 1, so the last segment is skipped: "a,5\nb,3\n" splits
			// into three parts and only a and b are drawn, while text without a trailing newline
			// loses its final line.
			string[] data = formText.Split('\n');
			
			int upper = 0;
			string[] allpoints = new string[data.Length];
			string[] allname = new string[data.Length];
			string[] split = null;
			upper = data.Length - 1;


			for (int i = 0; i < upper; i++) {
				split = data[i].Split(","[0]);
				// Lines without a comma, such as "Loading Scores" or "Error", are skipped, so the
				// overlay stays empty until the list arrives.
				if (split.Length < 2) continue;
				allname[i] = split[0];
				allpoints[i] = split[1];
				// Field 0 is passed as the style, so it is looked up by name in the current skin
				// bra, and field 1 is the button text.
				Debug.Log("nummer:" + i + " : " + split[0] + " - " + split[1]);


				// Entry i goes to column i/7 at x = 50 + 80*(i/7) and row i%7 at y = 60*(i%7); i=9
				// gives x=130, y=120. Indices above 32 match no branch and are not drawn.
				if(i == 0)
				{
					if ((GUI.Button(new Rect(50,   0, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 1)
				{
					if ((GUI.Button(new Rect(50,  60, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 2)
				{
					if ((GUI.Button(new Rect(50, 120, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 3)
				{
					if((GUI.Button(new Rect(50, 180, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 4)
				{
					if((GUI.Button(new Rect(50, 240, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 5)
				{
					if((GUI.Button(new Rect(50, 300, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 6)
				{   
					if((GUI.Button(new Rect(50, 360, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 7)
				{
					if ((GUI.Button(new Rect(130, 0, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 8)
				{
					if ((GUI.Button(new Rect(130, 60, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 9)
				{
					if ((GUI.Button(new Rect(130, 120, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 10)
				{
					if((GUI.Button(new Rect(130, 180, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 11)
				{
					if((GUI.Button(new Rect(130, 240, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 12)
				{
					if((GUI.Button(new Rect(130, 300, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 13)
				{   
					if((GUI.Button(new Rect(130, 360, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 14)
				{
					if ((GUI.Button(new Rect(210, 0, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 15)
				{
					if ((GUI.Button(new Rect(210, 60, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 16)
				{
					if ((GUI.Button(new Rect(210, 120, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 17)
				{
					if((GUI.Button(new Rect(210, 180, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 18)
				{
					if((GUI.Button(new Rect(210, 240, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 19)
				{
					if((GUI.Button(new Rect(210, 300, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 20)
				{   
					if((GUI.Button(new Rect(210, 360, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 21)
				{
					if ((GUI.Button(new Rect(290, 0, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 22)
				{
					if ((GUI.Button(new Rect(290, 60, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 23)
				{
					if ((GUI.Button(new Rect(290, 120, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 24)
				{
					if((GUI.Button(new Rect(290, 180, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 25)
				{
					if((GUI.Button(new Rect(290, 240, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 26)
				{
					if((GUI.Button(new Rect(290, 300, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 27)
				{   
					if((GUI.Button(new Rect(290, 360, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 28)
				{
					if ((GUI.Button(new Rect(370, 0, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 29)
				{
					if ((GUI.Button(new Rect(370, 60, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 30)
				{
					if ((GUI.Button(new Rect(370, 120, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 31)
				{
					if((GUI.Button(new Rect(370, 180, 50, 50), split[1], split[0])))
					{
					}
				}
				else if(i == 32)
				{
					if((GUI.Button(new Rect(370, 240, 50, 50), split[1], split[0])))
					{
					}
				}
			}
			// These must pair with the Begin calls even when no entry is drawn.
			GUILayout.EndScrollView();
			GUILayout.EndArea();

			// Switches back to style for the close and switch buttons, which use screen
			// coordinates outside the area.
			GUI.skin = style;
			if ((GUI.Button(new Rect(Screen.width / 2 + 200, Screen.height / 2 - 220, 50, 50), string.Empty, "btn_cancel")))
            {
				geladen = false;
			}
			// Moves from the general list to the player list.
			if ((GUI.Button(new Rect(Screen.width / 2 + 200, Screen.height / 2 - 170, 50, 50), string.Empty, "btn_score")))
            {
                play_score = true;
                geladen = false;
			}
		}
	}

    /// <summary>
    /// The hash is computed over the unescaped name, while only the URL copy of the name is
    /// escaped; "Ana" with 120 hashes "Ana120" followed by secretKey.
    /// </summary>
    public IEnumerator postScore(object spielname, object punkte)
    {
        string highscore_url = addScoreUrl + "name=" + WWW.EscapeURL(Convert.ToString(spielname)) + "&score=" + punkte + "&hash=" + Md5Sum(Convert.ToString(spielname) + punkte + this.secretKey);
        WWW hs_post = new WWW(highscore_url);
        // The scene change and reset happen once the request finishes, before its error is
        // checked.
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
    /// Same request shape as postScore against the player endpoint; once it returns it also starts
    /// postScore with input and the same score.
    /// </summary>
    public IEnumerator postPlayerScore(object spielname, object punkte)
    {
        string player_highscore_url = addPlayerScoreUrl + "name=" + WWW.EscapeURL(Convert.ToString(spielname)) + "&score=" + punkte + "&hash=" + Md5Sum(Convert.ToString(spielname) + punkte + this.secretKey);
        WWW hs_post = new WWW(player_highscore_url);
        yield return hs_post;
        StartCoroutine(this.postScore(input, punkte));
        scoretrigger.points = 0;
        Application.LoadLevel(1);
        Debug.Log(addPlayerScoreUrl + "name=" + WWW.EscapeURL(Convert.ToString(spielname)) + "&score=" + punkte);
        if (!string.IsNullOrEmpty(hs_post.error))
        {
            print("There was an error posting the high score: " + hs_post.error);
        }
    }

	// The hash that a score post carries: the MD5 of name, score and secret key, in lowercase hex.
	public static string Md5Sum(string text)
	{
		// The 16 digest bytes come back as dash-separated pairs; removing the dashes leaves 32 hex
		// characters.
		return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
	}

	/// <summary>
	/// The loading text contains no comma, so the general overlay draws no entries for it.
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

    /// <summary>
    /// Unlike formText, this text is shown verbatim, so its loading and error messages reach the
    /// player.
    /// </summary>
    public IEnumerator getPlayerScores()
    {
        PlayerformText = "Loading Player Scores";

        WWW hss_get = new WWW(playerhighscoreUrl);
        yield return hss_get;
        Debug.Log(hss_get.text);
        if (!string.IsNullOrEmpty(hss_get.error))
        {
            this.PlayerformText = "Error";
        }
        else
        {
            this.PlayerformText = hss_get.text;
        }
    }
}
