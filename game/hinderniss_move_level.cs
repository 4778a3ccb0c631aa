using UnityEngine;

public class hinderniss_move_level : MonoBehaviour {


public	float speed;
	public float hinderniss_pos;
	public GUIText position;
	
		
	void Awake () {
		
		
		
		
	}
	
	// Use this for initialization
	void Start () {
		
		
				
	}
	
	// Update is called once per frame
	void Update () {
		
		// Moves a fixed amount per frame, not scaled by Time.deltaTime.
		transform.Translate(-speed,0,0);
		
	}
	
	
}
