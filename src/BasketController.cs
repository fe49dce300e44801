using UnityEngine;
using System;

public class BasketController : MonoBehaviour 
{
    //added a test font
    //put here to test the font on an android device
    public Font myFont;
    String itemName;
	
    // The game's score is kept in DetailsManager, and a new game starts from 0.
    void Start()
    {
        DetailsManager.score = 0;
    }

	/// <summary>
	/// Points depend on the exact object name, which Generate copies from the prefab so the
	/// "(Clone)" suffix does not break the match. Unknown names score nothing but are still
	/// destroyed.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) 
    {
        //get name of item which has come into contact with the basket
        itemName = other.gameObject.name;

        //add appropiate points - based on item's name
        if(itemName.Equals("BlueBerry") || itemName.Equals("GreenApple") || itemName.Equals("Orange") 
           || itemName.Equals("Pear") || itemName.Equals("RedRoundApple"))
        {
            DetailsManager.score += 2;
        }
        else if(itemName.Equals("RedBerry") || itemName.Equals("DoubleGreenApple"))
        {
            DetailsManager.score += 5;
        }
        else if(itemName.Equals("StarFruit"))
        {
            DetailsManager.score += 10;
        }

        // Each points achievement the score has reached is saved for the Achievements screen.
        foreach (int points in new int[] { 500, 1000, 2000, 5000, 10000, 20000 })
        {
            if (DetailsManager.score >= points)
            {
                PlayerPrefs.SetInt("p" + points, 1);
            }
        }
            
            
        //find the object which generated this item and destory the item
        GameObject go = GameObject.Find("FruitGenerator");
        // Destroying through Generate keeps its instances list in step. The scene needs an object
        // named FruitGenerator.
        Generate generate = go.GetComponent<Generate>();
        generate.DestroyGameObject(other.gameObject);
        
	}

    //Testing the score
    void OnGUI()
    {
        GUI.skin.font = myFont;
        GUI.color = Color.red;
        GUILayout.Label(" Score: " + DetailsManager.score);
        GUILayout.Label(itemName);
    }
}
