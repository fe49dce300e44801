using System;
using System.Collections;
using UnityEngine;

//class to manage all lives
public class HeartGenerator : MonoBehaviour 
{

    //game object heart that stores animated heart gameObject
    //to be instantiated
    public GameObject heart;


    //store all isntances created
    private ArrayList instances = new ArrayList();

    //start by assigining the current lives static field in DetailsManager
    //store it in other fields
	void Start () 
    {
        // Every scene using this starts classic play with three lives.
        DetailsManager.currentLives = 3;
	}
	
    //instantiate 3 heart game objects and store them in instances arraylist
	void Update () 
    {
        //only do this if mode is classic
        if(DetailsManager.mode.Equals("classic"))
        {
            //destroy all instances
            DestroyAll();

            // Hearts are rebuilt every frame from currentLives, so any change shows on the next
            // frame.
            if (DetailsManager.currentLives > 0)
            {
                for (int i = 1; i <= DetailsManager.currentLives; i++)
                {
                    CreateLife(i);
                }
            }
            else //load game over scene - with scores only in classic mode
            {
                // Reaching zero lives ends a classic game.
                Application.LoadLevel("GameOver");
            }
        }
	}

    // For the creation of instance
    void CreateLife(int num)
    {
        GameObject instance = (GameObject)Instantiate(heart);
        instance.name = "Life" + num;
        instances.Add(instance);                                       //add it to the instances array
    }

    //destroy all the instances
    void DestroyAll()
    {
        foreach (GameObject instance in instances)
        {
            Destroy(instance);
        }
        // Clearing after destroying keeps the list from holding destroyed objects.
        instances.Clear();
    }
}
