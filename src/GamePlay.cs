using System;
using UnityEngine;

//used to manage the gameplay HUD
public class GamePlay : MonoBehaviour 
{

    //textures applied to GUI in game to display timer, lives and pause menu
    public Texture life;
    public Texture timer;
    public Texture background1;
    public Texture background2;
    public Texture background3;
    public Texture background4;
    public Texture background5;
    public Texture background6;
    public Texture pauseMenuBack;
    public Texture pause;
    public Texture back;
    public Texture boy;

    private GameObject pauseObject;
    private BoxCollider pauseBoxCollider;
    //set once the pause button is clicked, since GUI can only draw inside OnGUI
    private bool showPauseMenuBack;


    /// <summary>
    /// The scene needs a "Music(Clone)" object, and mode must be classic or arcade. Any other mode
    /// draws no HUD.
    /// </summary>
    void OnGUI()
    {
        //get the level music gameobject
        //lower music volume
        GameObject go = GameObject.Find("Music(Clone)");
        // Volume 0.2 keeps the level music quiet during play.
        go.audio.volume = 0.2f;
        
        //check which mode we are in - separately handled in classic and arcade
        string mode = DetailsManager.mode;
        if (mode.Equals("classic"))
        {
            prepareClassic();
        }
        else if (mode.Equals("arcade"))
        {
            prepareArcade();
        }

        //the overlay goes over the HUD
        if (showPauseMenuBack)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), pauseMenuBack);
        }
    }

    //for the prepration of the classic mode HUD
    private void prepareClassic()
    {
        //timer display in the mdidle of the top of the screen
        GUI.DrawTexture(new Rect(0f, 0f, 50f, 50f), timer);
    }

    //for the prepration of the Arcade mode HUD
    private void prepareArcade()
    {
        //lives are drawn an the top
        for (int i = DetailsManager.lives, pos = 0; i > 0; i--, pos++)
        {
            // One 50-pixel icon per life, 5 px in from the top-left. With 3 lives the x positions
            // are 5, 55 and 105.
            GUI.DrawTexture(new Rect(0 + (pos * 50) + 5 , 5f, 50f, 50f), life);
        }
    }

    //function to handle back menu overlay if pause button is clicked
    void OnMouseDown()
    {
        // Only the object named pauseBTN reacts to the click.
        if(name == "pauseBTN")
        {
            //draw the overlay from the next OnGUI on
            showPauseMenuBack = true;
        }
    }
}
