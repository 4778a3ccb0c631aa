using UnityEngine;
[System.Serializable]
public class rotate : MonoBehaviour {
	public float rotationSpeed = 0.05f;
	// Update is called once per frame
	void Update () {
		transform.Rotate(rotationSpeed,rotationSpeed,rotationSpeed);
	}

	public void Main ()
		{
			
		}
}
