/*
 * Runs the end-of-game screen. Start fetches a high-score text into formText, and OnGUI draws
 * buttons for showing that list, entering a name with the touch keyboard, saving and replaying.
 * Saving reads the score from a GUIText and sends name, score and a hash as URL query parameters,
 * then loads scene 1. The geladen flag decides whether the overlay panel with formText is drawn on
 * each GUI pass.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class restart_level : MonoBehaviour
{
	public string addScoreUrl = "http://www.highscores.example/fo/addscore.php?"; //be sure to add a ? to your url
	public string highscoreUrl = "http://www.highscores.example/fo/display.php";
	string secretKey = "mySecretKey"; // Edit this value and make sure it's the same as the one stored on the server
	
	public string spielname;
	public int punkte;
	public GUIText myGUITextScore;
	/// <summary>
	/// Set once at construction from the screen size to centre a 370x440 box, so a 1024x768 screen
	/// gives x=327, y=204.
	/// </summary>
	Rect textrect= new Rect((Screen.width/2)-185, (Screen.height/2)-180, 370, 440 );
	public string formText = "";
	public bool geladen;
	public bool speichern=true;
	public Texture2D high_back;
	GUILayer test;
	public GUITexture myHighsore;
	public int leben;
	public GUISkin score;
	public GUISkin style;
	public string input ;
	public GUIText position;
	public GameObject start_hinderniss;
	TouchScreenKeyboard keyboard;
	void Start () {
		StartCoroutine(getScores());
	}
	
	
	
	void Update () {
	
	}
    
	void OnGUI () {
	 GUI.skin = style;
	 
		// geladen keeps the overlay drawn on every later OnGUI call until the cancel button clears
		// it.
		if (GUI.Button(new Rect((Screen.width/2)-50, (Screen.height/2)+50, 100,100), "","btn_high")){
		geladen=true;
		}
		if(GUI.Button (new Rect ((Screen.width/ 2)-200, (Screen.height/2)-10, 400, 40), input,"style")){
		
	keyboard = TouchScreenKeyboard.Open(input, TouchScreenKeyboardType.NamePhonePad);
 }

    // keyboard stays null until the name field is first pressed; after that, input mirrors the
    // keyboard text on every GUI pass.
    if( keyboard != null)
    {
        input = keyboard.text;
    }	
		if(GUI.Button (new Rect ((Screen.width/ 2)-200, (Screen.height/2)+50, 100, 100), input,"btn_save")){
		
		// int.Parse throws on text that is not an integer, in which case the post is never
		// started.
		punkte = int.Parse(myGUITextScore.guiText.text);
		StartCoroutine(postScore(input, punkte));
		
		
		}
		if(GUI.Button (new Rect ((Screen.width/ 2)+100, (Screen.height/2)+50, 100, 100), "","btn_replay")){
		
		Application.LoadLevel (2) ;
		}
		if(geladen){
		speichern=false;
		
		GUI.skin = score;
		GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2-200, 350,400), high_back);
		
		
		
		GUILayout.BeginVertical();

			GUI.TextArea (textrect, formText, "score");

		GUILayout.EndVertical();
		
		if(GUI.Button (new Rect ((Screen.width/ 2)+160, (Screen.height/2)-220, 50, 50), "","btn_cancel")){
		
		geladen = false;
	}
		
		}
		
		
		
	
	}
	
	
	
	
	
	// remember to use StartCoroutine when calling this function!
	IEnumerator postScore(object spielname, object punkte) {
		
		
		
		// The hash is taken over the name, the score and secretKey joined without separators; the
		// score is appended through its string form.
		string highscore_url = addScoreUrl + "name=" + WWW.EscapeURL((string)spielname) + "&score=" + punkte + "&hash=" + restart.Md5Sum((string)spielname + punkte + secretKey);
		
		if(object.Equals(spielname, "level")){
		Application.LoadLevel(2);

		}
		if(object.Equals(spielname, "penis")){
		Application.LoadLevel(3);
		}
		// Post the URL to the site and create a download object to get the result.
		WWW hs_post = new WWW(highscore_url);
		yield return hs_post; // Wait until the download is done
		// Scene 1 loads after the request finishes, whether or not it succeeded; an error is only
		// printed.
		Application.LoadLevel(1);
		if(!string.IsNullOrEmpty(hs_post.error)) {
			print("There was an error posting the high score: " + hs_post.error);
		
		}
	}
	
	
	IEnumerator getScores() {
		// The panel shows this placeholder until the response arrives, then either the server text
		// verbatim or "Error".
		formText = "Loading Scores";
		WWW hs_get = new WWW(highscoreUrl);
		yield return hs_get;
		
		if(!string.IsNullOrEmpty(hs_get.error)) {
			formText = "Error";
		} else {
			formText = hs_get.text;
		}
	}

	public void Main ()
		{
			test = Camera.main.GetComponent<GUILayer>();
		}
}
