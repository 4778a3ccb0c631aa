/*
 * Controls the player's ball. It gives the ball one of 32 textures chosen by the stored "wahl"
 * preference and plays a sound for each tagged object it hits. When it hits an obstacle, it takes
 * a life and then either reloads scene 2 or shows a game-over texture and resets the counters.
 * Start picks the texture once, and Update applies it every frame.
 */
using UnityEngine;

[System.Serializable]
public class ball_kollision : MonoBehaviour {
		[System.NonSerialized]
		public static int leben;
		[System.NonSerialized]
		public static object score;
		
		public GUITexture myGUITextureObject;
		public GUIText myGUITextScore;
		
		public AudioClip ouh_sound;
		public AudioClip ball_sound;
		public AudioClip ball_busch;
		public AudioClip ball_pap;
		public GameObject federn;
		
		/// <summary>
		/// Texture applied to the ball every frame; Start overwrites it when "wahl" holds "1" to
		/// "32", and otherwise the inspector value stays.
		/// </summary>
		public Texture balltex;
		/// <summary>
		/// tex1 to tex32 line up with the flag numbers that bra_play saves, so texN is used when
		/// "wahl" is "N".
		/// </summary>
		public Texture tex1;
		public Texture tex2;
		public Texture tex3;
		public Texture tex4;
		public Texture tex5;
		public Texture tex6;
		public Texture tex7;
		public Texture tex8;
		public Texture tex9;
		public Texture tex10;
		public Texture tex11;
		public Texture tex12;
		public Texture tex13;
		public Texture tex14;
		public Texture tex15;
		public Texture tex16;
		
		public Texture tex17;
		public Texture tex18;
		public Texture tex19;
		public Texture tex20;
		public Texture tex21;
		public Texture tex22;
		public Texture tex23;
		public Texture tex24;
		public Texture tex25;
		public Texture tex26;
		public Texture tex27;
		public Texture tex28;
		public Texture tex29;
		public Texture tex30;
		public Texture tex31;
		public Texture tex32;
	 
		public ball_kollision() {
		}
		
		public virtual void  Update() {
			// Reassigns the material texture every frame, so a change to balltex shows on the next
			// frame.
			gameObject.renderer.material.mainTexture = balltex;
		}
		
		public virtual void  OnCollisionEnter(Collision theCollision) {
			if ((theCollision.gameObject.tag == "Player"))	audio.PlayOneShot(ball_sound);
			if ((theCollision.gameObject.tag == "Busch"))	audio.PlayOneShot(ball_busch);
			if ((theCollision.gameObject.tag == "papagei"))	audio.PlayOneShot(ball_pap);
			
			// An obstacle hit uses the counter start.leben; each hit takes one life, so 3 becomes
			// 2 and the scene reloads.
			if ((theCollision.gameObject.tag == "hinderniss")){
				start.leben -= 1;
				Debug.Log((("Leben:"+ start.leben)));
				audio.PlayOneShot(ouh_sound);
				// Destroy takes effect at the end of the frame, so the checks below still run for
				// this collision.
				Destroy(gameObject);
				
				// With lives left, scene index 2 is loaded again.
				if (start.leben > 0)
					Application.LoadLevel(2);
				
				// With no lives left, the game-over texture is shown, start.leben goes back to 3
				// and start.pap to 0 for the next round.
				if (start.leben<=0){
					myGUITextureObject.active = true;
					start.leben = 3;
					start.pap = 0;
					Debug.Log((("Punkte:"+ score)));
				}
			}
			
		}
		
		public virtual void  Start () {
			// Each check reads the preference again; at most one of them can match, so their order
			// does not matter.
			if ((PlayerPrefs.GetString("wahl") == "1"))
				balltex = tex1;
			
			if ((PlayerPrefs.GetString("wahl") == "2"))
				balltex = tex2;
			
			if ((PlayerPrefs.GetString("wahl") == "3"))
				balltex = tex3;
			
			if ((PlayerPrefs.GetString("wahl") == "4"))
				balltex = tex4;
			
			if ((PlayerPrefs.GetString("wahl") == "5"))
				balltex = tex5;
			
			if ((PlayerPrefs.GetString("wahl") == "6"))
				balltex = tex6;
			
			if ((PlayerPrefs.GetString("wahl") == "7"))
				balltex = tex7;
			
			if ((PlayerPrefs.GetString("wahl") == "8"))
				balltex = tex8;
			
			if ((PlayerPrefs.GetString("wahl") == "9"))
				balltex = tex9;
			
			if ((PlayerPrefs.GetString("wahl") == "10"))
				balltex = tex10;
			
			if ((PlayerPrefs.GetString("wahl") == "11"))
				balltex = tex11;
			
			if ((PlayerPrefs.GetString("wahl") == "12"))
				balltex = tex12;
			
			if ((PlayerPrefs.GetString("wahl") == "13"))
				balltex = tex13;
			
			if ((PlayerPrefs.GetString("wahl") == "14"))
				balltex = tex14;
			
			if ((PlayerPrefs.GetString("wahl") == "15"))
				balltex = tex15;
			
			if ((PlayerPrefs.GetString("wahl") == "16"))
				balltex = tex16;
			
			if ((PlayerPrefs.GetString("wahl") == "17"))
				balltex = tex17;
			
			if ((PlayerPrefs.GetString("wahl") == "18"))
				balltex = tex18;
			
			if ((PlayerPrefs.GetString("wahl") == "19"))
				balltex = tex19;
			
			if ((PlayerPrefs.GetString("wahl") == "20"))
				balltex = tex20;
			
			if ((PlayerPrefs.GetString("wahl") == "21"))
				balltex = tex21;
			
			if ((PlayerPrefs.GetString("wahl") == "22"))
				balltex = tex22;
			
			if ((PlayerPrefs.GetString("wahl") == "23"))
				balltex = tex23;
			
			if ((PlayerPrefs.GetString("wahl") == "24"))
				balltex = tex24;
			
			if ((PlayerPrefs.GetString("wahl") == "25"))
				balltex = tex25;
			
			if ((PlayerPrefs.GetString("wahl") == "26"))
				balltex = tex26;
			
			if ((PlayerPrefs.GetString("wahl") == "27"))
				balltex = tex27;
			
			if ((PlayerPrefs.GetString("wahl") == "28"))
				balltex = tex28;
			
			if ((PlayerPrefs.GetString("wahl") == "29"))
				balltex = tex29;
			
			if ((PlayerPrefs.GetString("wahl") == "30"))
				balltex = tex30;
			
			if ((PlayerPrefs.GetString("wahl") == "31"))
				balltex = tex31;
			
			if ((PlayerPrefs.GetString("wahl") == "32"))
				balltex = tex32;
		}
}
