/*
 * Moves the object back and forth between two marker objects, starting at startPos and switching
 * direction near each end.
 */
using UnityEngine;

[System.Serializable]
public class steinmauer_move : MonoBehaviour
{
	public GameObject startPos;
	public GameObject endPos;
	public float Speed = 0.3f;
	public float minimalDistance = 0.1f;
	bool Direction = true;
	public void Update ()
		{
			if (Direction) {
			
				if ((endPos.transform.position - transform.position).magnitude > minimalDistance) {
					// Each frame moves along end minus start, scaled by deltaTime and Speed in
					// local space, so one trip takes about 1/Speed seconds whatever the gap: with
					// Speed 0.3 that is roughly 3.3 s.
					transform.Translate ((startPos.transform.position - endPos.transform.position) * -Time.deltaTime * Speed);
					return;
				}
			}

			else {
				if ((startPos.transform.position - transform.position).magnitude > minimalDistance) {
					transform.Translate ((startPos.transform.position - endPos.transform.position) * Time.deltaTime * Speed);
					return;
				}
			}
			
			// Reached only within minimalDistance of the current target, and the object does not
			// move in the frame where it flips.
			Direction = !Direction;
		}
		
		
		public void Start () {
		transform.position = startPos.transform.position;
		}
		
	

		
	public void Main ()
		{
			
		}

	
}
