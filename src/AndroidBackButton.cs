using UnityEngine;

//To handle the back button which is located on the android phone itself
public class AndroidBackButton : MonoBehaviour 
{
	// Update is called once per frame
	void Update ()
    {
        //check if back button was pushed
        if (Input.GetKeyDown (KeyCode.Escape))
        {
            //check which screen user is currently at
            if (Application.loadedLevelName == "Mode" || Application.loadedLevelName == "Help"
                || Application.loadedLevelName == "HighScores" || Application.loadedLevelName == "CutScenes")
            {
                Application.LoadLevel("MainMenu");
            }
            else if (Application.loadedLevelName == "Levels" || Application.loadedLevelName == "GameOver")
            {
                Application.LoadLevel("Mode");
            }
            else if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "LogoScreen"
                || Application.loadedLevelName == "ProgressBarSplash")
            {
                // The entry screens have nothing to go back to, so Back closes the app.
                Application.Quit();
            }
            else
            {
                // TS stores the running time scale so PauseManagement can restore it on resume. It
                // must be saved before the scale drops to zero, so a press while paused keeps it.
                if (!DetailsManager.paused)
                {
                    DetailsManager.TS = Time.timeScale;
                }
                //pause game
                DetailsManager.paused = true;
            }
        }
	}
}
