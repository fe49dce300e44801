using UnityEngine;

//This class manages the transparent pause screen and pauses the game as well
public class PauseManagement : MonoBehaviour 
{

    //this class affects all the static fields related to the app
    //these fields are found in DetailsManager class
    void Update()
    {
        if (DetailsManager.paused)
        {
            // A scale of 0 stops FixedUpdate and time-based motion. Update still runs, so this
            // keeps checking the flag.
            Time.timeScale = 0;
            DetailsManager.pauseMenu.SetActive(true);
        }
        else
        {
            Time.timeScale = DetailsManager.TS;
            DetailsManager.pauseMenu.SetActive(false);
        }
    }
}
