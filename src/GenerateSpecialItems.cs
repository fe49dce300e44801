using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

//generates the tools used to generate lives, lose lives and the holistic bird
public class GenerateSpecialItems : MonoBehaviour 
{

    public GameObject[] items;
    /// <summary>
    /// Ascending upper bounds on a 0 to 99 roll, one per item. For example, bounds 15,35,60,75,99
    /// give item 0 rolls 0 to 15 and item 1 rolls 16 to 35.
    /// </summary>
    public int[] chanceOfHappening;

    //tools have a variable rate of occurrence
    //this 5 fieldss contain 5 stored values that tell us the specific rates they occur at in each mode
    //used to generate the tools used to generate lives, lose lives and the holistic bird

    private GameObject item;
	
	//used for storing various instsances
    private ArrayList instances = new ArrayList();
    private ArrayList names = new ArrayList();
	
	// Use this for initialization
	void Start () 
    {
        //special things occur as dfferent times - that raidmize at random intervals
        float interval = UnityEngine.Random.Range(1f, 2f);
		// One random interval of 1 to 2 seconds, kept for the whole scene.
		InvokeRepeating("CreateItem", interval, interval);	
	}

    void FixedUpdate()
    {
        //Instance destroying method that takes special items off the screen
        // Removing only one item per step with a break keeps the foreach from seeing a changed
        // list.
        foreach (GameObject item in instances)
        {
            Vector3 pos = item.transform.position;
            if (pos.y < -5)
            {
                DestroyGameObject(item);
                break;
            }
        }
    }
	
	void CreateItem () 
    {
        int n;

        //get random number according according to mode in which user is playing
        //if classic remove the lives
        if (DetailsManager.mode.Equals("classic"))
        {
            // Classic rerolls until n is above 15, so rolls 0 to 15 never happen in that mode.
            do
            {
                n = (int)UnityEngine.Random.Range(0f, 100f);
            } while (n <= 15);
        }
        else
        {
            // Arcade rerolls any n from 16 to 35 or from 61 to 75. After the outer reroll the
            // inner loop runs again, so the final n avoids both ranges.
            do
            {
                do
                {
                     n = (int)UnityEngine.Random.Range(0f, 100f);
                } while (n > 15 && n <= 35);
            } while (n > 60 && n <= 75);
        }
            

        //select the item according to the chance of its happening
        if (n >= 0 && n <= chanceOfHappening[0])
        {
            item = items[0];
        }
        else if (n <= chanceOfHappening[1])
        {
            item = items[1];
        }
        else if (n <= chanceOfHappening[2])
        {
            item = items[2];
        }
        else if (n <= chanceOfHappening[3])
        {
            item = items[3];
        }
        else if (n <= chanceOfHappening[4])
        {
            item = items[4];
        }

        
        GameObject instance = (GameObject)Instantiate(item);
        instance.name = item.name;
        //add item to ithe basket with a rigidbody
        instance.AddComponent("Rigidbody2D");                              //insert a rigidbody so that the item can fall
        // Special items fall at the same slow gravity as fruit.
        instance.rigidbody2D.gravityScale = 0.1f;
        instances.Add(instance);                                           //add it to the instances array
	}

    //used to destory instances - pasessed an oject to destroy
    public void DestroyGameObject(GameObject obj)                     //method is passed a game object that needs to be destroyed
    { 
        instances.Remove(obj);
        Destroy(obj);
	}
}
