/*
 * Counts ball entries in a static total, copies it to start.points and redraws it in a GUIText
 * every frame.
 */
using UnityEngine;

[System.Serializable]
public class scoretrigger : MonoBehaviour {
	public int scorer_alt;
	public GUIText scorer_text;
	public static int points;
	void Start () {
	start.points = points;
	}
	
void OnTriggerEnter (Collider myTrigger) {
	// Only a collider on an object named "ball" scores.
	if(myTrigger.gameObject.name == "ball"){
	points +=1;
	start.points=points;
	scorer_alt = int.Parse (scorer_text.text) ;
	scorer_alt += 1;
	scorer_text.text = ""+points;
		
		Debug.Log("Points:" +points);
	}
	
	}
	
	void Update () {
	
	 scorer_text.text = ""+points;
	}

	public void Main () {
	
	}
}
