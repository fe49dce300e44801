using UnityEngine;

/// <summary>
/// Both Unity hooks here are empty, so this script never moves the logo.
/// </summary>
public class AnimateLogo : MonoBehaviour 
{
    private float angleChange = -0.1f;	
	
    void OnGUI () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	}
}
