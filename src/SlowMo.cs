/*
 * On start, runs the game at one tenth speed for four real-time seconds, then restores normal
 * speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlowMo : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine (slowMo ());
	}
	

    IEnumerator slowMo() {
		Debug.Log ("SlowMo Called");
		Time.timeScale = 0.1f;
		// A realtime wait is used because a scaled wait would stretch to forty seconds at
		// timeScale 0.1.
		yield return new WaitForSecondsRealtime (4);
		Time.timeScale = 1;
	}
}
