using UnityEngine;

//Managing details of what is going on.
public class DetailsManager 
{
    //used to store the mode currently in - classic or arcade
	public static string mode = null;

    //used to manage number of lives in arcade mode
	public static int lives = 3;
	/// <summary>
	/// HeartGenerator.Start resets this to 3, while the arcade HUD draws from lives instead.
	/// </summary>
	public static int currentLives = 3;

    //used to deduct 10% from score if life is lost
    public static int multiplier = 1;

    //used to store timeer in classic
    public static int time = 64;

    //used to manage pause and settings menus
    public static bool paused = false;
	/// <summary>
	/// Read when the class is first touched. PauseGame and the back button overwrite it just before
	/// pausing.
	/// </summary>
	public static float TS = Time.timeScale;

    public static bool playMusic = true;
    public static bool playSounds = true;

    //used for dynamic loading of levels
    //not p[ossible without hardcoding keys though
    public static string currentLevel = null;

    //used to handle camera movement between basket and fruit due to a life lost
    public static bool moveBack = false;
    public static float speed = 0f;

    //used for keeping track of people going through story mode in classic mode
    //helps with resuming from where you left off
    public static int helpScreenCount = 0;
    /// <summary>
    /// NextButton.Start resets this to 0, so the story restarts at its first image on every visit.
    /// </summary>
    public static int cutSceneCount = 0;

    //used to store score in static variable
    public static int score;

    //used to refer to pause menu and music gameobjects
    public static GameObject pauseMenu;
    public static GameObject menuMusic;
}
