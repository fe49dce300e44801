/*
 * Draws a loading bar that fills over five seconds of game time and then loads the main menu.
 */
using UnityEngine;

public class ProgressBar : MonoBehaviour {
	float progress;
	public Texture progressBarEmpty;
	public Texture progressBarFull;
	Vector2 pos;
	Vector2 size = new Vector2 (400,40);
	
	void Start () {
		progress = 0;
	}
	
	void OnGUI(){
		pos = new Vector2 ((Screen.width - progressBarEmpty.width) / 2 + 300,Screen.height - 200);
		GUI.DrawTexture(new Rect(pos.x, pos.y, size.x, size.y), progressBarEmpty);
		GUI.DrawTexture(new Rect(pos.x + 5, pos.y + 5, (size.x - 10) * Mathf.Clamp01(progress), size.y - 10), progressBarFull);
		if (Mathf.Clamp01 (progress) == 1) {
			Application.LoadLevel("MainMenu");
		}
	}
	
	void Update () {
		// Time.time counts from startup, so 2.5 s gives half a bar and 5 s fills it.
		progress = Time.time * 0.2f;
	}
	
}
