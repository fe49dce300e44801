using UnityEngine;

//this class effectively pauses the game in the jungle level
public class PauseGame : MonoBehaviour 
{
    //simple set of assignments - just the pause menu gameObject to transparent gameObject that overlapps screen
    //Also set paused boolean to true
	// Use this for initialization
	void Start () 
    {
		DetailsManager.paused = false;
        // GameObject.Find only returns active objects, so PauseMenu must be active when the scene
        // starts.
        DetailsManager.pauseMenu = GameObject.Find("PauseMenu");
	}

    void OnMouseDown()
    {
        if(name == "Pause")
        {
            // Saves the running scale before PauseManagement sets it to zero. A press while paused
            // keeps the saved scale.
            if (!DetailsManager.paused)
            {
                DetailsManager.TS = Time.timeScale;
            }
            //pause effect here
            DetailsManager.paused = true;
        }
    }
}
