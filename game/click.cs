/*
 * Drives the player object's jump and its in-game HUD. Update pushes the rigidbody upward on a
 * tap, at most once per jumpHangTime seconds. OnGUI first draws, with bra_style, one ball icon per
 * point of start.leben (1 to 3) and five pap icons, of which the rightmost start.pap (0 to 5) use
 * the "pap_head_col" style. It then switches to style for the pause and mute toggles. The paused
 * flag is shared by OnGUI and OnApplicationPause, and pausing also writes the static
 * hinderniss_move.speed.
 */
using UnityEngine;

[System.Serializable]
public class click : MonoBehaviour
{
	/// <summary>
	/// Upward Y force added to the rigidbody for each accepted tap.
	/// </summary>
	public float forceVal = 100.0f;				
	public GUISkin style;		
	public GUISkin bra_style;		
	/// <summary>
	/// Minimum number of seconds between two accepted taps.
	/// </summary>
	public float jumpHangTime = 1.0f;			
	/// <summary>
	/// Earliest Time.time after which a tap may jump again; it starts at 0.
	/// </summary>
	public float nextJumpTime;	
	/// <summary>
	/// Chooses which of the two bottom-left buttons OnGUI draws, pause or continue;
	/// OnApplicationPause also writes it.
	/// </summary>
	public bool paused;
	public bool mute;
	public float speed = 0.01f;
	public static object leben;
	
	
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{	
			// The comparison is strict. With jumpHangTime 1.0, a tap at 3.2 s jumps and sets
			// nextJumpTime to 4.2, so taps at 4.0 or at exactly 4.2 are ignored and a tap at 4.3
			// jumps again.
			if ( Time.time > nextJumpTime)
			{
				rigidbody.AddForce(0f, forceVal, 0f);					
				nextJumpTime = Time.time + jumpHangTime;		
			}	
		}		
	}
	
	public virtual void OnGUI()
	{
		// bra_style must contain the "ballN", "pap_head" and "pap_head_col" styles used below; it
		// stays the active skin until the switch to style before the pause button.
		GUI.skin = bra_style;
		
		if (start.leben == 1)
		{
			// The style name joins "ball" with the saved "wahl" string, so "7" gives "ball7";
			// go_play stores a value from 1 to 31 there. The icons sit at x 0, 55 and 110 (50
			// wide, 5 apart), and a leben value outside 1 to 3 draws none.
			if (GUI.Button(new Rect(0, 0, 50, 50), string.Empty, "ball" + PlayerPrefs.GetString("wahl")))
			{		
			}
		}	
		
		if (start.leben == 2)
		{
			if (GUI.Button(new Rect(0,0,50,50), string.Empty, "ball" + PlayerPrefs.GetString("wahl")))
			{		
			}
			
			if (GUI.Button(new Rect(0 + 50 + 5,0,50,50), string.Empty, "ball" + PlayerPrefs.GetString("wahl")))
			{		
			}		
		}		
		
		if (start.leben == 3)
		{
			if (GUI.Button(new Rect(0,0,50,50), string.Empty, "ball" + PlayerPrefs.GetString("wahl")))
			{		
			}
			
			if (GUI.Button(new Rect(0 + 50 + 5,0,50,50), string.Empty, "ball" + PlayerPrefs.GetString("wahl")))
			{		
			}
			
			if (GUI.Button(new Rect(0 + (50*2) + (5*2),0,50,50), string.Empty, "ball" + PlayerPrefs.GetString("wahl")))
			{		
			}	
		}		
		
		// Five slots run leftward from Screen.width - 150 in 50-pixel steps. For pap = n, the n
		// rightmost slots use "pap_head_col": pap 2 colours the slots at width - 150 and width -
		// 200. A value outside 0 to 5 draws no slots.
		if (start.pap == 0)
		{					
				
			if (GUI.Button(new Rect(Screen.width - 150,0,50,50), string.Empty, "pap_head"))
			{		
			}			
						
			if (GUI.Button(new Rect(Screen.width - 200,0,50,50), string.Empty, "pap_head"))
			{		
			}	
						
			if (GUI.Button(new Rect(Screen.width - 250,0,50,50), string.Empty, "pap_head"))
			{		
			}
			
			if (GUI.Button(new Rect(Screen.width - 300,0,50,50), string.Empty, "pap_head"))
			{		
			}
			
			if (GUI.Button(new Rect(Screen.width - 350,0,50,50), string.Empty, "pap_head"))
			{		
			}
			
		}		
		
		if (start.pap == 1)
		{					
				
			if (GUI.Button(new Rect(Screen.width - 150,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
			
			if (GUI.Button(new Rect(Screen.width - 200,0,50,50), string.Empty, "pap_head"))
			{		
			}		
			
			if (GUI.Button(new Rect(Screen.width - 250,0,50,50), string.Empty, "pap_head"))
			{		
			}			
	
			if (GUI.Button(new Rect(Screen.width - 300,0,50,50), string.Empty, "pap_head"))
			{		
			}
			
			if (GUI.Button(new Rect(Screen.width - 350,0,50,50), string.Empty, "pap_head"))
			{		
			}			
		}	
				
		if (start.pap == 2)
		{					
				
			if (GUI.Button(new Rect(Screen.width - 150,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
			
			if (GUI.Button(new Rect(Screen.width - 200,0,50,50), string.Empty, "pap_head_col"))
			{		
			}		
			
			if (GUI.Button(new Rect(Screen.width - 250,0,50,50), string.Empty, "pap_head"))
			{		
			}			
	
			if (GUI.Button(new Rect(Screen.width - 300,0,50,50), string.Empty, "pap_head"))
			{		
			}
			
			if (GUI.Button(new Rect(Screen.width - 350,0,50,50), string.Empty, "pap_head"))
			{		
			}			
		}	
		
		if (start.pap == 3)
		{					
				
			if (GUI.Button(new Rect(Screen.width - 150,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
			
			if (GUI.Button(new Rect(Screen.width - 200,0,50,50), string.Empty, "pap_head_col"))
			{		
			}		
			
			if (GUI.Button(new Rect(Screen.width - 250,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
	
			if (GUI.Button(new Rect(Screen.width - 300,0,50,50), string.Empty, "pap_head"))
			{		
			}
			
			if (GUI.Button(new Rect(Screen.width - 350,0,50,50), string.Empty, "pap_head"))
			{		
			}			
		}	
		
		if (start.pap == 4)
		{					
				
			if (GUI.Button(new Rect(Screen.width - 150,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
			
			if (GUI.Button(new Rect(Screen.width - 200,0,50,50), string.Empty, "pap_head_col"))
			{		
			}		
			
			if (GUI.Button(new Rect(Screen.width - 250,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
	
			if (GUI.Button(new Rect(Screen.width - 300,0,50,50), string.Empty, "pap_head_col"))
			{		
			}
			
			if (GUI.Button(new Rect(Screen.width - 350,0,50,50), string.Empty, "pap_head"))
			{		
			}			
		}
		
		if (start.pap == 5)
		{					
				
			if (GUI.Button(new Rect(Screen.width - 150,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
			
			if (GUI.Button(new Rect(Screen.width - 200,0,50,50), string.Empty, "pap_head_col"))
			{		
			}		
			
			if (GUI.Button(new Rect(Screen.width - 250,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
	
			if (GUI.Button(new Rect(Screen.width - 300,0,50,50), string.Empty, "pap_head_col"))
			{		
			}
			
			if (GUI.Button(new Rect(Screen.width - 350,0,50,50), string.Empty, "pap_head_col"))
			{		
			}			
		}						
		
		
		
		GUI.skin = style;			

		// Pause and continue share the bottom-left 100×100 rect, so only one of them is drawn,
		// chosen by paused.
		if ( !paused && GUI.Button(new Rect(0, Screen.height-100, 100, 100), string.Empty, "btn_pause") )
		{ 			
			// timeScale 0 freezes scaled time and physics steps, so Time.time stops advancing. The
			// obstacle speed is zeroed separately through hinderniss_move.speed.
			Time.timeScale = (0);
			hinderniss_move.speed = 0.0f;				
			paused = true;
		}
		if ( paused )
			GUI.Label(new Rect(Screen.width/2 -50, Screen.height/2 -15, 100, 30), "Game paused");
		if ( paused && GUI.Button(new Rect(0, Screen.height-100, 100, 100), string.Empty, "btn_cont") )
		{ 						
			// Resuming sets timeScale back to 1 and the obstacle speed to the fixed 0.05, not to a
			// value saved when pausing.
			Time.timeScale = (1);
			hinderniss_move.speed = 0.05f;
			paused = false;
		}		
		
		// audio.mute silences only this object's AudioSource, while AudioListener.pause pauses all
		// audio that the listener hears; the unmute button reverses both.
		if ( !mute && GUI.Button(new Rect(Screen.width-100, Screen.height-100, 100, 100), string.Empty, "btn_mute") )
		{ 						
			audio.mute = true;		
			AudioListener.pause = true; 	
			mute = true;
		}	

		if ( mute && GUI.Button(new Rect(Screen.width-100, Screen.height-100, 100, 100), string.Empty, "btn_unmute") )
		{ 						
			audio.mute = false;	
			AudioListener.pause = false; 	
			mute = false;
		}		
	}

	/// <summary>
	/// Unity passes true when the app goes to the background and false when it returns. Returning
	/// with timeScale 1 sets paused to false, which shows btn_pause again.
	/// </summary>
	public virtual void OnApplicationPause (bool pauseStatus)
	{ 
		// When the app is backgrounded the flag changes, but timeScale and obstacle speed are left
		// alone. A game paused with btn_pause (timeScale 0) stays paused when the app comes back.
		paused = pauseStatus || Time.timeScale == 0;
	}			
		
}
