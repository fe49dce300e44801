/*
 * Shifts the texture offset once per moveBack request, then clears the flag.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour {
	
	void Update () {
		if(DetailsManager.moveBack) {
			renderer.material.mainTextureOffset = new Vector2 (Time.time * DetailsManager.speed, 0);
			DetailsManager.moveBack = false;
		}
	}
}
