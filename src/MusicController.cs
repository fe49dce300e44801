using UnityEngine;

//class controlls the music so that it always continues from where it is
//matches with dontdestroyonload() method
//music instance is the difference - which is set to be the same throughout levels
public class MusicController : MonoBehaviour 
{
    public GameObject music;

	// Use this for initialization
	void Start () 
    {
        GameObject musicTest = GameObject.FindGameObjectWithTag("MusicPrefab");//assigns music to static field
        // A new track is created only when no MusicPrefab-tagged object exists, so coming back to
        // a menu scene adds no second track.
        if (!musicTest)
        {
            DetailsManager.menuMusic = (GameObject)Instantiate(music, Vector3.zero, Quaternion.identity);
        }     
	}
}
