using UnityEngine;

//help screen count for each help screen displayed
public class HelpScript : MonoBehaviour 
{
    public Sprite[] tips;
    public GameObject LeftArrow;
    public GameObject RightArrow;

    private GameObject tip;
	
	// Use this for initialization
	void Start () 
    {
        tip = GameObject.Find("HelpTip");
        // The tip and both arrows follow the static count, so a return to Help resumes where the
        // player left off.
        tip.GetComponent<SpriteRenderer>().sprite = tips[DetailsManager.helpScreenCount];
        LeftArrow.SetActive(DetailsManager.helpScreenCount > 0);
        RightArrow.SetActive(DetailsManager.helpScreenCount < tips.Length - 1);
	}
	
    //left arrow and right arrow gameobjects
    //these dislpay direction available to the user
    //if user at starting screen only received right direction
    //if user at last screen, then only left arrow is displayed
	private void OnMouseDown()
    {
        // Both arrows share this script, and the clicked object's name picks the direction.
        if (name == "Right")
        {
            LeftArrow.SetActive(true);//arrow is set active here - used in retrieving previous screen 
            // The count is static, so it outlives this scene.
            DetailsManager.helpScreenCount++;
            // Hiding Right at the last index keeps the count inside tips. With 4 tips it hides at
            // 3.
            if (DetailsManager.helpScreenCount == tips.Length - 1)
            {
                RightArrow.SetActive(false);
            }
            tip.GetComponent<SpriteRenderer>().sprite = tips[DetailsManager.helpScreenCount];
        }
        else if (name == "Left")
        {
            RightArrow.SetActive(true);
            DetailsManager.helpScreenCount--;
            // Hiding Left at 0 keeps the count from going negative.
            if (DetailsManager.helpScreenCount == 0)
            {
                LeftArrow.SetActive(false);
            }
            tip.GetComponent<SpriteRenderer>().sprite = tips[DetailsManager.helpScreenCount];
        }
    }
}
