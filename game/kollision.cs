using UnityEngine;

public class kollision : MonoBehaviour {
	
public GUITexture myGUITextureObject;
public GUIText myGUITextScore;
	
public AudioClip pap_sound;

[System.NonSerialized]	
static public int points = 0;
	
public GameObject stop_hinderniss;
public GameObject bouncer;
public GameObject federn;
public GameObject knall;
	
public GameObject ball;
	
public int scorer_alt;

public GUIText scorer_text;
	
public object punkte;

public float hinderniss_pos;

	void Awake () {
		
		
		
		
	}
	
	void Update () {
		
	}
	
 
	void OnCollisionEnter(Collision theCollision)
	{
		//This code is executed when this Game Object collides with another.
		//There are actually 3 events that you can use: 
		//OnCollisionEnter, OnCollisionStay, and OnCollisionExit.
		
		if(theCollision.gameObject.tag=="ball"){
			
			Instantiate(federn, transform.position, transform.rotation);
			// Counts hits in start.pap; the check below runs after Destroy calls because Destroy
			// only takes effect at the end of the frame.
			start.pap++;
			
			
			
			Destroy(this);
			Destroy(this.gameObject);
			
			// On the fifth hit the obstacles and ball are hidden, the end texture is shown, and
			// start.leben and start.pap are reset for the next round.
			if(start.pap >=5){
				
				stop_hinderniss.active = false;
				ball.active = false;
			myGUITextureObject.active = true;

			start.leben=3;
			start.pap=0;
			
			}
			
			

		}
		
		else if(theCollision.gameObject.name == "wall"){
			
		Debug.Log("Hit the wall");
		}
	}
 
}
