using UnityEngine;

//used to destroy the clouds once they have animated across screen
public class DestroyAtEnd : MonoBehaviour 
{
    public int Count;

    void FixedUpdate()
    {
        Count++;

        // At the default 0.02 s fixed step, 120 ticks is about 2.4 seconds.
        if (Count == 120)
        {
            Destroy(this.gameObject);
        }
    }
}
