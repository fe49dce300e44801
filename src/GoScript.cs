using UnityEngine;

//used to create a Go! text animation when game is started
public class GoScript : MonoBehaviour 
{
    public int Count;

    
	void FixedUpdate () 
    {
        //wait a for a second and a bit before destroying Go gameObject
        Count++;

        // 120 fixed steps is about 2.4 seconds at the default 0.02 s step.
        if (Count == 120)
        {
            Destroy(this.gameObject);
        }
    }
}
