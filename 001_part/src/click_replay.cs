using UnityEngine;

[System.Serializable]
public class click_replay : MonoBehaviour
{	
	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		// GetMouseButton stays true while held, so this can fire on several frames. It acts only
		// on the object named "texture_play".
		if (Input.GetMouseButton(0) && gameObject.name == "texture_play")
			Application.LoadLevel(1);
	}	
}
