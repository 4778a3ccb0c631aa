/*
 * On start, places the object on the x axis by screen width: -7.40832 for widths up to 800 and -9
 * for widths of 800 or more.
 */
using UnityEngine;

[System.Serializable]
public class green_links : MonoBehaviour
{
	public int x_screen;
	
	public virtual void Start()
	{
		x_screen = Screen.width;
		
		if (x_screen <= 800)
		{
			Vector3 neue_position  = gameObject.transform.position;
			neue_position.x = -7.40832f;
			gameObject.transform.position = neue_position;
		}
		
		// At exactly 800 both branches run, so the later one leaves x at -9.
		if (x_screen >= 800)
		{
			Vector3 neue_position  = gameObject.transform.position;
			neue_position.x = -9;
			gameObject.transform.position = neue_position;
		}
				
	}    

	public virtual void Update()
	{

	}

}
