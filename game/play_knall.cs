/*
 * Plays knall_sound once whenever the owl sprite collides with this object.
 */
using UnityEngine;

public class play_knall : MonoBehaviour {
	
	
	public AudioClip knall_sound;
	
	
	

     
    void OnCollisionEnter(Collision theCollision)
    {
		
	  if(theCollision.gameObject.name=="Sprite_owl00"){
		
			
        
		
		audio.PlayOneShot(knall_sound);
		
		Debug.Log("KNall");
		
		}
	}
}
