/*
 * Hides Go at start and shows it after 120 physics steps.
 */
using UnityEngine;

public class StartGo : MonoBehaviour {
	public GameObject Go;
	public int Count;
	
	void Start () {
		Go.SetActive (false);
	}
	
	void FixedUpdate() {
			Count++;
		if(Count == 120) {
			Go.SetActive (true);
		}
	}
}
