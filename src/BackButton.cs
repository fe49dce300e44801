using UnityEngine;

public class BackButton : MonoBehaviour 
{
    //handle back button - each screen has a different back button
    //some go back to main menu - others back to mode screen
	void OnMouseDown()
    {
        // The screens listed here return to MainMenu and Levels returns to Mode. On any other
        // scene a click does nothing.
        if(Application.loadedLevelName == "Mode" || Application.loadedLevelName == "Help"
           || Application.loadedLevelName == "HighScores" || Application.loadedLevelName == "AboutUs"
           || Application.loadedLevelName == "Achievements")
        {
            Application.LoadLevel("MainMenu");
        }
        else if(Application.loadedLevelName == "Levels")
        {
            Application.LoadLevel("Mode");
        }
	}
}
