/*
 * Controls the opening screen. Awake plays a start sound, and a held mouse button or touch sets
 * windowOpen in Update. The next OnGUI activates the obstacle and the ball, attaches a uhrtimer
 * linked to kollision_zeit, hides the GUITexture and removes this component. Static lives, points
 * and pap are shared with scoretrigger and uhrtimer.
 */
using UnityEngine;

[System.Serializable]
public class start : MonoBehaviour
{
	public bool windowOpen;
	public GameObject start_hinderniss;
	public GameObject uhr_zeit;
	public GameObject ball;
	public GameObject kollision_zeit;
	public object score;
	public static int leben=3;
	public static GUIText scorer_text;
	public static int points;
	public AudioClip start_sound;
	public static int pap;
	public void Awake(){
	audio.PlayOneShot(start_sound);
	}
	
	
	public void OnGUI ()
		{
			if (windowOpen) {
				
				start_hinderniss.active = true;
				ball.active = true;
				windowOpen = false;
				// The new timer gets the collision object so that it can activate it when time
				// runs out.
				uhr_zeit.AddComponent<uhrtimer>().kollision_zeit = kollision_zeit;
				// Destroy takes effect after the current frame, so the lines below still run.
				GameObject.Destroy(this);
				gameObject.guiTexture.enabled = false;
				points = scoretrigger.points;
				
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
			GameObject.FindWithTag ("ball").active = false;
			
		}

}
