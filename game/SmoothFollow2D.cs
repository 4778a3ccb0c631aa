/*
 * Moves this object each frame toward the target's x and y with Mathf.SmoothDamp, using one
 * velocity component per axis and keeping its own z.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour {
	 
		public Transform target;
		public float smoothTime = 0.3f;
		private Transform thisTransform;
		private Vector2 velocity;
		
		public virtual void  Start (){
			// Caches the transform that Update reads and moves.
			thisTransform = transform;
		}
		
		public virtual void  Update (){
			float newPosX = Mathf.SmoothDamp(thisTransform.position.x,target.position.x, ref velocity.x, smoothTime);
			float newPosY = Mathf.SmoothDamp(thisTransform.position.y,target.position.y, ref velocity.y, smoothTime);
			thisTransform.position = new Vector3(newPosX,newPosY,thisTransform.position.z);
		}
}
