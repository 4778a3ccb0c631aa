/*
 * On start, raises the attached GUIText to the screen height via its pixel offset, keeping its x
 * offset.
 */
using UnityEngine;

[System.Serializable]
public class scoreposition : MonoBehaviour
{
    void Start()
    {
		Vector2 offset = this.gameObject.guiText.pixelOffset;
		offset.y = Screen.height;
		this.gameObject.guiText.pixelOffset = offset;
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    public void Main()
    {

    }
}
