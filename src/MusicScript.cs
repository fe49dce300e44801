using UnityEngine;

public class MusicScript : MonoBehaviour 
{

    /// <summary>
    /// When gameObject is not destroyed during level change,
    /// the level changes seamlessly
    /// Music doesn't suddenly stop
    /// </summary>
	// Use this for initialization
	void Start () 
    {
        // The object survives scene loads, so one music instance keeps playing.
        DontDestroyOnLoad(this.gameObject);
	}
}
