using System;
using UnityEngine;


//used to display the three lives at the x and y coordinates
//as these lives gameObjects are animated to all be next to each other at the same y coordinate
//they have different display models
public class Heart : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	    // HeartGenerator names the hearts Life1 upward. Life2 shifts left by one scale width plus
	    // 0.5, and any other name by two widths plus 1. At scale 1 that is x-1.5 and x-3.
	    if(name.Equals("Life1"))
        {
             transform.position = new Vector3(transform.position.x, transform.position.y,transform.position.z);
        }
        else if(name.Equals("Life2"))
        {
            transform.position = new Vector3(transform.position.x - (transform.localScale.x + 0.5f), transform.position.y,transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x - (transform.localScale.x * 2 + 1), transform.position.y, transform.position.z);
        }
	}
}
