using UnityEngine;

public class Modes : MonoBehaviour 
{
    //simple class to select mode
    //names in mode buttons are used to check the mode user selects
	void OnMouseDown()
    {
        if (name == "StoryMode")
        {
            DetailsManager.mode = "classic";

            //if user has never seen story before - user taken to introduction screen and then right to jungle level
            //new user cannot go to levels directly
            if (PlayerPrefs.GetInt("storyTold", 0) == 0)
            {
                // NextButton sets storyTold to 1 after the last cutscene, so a new player sees the
                // story before the levels.
                Application.LoadLevel("CutScenes");
            }
            else
            {
                Application.LoadLevel("Levels");
            }
        }
        else if (name == "ArcadeMode")
        {
            DetailsManager.mode = "arcade";
            Application.LoadLevel("Levels");
        }
    }
}
