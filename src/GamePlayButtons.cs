using UnityEngine;

//class used to separately handle pause and stop button
//used to animate buttons
//not used as was taking too long to animate
//however this fnctionality can be used in projects
public class GamePlayButtons : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
}
