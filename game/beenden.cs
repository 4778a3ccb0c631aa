/*
 * Draws a square btn_exit button in the top-right corner that quits the application when clicked.
 */
using UnityEngine;

[System.Serializable]
public class beenden : MonoBehaviour {
	public GUISkin style;
	 
		public beenden (){
		}
		
		public virtual void  OnGUI (){
			GUI.skin = style;
			
			if(GUI.Button(new Rect(Screen.width-70, 0 ,70,70), string.Empty, "btn_exit")){
				Application.Quit();
			}
			
		}
}
