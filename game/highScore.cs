/*
 * Fetches two score lists from a web server when the scene starts and draws them as one of two
 * panels in the immediate-mode GUI. The getScores and getPlayerScores coroutines store each raw
 * response in formText and PlayerformText. OnGUI reads those strings on every call, so a list
 * appears as soon as its download finishes. Opening a panel depends on the flags geladen and
 * play_score, which the panel buttons switch between. The general panel splits formText into
 * "name,points" lines and places each entry at a fixed grid cell.
 */
using UnityEngine;
using System.Collections;

public class highScore : MonoBehaviour {
	
	
	
	/// <summary>
	/// Static address that getScores downloads the general list from.
	/// </summary>
	static public string highscoreUrl = "http://scores.example/fo/brasil_display_all.php";
	public  string addScoreUrl = "http://scores.example/fo/brasil_addscore.php?";
	
	static public string playerhighscoreUrl = "http://scores.example/fo/bo_display_all.php";
	public  string addPlayerScoreUrl = "http://scores.example/fo/bo_player_addscore.php?";
	
	
	
	string secretKey = "mySecretKey";
	
	/// <summary>
	/// NonSerialized keeps these statics out of the Inspector; being static, they are shared by
	/// every instance and by other scripts.
	/// </summary>
	[System.NonSerialized]	
	static public int punkte = 0;
	[System.NonSerialized]	
	static public int high_save= 0;
	[System.NonSerialized]	
	static public object leben;

	/// <summary>
	/// Evaluated when the component is created, so it uses the screen size at that moment.
	/// Subtracting 230 from the screen's horizontal centre centres the 460-pixel-wide area.
	/// </summary>
	Rect textrect = new Rect(Screen.width/2-230, Screen.height/2-180, 460, 460);
	
	public string formText = "";
	public string PlayerformText = "";
	
	/// <summary>
	/// geladen shows the general panel and play_score shows the player panel; opening either panel
	/// sets speichern to false.
	/// </summary>
	public bool geladen = false, speichern = true, play_score = false;
	
	public Texture2D high_back;
	 
	
	
	public GUITexture myHighsore;
	public GUISkin style;
	public GUISkin bra;
	
	public string input;
	public Vector2 scrollPosition;
	
	public string player_name;

	// Use this for initialization
	void Start () {

		StartCoroutine(getScores());
		StartCoroutine(getPlayerScores());
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	
	 
	
	/// <summary>
	/// OnGUI runs several times per frame, once for each GUI event, so the parsing below is
	/// repeated on every call.
	/// </summary>
	void OnGUI(){
		
		GUI.skin = style;
		// Entry button that opens the general panel.
		if(GUI.Button(new Rect(Screen.width/2-50, Screen.height/2+150, 100, 100), "", "btn_high")){
			geladen=true;
				
				
		}
		
	
		
		
		if(play_score == true){
			speichern = false;
			GUI.skin = style;
			// The player panel sits 30 pixels further left than the general panel, but both lay
			// out their content in textrect.
			GUI.DrawTexture(new Rect(Screen.width/2-(400/2)-30, Screen.height/2-(400/2), 460, 460), high_back);
	
		
		GUILayout.BeginArea (textrect);

		// Both panels store their scroll offset in scrollPosition, so switching panels keeps the
		// same offset.
		scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width(400), GUILayout.Height(400));
		
		
		GUILayout.Label(PlayerformText);	 
		
		 

		GUILayout.EndScrollView();
		
		GUILayout.EndArea ();
			
			if(GUI.Button(new Rect(Screen.width/2+150+50, Screen.height/2-150-70, 50, 50), "","btn_cancel")){
			geladen=false;
					play_score = false;	
				
			
		 		
						
			}
			
			// Switches from the player panel to the general panel.
			if(GUI.Button(new Rect(Screen.width/2+150+50, Screen.height/2-150-20, 50, 50), "","btn_high")){
			geladen=true;
					play_score = false;	
				
			
		 		
						
			}
		
		 	
		}
		
		if(geladen ==true){
		speichern = false;	
		play_score = false;
		GUI.skin = style;
		GUI.DrawTexture(new Rect(Screen.width/2-230, Screen.height/2-200, 460, 460), high_back);	
		
		GUI.skin = bra;
		GUILayout.BeginArea (textrect);

		scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width(460), GUILayout.Height(460));
		
		
		
		  string[] lines = null;
		  string[]  parts = null;
		  string[]  allname = null;
		  string[]  allpoints = null;
		  int pos;
		
		  // pos is one less than the number of pieces, so the last piece is never parsed. For
		  // "A,5\nB,3\n" the split gives three pieces, and the loop handles only "A,5" and "B,3".
		  // While the text is "Loading Scores" or "Error", there is one piece, pos is 0 and
		  // nothing is drawn.
		  lines = formText.Split('\n');
		  allname = new string[lines.Length];
		  allpoints = new string[lines.Length];

		  parts = new string[lines.Length];
		  pos =lines.Length-1;

		 
		
int i;
	for( i=0;i<pos;i++)
	{	
	// A line without a comma leaves parts with one element, and is skipped.
	parts=lines[i].Split(','); 
	if (parts.Length < 2) continue;
		
		allname[i] = parts[0];
		allpoints[i] = parts[1];
		Debug.Log("nummer:" + i +" : " +parts[0] +" - "+ parts[1]);
		
		
		
		// Index i picks a fixed cell. Five columns sit at x 50, 130, 210, 290 and 370, with rows
		// every 60 pixels from y 0 to 360. Entry 9, for example, lands at (130,120). Entries past
		// index 32 fall through the switch and are not drawn. The points become the button text,
		// and the name is converted to a GUIStyle looked up by name in the current skin, bra.
		switch (i) {
			case 0: if(GUI.Button(new Rect(50,0,50,50), parts[1], parts[0])) {	
					
					
					}
					
					break;
			case 1: if(GUI.Button(new Rect(50,60,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			
			case 2: if(GUI.Button(new Rect(50,120,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 3: if(GUI.Button(new Rect(50,180,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			
			case 4: if(GUI.Button(new Rect(50,240,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 5: if(GUI.Button(new Rect(50,300,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			
			case 6: if(GUI.Button(new Rect(50,360,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			
			case 7: if(GUI.Button(new Rect(130,0,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 8: if(GUI.Button(new Rect(130,60,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 9: if(GUI.Button(new Rect(130,120,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 10: if(GUI.Button(new Rect(130,180,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 11: if(GUI.Button(new Rect(130,240,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 12: if(GUI.Button(new Rect(130,300,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 13: if(GUI.Button(new Rect(130,360,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 14: if(GUI.Button(new Rect(210,0,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 15: if(GUI.Button(new Rect(210,60,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 16: if(GUI.Button(new Rect(210,120,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 17: if(GUI.Button(new Rect(210,180,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 18: if(GUI.Button(new Rect(210,240,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 19: if(GUI.Button(new Rect(210,300,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 20: if(GUI.Button(new Rect(210,360,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 21: if(GUI.Button(new Rect(290,0,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 22: if(GUI.Button(new Rect(290,60,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 23: if(GUI.Button(new Rect(290,120,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 24: if(GUI.Button(new Rect(290,180,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 25: if(GUI.Button(new Rect(290,240,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 26: if(GUI.Button(new Rect(290,300,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 27: if(GUI.Button(new Rect(290,360,50,50), parts[1], parts[0])) {	
					
					
					}
					break;		
			case 28: if(GUI.Button(new Rect(370,0,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 29: if(GUI.Button(new Rect(370,60,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 30: if(GUI.Button(new Rect(370,120,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 31: if(GUI.Button(new Rect(370,180,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			case 32: if(GUI.Button(new Rect(370,240,50,50), parts[1], parts[0])) {	
					
					
					}
					break;
			
		
		}
		
		
		}
		 

		GUILayout.EndScrollView();
		
		GUILayout.EndArea ();
		
		// Switches back to the style skin, because the panel buttons below use its named styles.
		GUI.skin = style;
			if(GUI.Button(new Rect(Screen.width/2+150+50, Screen.height/2-150-70, 50, 50), "","btn_cancel")){
			
			geladen=false;
				
			
		 		
						
			}
			
			// Switches from the general panel to the player panel.
			if(GUI.Button(new Rect(Screen.width/2+150+50, Screen.height/2-150-20, 50, 50), "","btn_score")){
					
					play_score = true;
					geladen=false;
			}
		
		 	
		}
				
	}
	
	/// <summary>
	/// Shows a loading message, waits for the download, then stores either "Error" or the raw body.
	/// The response is logged before the error check.
	/// </summary>
	public IEnumerator getScores(){
		formText = "Loading Scores";
		WWW hs_get = new WWW(highscoreUrl);
		yield return hs_get;
		Debug.Log(hs_get.text);
		if (!string.IsNullOrEmpty(hs_get.error)){
			formText = "Error";
		}	else {

			formText = hs_get.text;   
		}
	}
	
	//show player highscore
	public IEnumerator getPlayerScores(){
		// Works like getScores, but fills PlayerformText, which the player panel shows unparsed as
		// a single label.
		PlayerformText = "Loading Player Scores";
		WWW hss_get = new WWW(playerhighscoreUrl);	
		yield return hss_get;
		Debug.Log(hss_get.text);
		if (!string.IsNullOrEmpty(hss_get.error)){
			PlayerformText = "Error";
		}	else {

			PlayerformText = hss_get.text;
		}
	}

}
