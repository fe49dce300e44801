/*
 * Fills five name labels and five score labels from PlayerPrefs. Each label's GameObject name is
 * its key, and the label shows --- when no entry exists.
 */
using UnityEngine;

public class SetScores : MonoBehaviour {
	public GUIText name1;
	public GUIText score1;
	public GUIText name2;
	public GUIText score2;
	public GUIText name3;
	public GUIText score3;
	public GUIText name4;
	public GUIText score4;
	public GUIText name5;
	public GUIText score5;
	
	/// <summary>
	/// Runs on every GUI event, so newly saved entries appear without reloading the scene.
	/// </summary>
	void OnGUI () {
		name1.text = PlayerPrefs.GetString (name1.name, "---");
		name2.text = PlayerPrefs.GetString (name2.name, "---");
		name3.text = PlayerPrefs.GetString (name3.name, "---");
		name4.text = PlayerPrefs.GetString (name4.name, "---");
		name5.text = PlayerPrefs.GetString (name5.name, "---");
		score1.text = PlayerPrefs.GetString (score1.name, "---");
		score2.text = PlayerPrefs.GetString (score2.name, "---");
		score3.text = PlayerPrefs.GetString (score3.name, "---");
		score4.text = PlayerPrefs.GetString (score4.name, "---");
		score5.text = PlayerPrefs.GetString (score5.name, "---");
	}
}
