/*
 * Flag picker that shows four numbered flag buttons between left and right arrows, paging through
 * flags 1 to 32 in groups of four. Picking a flag stores its number as the "wahl" preference,
 * which ball_kollision reads to choose the ball texture, and then loads scene 2. The flag numbers
 * are kept twice: as the ints f1 to f4 and as the strings flagge1 to flagge4, which name GUI
 * styles. Update copies the ints into the strings every frame.
 */
using UnityEngine;

[System.Serializable]
public class bra_play : MonoBehaviour {
	public bool select;
	public int gruppe;
	//flaggen auslesen
	public object flagge1;
	public object flagge2;
	public object flagge3;
	public object flagge4;
	public string land;
	//landnummer für flaggen 
	public int f1, f2, f3, f4, wahl;
	public string wahl1;
	public bool coming_soon;
	public bool coming_smal;
	public GUISkin flaggen_pics;
	public GUISkin style;
	public Texture2D coming_pic;
	public Texture2D coming_smal_pic;
	
	public int breite;
	public Vector2 scrollPosition;
	public int pfeil_y;
	
	 
		public bra_play (){
		}
		
		public virtual void  Start (){
			gruppe = 0;
			f1 = 1;
			f2 = 2;
			f3 = 3;
			f4 = 4;
			pfeil_y = Screen.height/2;
		}
	
		
		public virtual void  OnGUI (){
			GUI.skin = flaggen_pics;
			
			if(GUI.Button(new Rect(0, Screen.height/2-50, 100,100), string.Empty, "btn_links")) {
				// Reads the page back from the strings and steps back four, so 5-8 becomes 1-4;
				// from 1-4 the result -3 is clamped back to 1-4.
				f1 = int.Parse(System.Convert.ToString(flagge1));
				f2 = int.Parse(System.Convert.ToString(flagge2));
				f3 = int.Parse(System.Convert.ToString(flagge3));
				f4 = int.Parse(System.Convert.ToString(flagge4));
				f1 = f1-4;
				f2 = f2-4;
				f3 = f3-4;
				f4 = f4-4;
				if(f1<=1){
					f1 = 1;
					f2 = 2;
					f3 = 3;
					f4 = 4;
				}
				flagge1 = f1.ToString();
				flagge2 = f2.ToString();
				flagge3 = f3.ToString();
				flagge4 = f4.ToString();
			}
			if(GUI.Button(new Rect(Screen.width-100, Screen.height/2-50, 100,100), string.Empty, "btn_rechts")) {
				// Steps forward four, so 21-24 becomes 25-28; 25-28 gives 29-32, and paging past
				// that resets to 29-32. The strings catch up in the next Update.
				f1 = int.Parse(System.Convert.ToString(flagge1));
				f2 = int.Parse(System.Convert.ToString(flagge2));
				f3 = int.Parse(System.Convert.ToString(flagge3));
				f4 = int.Parse(System.Convert.ToString(flagge4));
				f1 = f1+4;
				f2 = f2+4;
				f3 = f3+4;
				f4 = f4+4;
				if(f4>=32){
					f1 = 29;
					f2 = 30;
					f3 = 31;
					f4 = 32;
				}

			}
			// Clicking a flag sets wahl to its number and sets select, which stays true from then
			// on.
			if(GUI.Button(new Rect(Screen.width/2-200, Screen.height/2-50, 100,100), string.Empty,(string)flagge1)){
				wahl = f1;
				select = true;
			}
			if(GUI.Button(new Rect(Screen.width/2-90, Screen.height/2-50, 100,100), string.Empty,(string)flagge2)){
				wahl = f2;
				select = true;
			}
			if(GUI.Button(new Rect(Screen.width/2+20, Screen.height/2-50, 100,100), string.Empty,(string)flagge3)){
				wahl = f3;
				select = true;
			}
			if(GUI.Button(new Rect(Screen.width/2+130, Screen.height/2-50, 100,100), string.Empty,(string)flagge4)){
				wahl = f4;
				select = true;
				
			}
			
			if(select){

				// Maps the choice to a three-letter country code in land; a wahl outside 1 to 32
				// leaves land unchanged.
				if (wahl == 1) land = "BRA";
				if (wahl == 2) land = "CRO";
				if (wahl == 3) land = "MEX";
				if (wahl == 4) land = "CAM";
				if (wahl == 5) land = "SPA";
				if (wahl == 6) land = "NET";
				if (wahl == 7) land = "CHI";
				if (wahl == 8) land = "AUS";
				if (wahl == 9) land = "COL";
				if (wahl == 10) land = "GRE";
				if (wahl == 11) land = "CDI";
				if (wahl == 12) land = "JAP";
				if (wahl == 13) land = "URU";
				if (wahl == 14) land = "COR";
				if (wahl == 15) land = "ENG";
				if (wahl == 16) land = "ITA";
				if (wahl == 17) land = "SWI";
				if (wahl == 18) land = "ECU";
				if (wahl == 19) land = "FRA";
				if (wahl == 20) land = "HON";
				if (wahl == 21) land = "ARG";
				if (wahl == 22) land = "BAH";
				if (wahl == 23) land = "IRA";
				if (wahl == 24) land = "NIG";
				if (wahl == 25) land = "GER";
				if (wahl == 26) land = "POR";
				if (wahl == 27) land = "GHA";
				if (wahl == 28) land = "USA";
				if (wahl == 29) land = "BEL";
				if (wahl == 30) land = "ALG";
				if (wahl == 31) land = "RUS";
				if (wahl == 32) land = "KOR";
			    
			// Saved as a string because ball_kollision compares the preference against "1" to
			// "32".
			wahl1 = wahl.ToString();
			PlayerPrefs.SetString("wahl", wahl1);
			PlayerPrefs.Save();
			Debug.Log(PlayerPrefs.GetString("wahl"));
			
			GUI.Label(new Rect(Screen.width/2-50, Screen.height/2 +70, 100,100), ("loading.."));
			
			Application.LoadLevel(2);
			}
			// While set, a full-screen button covers the page; clicking it clears the flag and
			// hides the overlay.
			if(coming_soon){
				if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, "coming_pic")){
					coming_soon = false;
				}
			}
			if(coming_smal){
				if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, "coming_smal")){
					coming_smal = false;
				}
			}
		}
	
		
		public virtual void  Update (){
			flagge1 = f1.ToString();
			flagge2 = f2.ToString();
			flagge3 = f3.ToString();
			flagge4 = f4.ToString();
			breite = Screen.width;
			Debug.Log(PlayerPrefs.GetString("wahl"));
		}
}
