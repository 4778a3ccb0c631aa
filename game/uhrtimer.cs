/*
 * Counts a static timer down from 59 seconds onto a TextMesh; once it reaches zero, each frame
 * activates kollision_zeit and resets start's lives and pap.
 */
using UnityEngine;

[System.Serializable]
public class uhrtimer : MonoBehaviour
{

	
	public GameObject kollision_zeit;
	public static float timer=59;
	
	void Start ()
		{
		timer = 59;
		}

	
	void Update ()
		{
		timer -= Time.deltaTime;
		if(timer <=0)
		{
		kollision_zeit.active=true;
		start.leben=3;
		start.pap=0;
		}
		else
		GetComponent<TextMesh>().text = timer.ToString("00:00");
		
	
	
		}

		public void Main ()
		{
		
		}

}
