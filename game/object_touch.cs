using UnityEngine;

public class object_touch : MonoBehaviour {
	
	//moving object


	
public float speed;

	// Use this for initialization
	public object_touch() {
		 
		// Default that the Inspector may override; a MonoBehaviour constructor is only used for
		// field defaults.
		speed = 1;
	}
	

	

	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only the first touch steers; other phases such as Stationary leave the object still.
		if (Input.touchCount > 0)
		{
        if(Input.GetTouch(0).phase == TouchPhase.Moved)
		{
			//moving whith movement
			//getting movement
            Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
			//movement as vector
			Vector3 movement = new Vector3();
			// This vector is never used; the Translate below applies the movement.
			movement.Set(touchDeltaPosition.x, transform.position.y, touchDeltaPosition.y);
            
			//move object in right direction
            transform.Translate(touchDeltaPosition.x*Time.deltaTime*speed, touchDeltaPosition.y*Time.deltaTime*speed, 0);
        }
		}
		
		
	}
	
	
}
