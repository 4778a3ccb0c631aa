/*
 * When Sprite_owl00 enters, spawns squirt here, adds ten seconds to uhrtimer's static timer, plays
 * this object's clip at its position, and destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class uhrtrigger : MonoBehaviour
{
	public float time_alt;
public GameObject squirt;
	void Start ()
		{
		
		}
	

	void OnTriggerEnter (Collider myTrigger)
		{
		if(myTrigger.gameObject.name == "Sprite_owl00"){
		Instantiate(squirt, transform.position, transform.rotation);
		time_alt = uhrtimer.timer;
		time_alt += 10;
		uhrtimer.timer = time_alt;
		
		// Destruction is deferred, so the sound and log below still run.
		Destroy (this.gameObject);
		AudioSource.PlayClipAtPoint(audio.clip, transform.position);
		Debug.Log("Uhrzeit");
		}
		}
		public void Main ()
		{
			
		}

}
