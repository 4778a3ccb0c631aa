/*
 * Menu screen with three buttons and a high-score panel. Start runs getScores once, which fills
 * formText with the downloaded score text or an error message. One button sets geladen to open the
 * panel, one saves a random "wahl" value and loads scene 2, and one loads scene 1. While geladen
 * is true, OnGUI splits formText on every pass into lines of "style,text" and places each line as
 * a button in a grid inside a scroll view.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class go_play : MonoBehaviour
{
	public string addScoreUrl = "http://www.highscores.example/fo/brasil_addscore.php?";				
	public static string highscoreUrl = "http://www.highscores.example/fo/brasil_display_all.php";									
	private string secretKey = "YOUR_SECRET_KEY";
	public string spielname;		
	public static int punkte;
	public static int high_save;
	public static object leben;
	public GUIText myGUITextScore;
	/// <summary>
	/// Computed once when the component is created, so the panel area does not follow later changes
	/// in screen size.
	/// </summary>
	private Rect textrect = new Rect(Screen.width/2 - 230, Screen.height/2 - 180, 460, 460);			
	/// <summary>
	/// Holds "Loading Scores" while the request runs, then the response text or an error message;
	/// OnGUI parses it on each pass.
	/// </summary>
	public string formText = "";						
	public virtual void Start()
	{			
		// Started only here, so the score list is fetched once each time the scene loads.
		StartCoroutine(getScores());
	}
		
	public bool geladen;
	public Texture2D high_back;
	public GUISkin style;
	public GUISkin bra;
	public Texture2D coming_pic;
	public Texture2D coming_smal_pic;
	public int breite;
	public Vector2 scrollPosition;
	public int wahl;
	public object wahl1;
	
	public virtual void OnGUI()
	{							
		GUI.skin = style;		
				
		if (GUI.Button(new Rect (Screen.width/2 - 200,Screen.height/2,100,100), string.Empty, "btn_high"))
		{	
			geladen = true;				
		}
		
		if (GUI.Button(new Rect (Screen.width/2 - 50,Screen.height/2,100,100), string.Empty, "coming"))
		{	
			// Random.Range with ints excludes the maximum, so wahl is 1 to 31. The string is saved
			// under "wahl", where click reads it to build its "ballN" style names.
			// PlayerPrefs.Save writes it out before the scene changes.
			wahl = UnityEngine.Random.Range(1, 32);
			wahl1 = wahl.ToString();
			PlayerPrefs.SetString("wahl", (string)wahl1);
			PlayerPrefs.Save();				
			Application.LoadLevel(2);
		}
		
		if (GUI.Button(new Rect (Screen.width/2 + 100,Screen.height/2,100,100), string.Empty, "btn_play"))
			Application.LoadLevel(1);
				
				
		if(geladen == true)
		{				
			
			GUI.skin = style;
			GUI.DrawTexture(new Rect(Screen.width/2 - 230 ,Screen.height/2 - 200, 460, 460), high_back);
			GUI.skin = bra;
						
			// BeginArea and BeginScrollView must be matched by EndScrollView and EndArea in the
			// same pass. The continue in the loop does not skip them.
			GUILayout.BeginArea(textrect);			
				scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(460), GUILayout.Height(460));
           				
				string[] split_01 = null;
				string[] split_02 = null;
				string[] name_save = null;
				string[] player_save = null;
				int split_01_length;		
				
				// A newline at the end leaves an empty last piece: "a,1\nb,2\n" gives three
				// pieces, and the loop bound of Length - 1 visits only the first two. "Loading
				// Scores" and the error message have no newline, so they produce no buttons.
				split_01 = formText.Split("\n"[0]);	
				name_save = new string[split_01.Length];
				player_save = new string[split_01.Length];
				split_02 = new string[split_01.Length];
				split_01_length = split_01.Length -1;
								
				for (int l = 0; l < split_01_length; l++)
				{					
					// A line without a comma is skipped.
					split_02 = split_01[l].Split(","[0]);
					if (split_02.Length < 2) continue;
					
					name_save[l] = split_02[0];
					player_save[l] = split_02[1];
					
					Debug.Log("nummer:" + l + " : " + split_02[0] + " - " + split_02[1]);
					
					// Entries fill a grid of seven rows per column, with y = 60 × (l mod 7) and
					// column x values of 50, 120, 180, 240 and 300. For example, l = 9 lands at x
					// 120, y 120. Indexes above 32 match no case and are not drawn.
					switch(l)
		            {					
						case 0:
						{						
							// The first field names a GUIStyle in the bra skin and the second is
							// the button text.
							if (GUI.Button(new Rect(50,0,50,50), split_02[1], split_02[0]))
							{	
							}																	
							break;
						}	
						
						case 1:
						{
							if (GUI.Button(new Rect(50,0+50+10,50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 2:
						{
							if (GUI.Button(new Rect(50,0+(50*2)+(10*2),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 3:
						{
							if (GUI.Button(new Rect(50,0+(50*3)+(10*3),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 4:
						{
							if (GUI.Button(new Rect(50,0+(50*4)+(10*4),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 5:
						{
							if (GUI.Button(new Rect(50,0+(50*5)+(10*5),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 6:
						{
							if (GUI.Button(new Rect(50,0+(50*6)+(10*6),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 7:
						{
							if (GUI.Button(new Rect(50+50+20,0,50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 8:
						{
							if (GUI.Button(new Rect(50+50+20,0+50+10,50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 9:
						{
							if (GUI.Button(new Rect(50+50+20,0+(50*2)+(10*2),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 10:
						{
							if (GUI.Button(new Rect(50+50+20,0+(50*3)+(10*3),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 11:
						{
							if (GUI.Button(new Rect(50+50+20,0+(50*4)+(10*4),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 12:
						{
							if (GUI.Button(new Rect(50+50+20,0+(50*5)+(10*5),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 13:
						{
							if (GUI.Button(new Rect(50+50+20,0+(50*6)+(10*6),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 14:
						{						
							if (GUI.Button(new Rect(50+50+50+30,0,50,50), split_02[1], split_02[0]))
							{	
							}							
							break;
						}	
						
						case 15:
						{
							if (GUI.Button(new Rect(50+50+50+30,0+50+10,50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 16:
						{
							if (GUI.Button(new Rect(50+50+50+30,0+(50*2)+(10*2),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 17:
						{
							if (GUI.Button(new Rect(50+50+50+30,0+(50*3)+(10*3),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 18:
						{
							if (GUI.Button(new Rect(50+50+50+30,0+(50*4)+(10*4),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 19:
						{
							if (GUI.Button(new Rect(50+50+50+30,0+(50*5)+(10*5),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 20:
						{
							if (GUI.Button(new Rect(50+50+50+30,0+(50*6)+(10*6),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 21:
						{
							if (GUI.Button(new Rect(50+50+50+50+40,0,50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 22:
						{
							if (GUI.Button(new Rect(50+50+50+50+40,0+50+10,50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 23:
						{
							if (GUI.Button(new Rect(50+50+50+50+40,0+(50*2)+(10*2),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 24:
						{
							if (GUI.Button(new Rect(50+50+50+50+40,0+(50*3)+(10*3),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 25:
						{
							if (GUI.Button(new Rect(50+50+50+50+40,0+(50*4)+(10*4),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 26:
						{
							if (GUI.Button(new Rect(50+50+50+50+40,0+(50*5)+(10*5),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 27:
						{
							if (GUI.Button(new Rect(50+50+50+50+40,0+(50*6)+(10*6),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 28:
						{						
							if (GUI.Button(new Rect(50+50+50+50+50+50,0,50,50), split_02[1], split_02[0]))
							{	
							}							
							break;
						}	
						
						case 29:
						{
							if (GUI.Button(new Rect(50+50+50+50+50+50,0+50+10,50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 30:
						{
							if (GUI.Button(new Rect(50+50+50+50+50+50,0+(50*2)+(10*2),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}
						
						case 31:
						{
							if (GUI.Button(new Rect(50+50+50+50+50+50,0+(50*3)+(10*3),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}

						case 32:
						{
							if (GUI.Button(new Rect(50+50+50+50+50+50,0+(50*4)+(10*4),50,50), split_02[1], split_02[0]))
							{	
							}
							break;
						}						
					}	
				}					
						
											        								
				GUILayout.EndScrollView();
			GUILayout.EndArea();			
			
			GUI.skin = style;
			// Hides the panel. The fetched formText stays, so reopening shows the same list
			// without another request.
			if (GUI.Button(new Rect (Screen.width/2 + 200,Screen.height/2 - 220,50,50), string.Empty, "btn_cancel"))
			{	
				geladen = false;
			}
				
		}					
	}
	
	public virtual void Update()
	{
		// Copies the screen width into breite each frame and logs it.
		breite = Screen.width;	
		Debug.Log(breite);
	}
	
	public virtual IEnumerator getScores()
	{		
		formText = "Loading Scores";			
		// Yielding the WWW object resumes the coroutine only after the download finishes or fails.
		WWW hs_get = new WWW(highscoreUrl);
		yield return hs_get;			
		Debug.Log(hs_get.text);		
		// On failure formText becomes an error message; otherwise it becomes the raw response that
		// OnGUI splits.
		if (!string.IsNullOrEmpty(hs_get.error))
		{				
			formText = "Error beim laden";
		}
		else
		{					
			formText = hs_get.text;
		}
	}	
}
