using UnityEngine;


//used to create a screen for the animated splash - played at start of game
public class LogoScreen : MonoBehaviour 
{
    private float progress;
	
    void OnGUI () 
    {
        //launching the game after splash screen
        if (Mathf.Clamp01(progress) == 1)
        {
            Application.LoadLevel("ProgressBarSplash");
        }
    }
	
	/// <summary>
	/// Time.time counts from app start, so progress reaches 1 after 2 seconds.
	/// </summary>
	void Update () 
    {
        //used to check progress of splash animtaion
        progress = Time.time * 0.5f;
	}
}
