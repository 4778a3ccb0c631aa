using UnityEngine;

[System.Serializable]
public class green_links : MonoBehaviour
{
	public int x_screen;
	
	public virtual void Start()
	{
		x_screen = Screen.width;
		
		// At exactly 800 both branches run, and the second wins, giving x = -9.
		if (x_screen <= 800)
		{
			float x_neu = -7.40832f;
			Vector3 neue_position  = gameObject.transform.position;
			neue_position.x = x_neu;
			gameObject.transform.position = neue_position;
		}
		
		if (x_screen >= 800)
		{
			int x_neu = -9;
			Vector3 neue_position  = gameObject.transform.position;
			neue_position.x = x_neu;
			gameObject.transform.position = neue_position;
		}
				
	}    

	public virtual void Update()
	{

	}

}
