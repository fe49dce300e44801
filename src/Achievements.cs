/*
 * Shows which points badges are unlocked when the screen starts. Each of six PlayerPrefs flags is
 * set to 1 by BasketController once a game's score reaches that many points, and each set flag
 * swaps its badge to the achieved sprite.
 */
using UnityEngine;

public class Achievements : MonoBehaviour 
{

    public GameObject Pts500;
    public GameObject Pts1000;
    public GameObject Pts2000;
    public GameObject Pts5000;
    public GameObject Pts10000;
    public GameObject Pts20000;
    /// <summary>
    /// Badges whose flag is missing or not 1 keep the sprite they have in the scene, so they show
    /// as locked.
    /// </summary>
    public Sprite achieved;

	// Use this for initialization
	void Start () 
    {
        //retrieve whether user has achieved or not - update sprites
        if (PlayerPrefs.GetInt("p500", 0) == 1) 
        {
            Pts500.GetComponent<SpriteRenderer>().sprite = achieved;
        } 
        if (PlayerPrefs.GetInt("p1000", 0) == 1) 
        {
            Pts1000.GetComponent<SpriteRenderer>().sprite = achieved;
        } 
        if (PlayerPrefs.GetInt("p2000", 0) == 1) 
        {
            Pts2000.GetComponent<SpriteRenderer>().sprite = achieved;
        } 
        if (PlayerPrefs.GetInt("p5000", 0) == 1) 
        {
            Pts5000.GetComponent<SpriteRenderer>().sprite = achieved;
        } 
        if (PlayerPrefs.GetInt("p10000", 0) == 1) 
        {
            Pts10000.GetComponent<SpriteRenderer>().sprite = achieved;
        } 
        if (PlayerPrefs.GetInt("p20000", 0) == 1) 
        {
            Pts20000.GetComponent<SpriteRenderer>().sprite = achieved;
        }
	}    
}
