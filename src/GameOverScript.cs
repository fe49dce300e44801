using System;
using UnityEngine;

//every time user finishes a game - this class is run
public class GameOverScript : MonoBehaviour 
{

    public GUIText score;
    public GameObject positionObject;
    /// <summary>
    /// The TextField below caps the name at 6 characters, and an empty name is saved as it stands.
    /// </summary>
    public string playerName = string.Empty;

	private GUIStyle fontStyle;
    private GUIStyle textBoxStyle;
    private GUIStyle buttonStyle;

    public Font font;
    public Texture textBoxBack;
    public Texture buttonBack;

    private string[] players = new string[5];
    private int[] Scores = new int[5];
	
	// Use this for initialization
	void Start () 
    {
        //display the score user achieved
        score.text = "Score: " + DetailsManager.score;
	}
	
    /// <summary>
    /// OnGUI runs several times a frame, once per GUI event. The background textures are drawn only
    /// on Repaint so they are not drawn during layout or input events.
    /// </summary>
    void OnGUI()
    {
        //set styles for the app - font and text box and button
        fontStyle = new GUIStyle();
        textBoxStyle = new GUIStyle();
        buttonStyle = new GUIStyle();

        fontStyle.fontSize = 25;
        fontStyle.font = font;

        textBoxStyle.fontSize = 25;
        textBoxStyle.font = font;
        textBoxStyle.alignment = TextAnchor.MiddleCenter;
        //textbox background image
        if (Event.current.type == EventType.Repaint)
        {
            // These rects match the BeginArea rects below, so each background sits under its text
            // box or button.
            textBoxStyle.Draw(new Rect(Screen.width / 2 - 45, Screen.height / 2 + 30, 150f, 50f), textBoxBack, true, true, true, true);
        }

        buttonStyle.fontSize = 25;
        buttonStyle.font = font;
        buttonStyle.alignment = TextAnchor.MiddleCenter;
        //button background image
        if (Event.current.type == EventType.Repaint)
        {
            buttonStyle.Draw(new Rect(Screen.width / 2 + 120, Screen.height/2 + 30, 50f, 50f), buttonBack, true, true, true, true);
        }

        //start the area where label is put
        GUILayout.BeginArea(new Rect(Screen.width / 2 - 180, Screen.height / 2 + 30, 200f, 100f));
        //label is place
        GUILayout.Label("Player's name:", fontStyle, GUILayout.Width(150f), GUILayout.Height(50f));
        //area is end
        GUILayout.EndArea();

        //start the area where textbox is put
        GUILayout.BeginArea(new Rect(Screen.width / 2 - 45, Screen.height / 2 + 30, 200f, 100f));
        //textbox is placed where user can write name
        playerName = GUILayout.TextField(playerName, 6, textBoxStyle, GUILayout.Width(150f), GUILayout.Height(50f));
        //area end
        GUILayout.EndArea();

        //area is placed with button and user is taken to the high scores page
        //page loads with high scores list being updated according to the new score, if required to be updated
        GUILayout.BeginArea(new Rect(Screen.width / 2 + 120, Screen.height / 2 + 30, 50f, 50f));
        // Scores are written before the load so that the HighScores scene reads the updated keys.
        if (GUILayout.Button("OK", buttonStyle, GUILayout.Width(50f), GUILayout.Height(50f)))
        {
            PrepareScores();
            Application.LoadLevel("HighScores");
        }
        GUILayout.EndArea();
    }

    //function retrieved scores from database and compares user's score to get new high score list
    private void PrepareScores()
    {
        // Keys Name1 to Name5 and Score1 to Score5 hold ranks 1 to 5. An empty slot's name reads
        // "---", and a score of "---" fails TryParse and counts as 0.
        for (int i = 1; i < 6; i++)
        {
            players[i - 1] = PlayerPrefs.GetString("Name" + i, "---");
            int storedScore;
            int.TryParse(PlayerPrefs.GetString("Score" + i, "0"), out storedScore);
            Scores[i - 1] = storedScore;
        }

        // Insert at the first rank with a lower score, shift the rest down one, and let rank 5
        // fall off. For example, 900,500,300,0,0 with a new 600 becomes 900,600,500,300,0. On a
        // tie the older entry stays above.
        for (int i = 0; i < 5; i++)
        {
            if (Scores[i] < DetailsManager.score)
            {
                for (int j = 4; j > i; j--)
                {
                    players[j] = players[j-1];
                    Scores[j] = Scores[j - 1];
                }

                players[i] = playerName;
                Scores[i] = DetailsManager.score;
                break;
            }
        }

        for (int i = 1; i < 6; i++)
        {
            PlayerPrefs.SetString("Name" + i, players[i-1]);
            // Slots still named "---" also store "---" as their score, so those rows stay shown as
            // empty.
            if(!players[i-1].Equals("---"))
            {
                PlayerPrefs.SetString("Score" + i, Scores[i - 1].ToString());
            }
            else
            {
                PlayerPrefs.SetString("Score" + i, "---");
            }
        }
    }
}
