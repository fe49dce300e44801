using System;
using UnityEngine;

//used to move the fruits/items to random x co ordinate
//set to same y coordinate for a uniform look
public class Fruit : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
        // Each item starts at height 20, above the view, with x somewhere between -7 and 12.
        transform.position = new Vector3(UnityEngine.Random.Range(-7f, 12f), 20,transform.position.z);	
	}
}
