/*
 * One script serves several pause-menu buttons, which it tells apart by their GameObject name.
 * Music and Sounds show and flip shared audio flags kept in DetailsManager. Restart, Exit and
 * Resume clear the shared paused flag, and Restart and Exit then load a scene.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	public Sprite musicOn;
	public Sprite musicOff;
	public Sprite soundsOn;
	public Sprite soundsOff;

	/// <summary>
	/// Picks the toggle's sprite from the stored flag, so the icon matches a choice made in an
	/// earlier scene. Any other name matches no branch and keeps its sprite.
	/// </summary>
	void Start () {
		if (name == "Music" && DetailsManager.playMusic) {
			GetComponent<SpriteRenderer>().sprite = musicOn;
		} else if (name == "Music" && !DetailsManager.playMusic) {
			GetComponent<SpriteRenderer>().sprite = musicOff;
		} else if (name == "Sounds" && DetailsManager.playSounds) {
			GetComponent<SpriteRenderer>().sprite = soundsOn;
		} else if (name == "Sounds" && !DetailsManager.playSounds) {
			GetComponent<SpriteRenderer>().sprite = soundsOff;
		}
	}
	
	void OnMouseDown () {
		if(name == "Music") {
			DetailsManager.playMusic = !DetailsManager.playMusic;
			if(DetailsManager.playMusic) {
				GetComponent<SpriteRenderer>().sprite = musicOn;
				// Music only mutes the menu music source, while Sounds below pauses the global
				// AudioListener.
				DetailsManager.menuMusic.audio.mute = false;
			} else {
				GetComponent<SpriteRenderer>().sprite = musicOff;
				DetailsManager.menuMusic.audio.mute = true;
			}
		} else if(name == "Sounds") {
			DetailsManager.playSounds = !DetailsManager.playSounds;
			if(DetailsManager.playSounds) {
				GetComponent<SpriteRenderer>().sprite = soundsOn;
				AudioListener.pause = false;
			} else {
				GetComponent<SpriteRenderer>().sprite = soundsOff;
				AudioListener.pause = true;
			}
		} else if(name == "Restart") {
			// paused is static, so it survives the scene load and must be cleared first, or it
			// would still read true in the new scene.
			DetailsManager.paused = false;
			Application.LoadLevel(DetailsManager.currentLevel);
		} else if(name == "Exit") {
			DetailsManager.paused = false;
			Application.LoadLevel("Mode");
		} else if(name == "Resume") {
			DetailsManager.paused = false;
		}
	}
}
