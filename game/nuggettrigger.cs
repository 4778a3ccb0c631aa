/*
 * Adds one to the number shown in scorer_text when the owl sprite enters this trigger, then
 * removes the nugget. The counter lives only in the text.
 */
using UnityEngine;

public class nuggettrigger : MonoBehaviour {

public int score;
	
public int scorer_alt;

public GUIText scorer_text;
	
void Start()
	{
		score = int.Parse(scorer_text.text);
		
		
	}
	
	void OnTriggerEnter(Collider myTrigger)
	{
		if(myTrigger.gameObject.name =="Sprite_owl00")
		{	
			scorer_alt = int.Parse(scorer_text.text);
			
			

			scorer_alt++;
			
		
			scorer_text.text = scorer_alt.ToString();
		
		Destroy(this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
