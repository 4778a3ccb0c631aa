/*
 * Gates the start of a level: a mouse press sets windowOpen, and the next OnGUI enables gravity on
 * the Player-tagged body and activates the obstacle. It also resets the static score to zero,
 * hides its GUITexture and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class start_level : MonoBehaviour
{
	public bool windowOpen;
	public GameObject start_hinderniss;
	
	public GUIText position;
	public static int score;
	public float hinderniss_pos;
		
	public void start ()
	{

	}
	public void OnGUI ()
		{
			if (windowOpen) {
				GameObject.FindWithTag ("Player").rigidbody.useGravity = true;
				start_hinderniss.active = true;
				windowOpen = false;
				// Removal is deferred to the end of the frame, so hiding the texture and resetting
				// the score still happen.
				GameObject.Destroy(this);
				gameObject.guiTexture.enabled = false;
				score=0;
				
			}
			
			

		}

	public void Update ()
		{
			if (Input.GetMouseButton (0))
				windowOpen = true;
		}

	public void Main ()
		{
			GameObject.FindWithTag ("Player").rigidbody.useGravity = false;
			GameObject.FindWithTag ("hinderniss").active = false;
			
		}

}
