using UnityEngine;

//class to represent each button in the main menu scene
//settings button is an animated button - play, info, help, trophy, leaderboard and others
public class MainMenu : MonoBehaviour 
{
    //animator component to handle animation
    private Animator anim;
    private bool itemsOut = false;
	
    private bool itemsIn = true;

    //get these gameObjects
    //which need to be set inactive and then set back to active
    //they can't be inactve when animation from setting animated button is taking place
    public GameObject music;
    public GameObject sounds;
    
	void OnGUI () 
    {
	}

    //to setup to do this for any screen new gameObject can be created here and added as a field
    //this field should be set to inactive in the start function 
    void Start()
    {
        // Music and sounds start hidden and only appear once Settings moves them out.
        anim = GetComponent<Animator>();
        music.SetActive(false);
        sounds.SetActive(false);
    }
    
    /// <summary>
    /// The clicked object's name picks the action, so names must match exactly.
    /// </summary>
    void OnMouseDown()
    {
        if (name == "Play")
        {
            Application.LoadLevel("Mode");
        } 
        else if (name == "Info")
        {
            Application.LoadLevel("AboutUs");
        }
        else if (name == "Help")
        {
            Application.LoadLevel("Help");
        }
        else if (name == "Trophy")
        {
            Application.LoadLevel("Achievements");
        }
        else if (name == "Leaderboard")
        {
            Application.LoadLevel("HighScores");
        }

        //animated buttons have animator components
        //Play, instructions and others buttonss are hidden and replace by three small settting buttons
        //One used for going back from these buttons, one for music and one for sounds
        else if (name == "Settings")
        {
            // Each click flips between out and in. The two bools are always set opposite, so only
            // one transition condition holds at a time.
            itemsOut = !itemsOut;
            if (itemsOut)//movies buttons out
            {
                // The small buttons are shown before the move-out animation starts, so they are
                // visible as they slide.
                music.SetActive(true);
                sounds.SetActive(true);
                anim.SetBool("MoveOut", true);
                anim.SetBool("MoveIn", false);
            }
            else//moves buttons back in
            {
                anim.SetBool("MoveOut", false);
                anim.SetBool("MoveIn", true);
            }
        }
    }

    //to remove that really bad image on the corner we set the small buttons to inactive when text animation is taking place
    void Update()
    {
        // Every menu button runs this Update, but only Settings checks its Animator.
        if (name == "Settings")
        {
            //animation should be visible to the user - taking place here
            if ((anim.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Base Layer.InitialState")))
            {
                // While the Animator is in Base Layer.InitialState the small buttons are hidden.
                // Any other state shows them, so they stay visible until the move-in finishes.
                music.SetActive(false);
                sounds.SetActive(false);
            }
            else//then set buttons to active
            {
                music.SetActive(true);
                sounds.SetActive(true);
            }
        }
    }
}
