using UnityEngine;

[System.Serializable]
public class click_replay : MonoBehaviour
{	
	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		// GetMouseButtonDown is true only in the frame of the tap. It acts only on the object named
		// "texture_play".
		if (Input.GetMouseButtonDown(0) && gameObject.name == "texture_play")
			Application.LoadLevel(1);
	}	
}
