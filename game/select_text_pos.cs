using UnityEngine;

[System.Serializable]
public class select_text_pos : MonoBehaviour
{

	// Use this for initialization
	void Start ()
		{
		
		}
	
	// Update is called once per frame
	void Update ()
		{
	
		}
	void OnGUI(){
	Vector2 offset = this.gameObject.guiText.pixelOffset;
	// Example: height 800 gives 800 - 400 - 100 = 300, which is 100 pixels below the middle.
	offset.y = Screen.height-Screen.height/2-100;
	this.gameObject.guiText.pixelOffset = offset;
	}

	public void Main ()
		{
			
		}
	
}
