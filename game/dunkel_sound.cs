/*
 * Loops this object's AudioSource while an object named "Sprite_owl00" stays in collision with it
 * and stops it when that contact ends; a trigger entry by that object only writes a log line.
 */
using UnityEngine;

[System.Serializable]
public class dunkel_sound : MonoBehaviour
{	
	private string theCollider;

	public virtual void OnTriggerEnter(Collider myTrigger)
	{		
		if(myTrigger.gameObject.name == "Sprite_owl00")
			Debug.Log("Sound");
	}			
	
	public virtual void OnCollisionEnter(Collision myTrigger)
	{
		if(myTrigger.gameObject.name == "Sprite_owl00")
		{
			audio.Play();
			audio.loop = true; 
			Debug.Log("berührt");
		}
	}
	
	public virtual void OnCollisionExit(Collision myTrigger)
	{
		if(myTrigger.gameObject.name == "Sprite_owl00")
		{
			audio.Stop();
			audio.loop = false; 
		}
	}	
}
