/*
 * Sets this object's x position once at start from the screen width; at exactly 800 pixels both
 * branches run and the second value wins.
 */
using UnityEngine;

[System.Serializable]
public class balken_pos_links : MonoBehaviour {
		public int x_screen;
	 
		public balken_pos_links (){
		}
		
		public virtual void  Start (){
			x_screen = Screen.width;
			if(x_screen<=800){
				Vector3 temp = gameObject.transform.position;
				temp.x = -7.344366f;
				gameObject.transform.position = temp;	
			}
			if(x_screen>=800){
				Vector3 temp = gameObject.transform.position;
				temp.x = -7.758578f;
				gameObject.transform.position = temp;	
			}
			
		}
		
		public virtual void  Update (){
		}
}
