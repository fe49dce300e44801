using UnityEngine;

//class to enable user to resize font
//useful for multiple device functionality
//not used in this app though
public class FontResizer  : MonoBehaviour 
{
    public FontResizer()
    {
    }

	// Use this for initialization
    void Start()
    {
        int baseFontSize = 12;

        // Screen.width / 1024 is integer division, so a 2048-wide screen gives 12 * 2 = 24.
        guiText.fontSize = baseFontSize * (Screen.width / 1024);
    }
	
	// Update is called once per frame
	void Update () 
    {

	}
}
