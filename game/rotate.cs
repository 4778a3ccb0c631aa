using UnityEngine;
[System.Serializable]
public class rotate : MonoBehaviour {
	public float rotationSpeed = 0.05f;
	// Update is called once per frame
	void Update () {
		float rotation_speed = rotationSpeed;
		transform.Rotate(rotation_speed,rotation_speed,rotation_speed);
	}

	public void Main ()
		{
			
		}
}
