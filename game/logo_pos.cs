using UnityEngine;

public class logo_pos : MonoBehaviour 
{
	 
	

	// Use this for initialization
void Start () {
		
				
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	void OnGUI() 
	{
		//repositions the object
		
		//this will move the left side (x) of the box to a position so that
		//its center is in the center of the screen
		//all sizes in pixels


		// Rect is a struct, so each change is made on a copy and written back to pixelInset.
		Rect inset = guiTexture.pixelInset;
		inset.y= Screen.height/2-(Screen.height/4); 
		guiTexture.pixelInset = inset;
		// x is computed from the old width, before the width is set to half the screen below, so
		// centering uses the previous width.
		inset = guiTexture.pixelInset;
		inset.x= Screen.width/2-guiTexture.pixelInset.width/2; 
		guiTexture.pixelInset = inset;
		
		inset = guiTexture.pixelInset;
		inset.width= Screen.width/2;
		guiTexture.pixelInset = inset;
	
		}
}
