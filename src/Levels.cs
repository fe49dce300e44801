using System.Xml.Serialization;
using UnityEngine;

//the level representing buttons that are displayed on ani Ipad is represented by the class
//the same buttons are used to navigate through both modes of the game
public class Levels : MonoBehaviour 
{

    //the name which has been applied to each gameObject for the level is used to check
    //which level the user has clicked and go to that level accordingly
    void OnMouseDown()                                              
    {
        // Object names Level1 to Level7 map to scene names. currentLevel always holds the same
        // name as the scene being loaded.
        if (name == "Level1")
        {
            DetailsManager.currentLevel = "Jungle";
            // Each scene loaded here must be listed in the build settings.
            Application.LoadLevel("Jungle");
        }
        else if (name == "Level2")
        {                                            
            DetailsManager.currentLevel = "Lake";
            Application.LoadLevel("Lake");                             
        }
        else if (name == "Level3")
        {
            // Level3 loads the scene named GamePlay, which LevelsCreator labels as Farms.
            DetailsManager.currentLevel = "GamePlay";
            Application.LoadLevel("GamePlay");
        }
        else if (name == "Level4")
        {
            DetailsManager.currentLevel = "MountainSlope";
            Application.LoadLevel("MountainSlope");
        }
        else if (name == "Level5")
        {                                       
            DetailsManager.currentLevel = "River";                          
            Application.LoadLevel("River");   
        }
        else if (name == "Level6")
        {
            DetailsManager.currentLevel = "Volcano";                                        
            Application.LoadLevel("Volcano");                         
        }
        else if (name == "Level7")
        {                                            
            DetailsManager.currentLevel = "Night";
            Application.LoadLevel("Night");                             
        }
	}
}
