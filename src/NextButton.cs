using UnityEngine;

//next button used in the story mode
//user must go through all story scenes before being go to the jungle level in classic mode
public class NextButton : MonoBehaviour 
{
    public GameObject cutscene;
    public Sprite[] cutScenes;

    private GameObject cutScene;
	
	// Use this for initialization
	void Start () 
    {
        // The story always restarts at the first image when this scene loads.
        DetailsManager.cutSceneCount = 0;
        
        cutScene = GameObject.Find("CutScene");
        cutScene.GetComponent<SpriteRenderer>().sprite = cutScenes[0];
	}
	

    //counter in the cutScene starts
    //depending on the counter - cutscene image is changed to bring the story to life
    //once final image is reached user is taken back to the main app in jungle level
    private void OnMouseDown()
    {
        if(name == "Next")
        {
            DetailsManager.cutSceneCount++;
            // Checked before indexing: after the last image the count equals Length and would be
            // out of range. The return skips the sprite update.
            if (DetailsManager.cutSceneCount == cutScenes.Length)
            {
                PlayerPrefs.SetInt("storyTold", 1);
                Application.LoadLevel("Jungle");
                return;
            }

            cutScene.GetComponent<SpriteRenderer>().sprite = cutScenes[DetailsManager.cutSceneCount];
        }
    }
}
