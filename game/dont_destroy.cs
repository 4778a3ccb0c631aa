/*
 * Keeps this component's GameObject alive across scene loads by marking it in Awake.
 */
using UnityEngine;

[System.Serializable]
public class dont_destroy : MonoBehaviour
{
	public virtual void Awake()
	{		
		DontDestroyOnLoad(transform.gameObject);
	}	
}
