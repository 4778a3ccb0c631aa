/*
 * OnGUI draws a high-score button and, on every GUI event, resets windowOpen to false and the
 * static score to 0. Update sets windowOpen to true while the left button is held.
 */
using UnityEngine;

[System.Serializable]
public class go_00 : MonoBehaviour
{
	public bool windowOpen;
	public GameObject start_hinderniss;	
	public static int score;
	public Texture2D btn_play;
	public Texture2D btn_high;
	
	public virtual void OnGUI()
	{		
		if (GUI.Button(new Rect (Screen.width/2 - 100,Screen.height/2 + 30,230,128), new GUIContent(btn_high, " ")))
		{			
		}
						
		windowOpen = false;
		
		score = 0;		
	}	
	
	// Update is called once per frame
	public virtual void Update()
	{		
		if(Input.GetMouseButton(0))
			windowOpen = true;		
	}
}
