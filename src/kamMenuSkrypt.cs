/*
 * Turns the object 0.1 degrees about Y every 0.05 seconds, about 2 degrees a second.
 */
using UnityEngine;
using System.Collections;

public class kamMenuSkrypt : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine ("Krec");
	}

	IEnumerator Krec () {

		while (true) {
			transform.Rotate (0,0.1f,0);
			yield return new  WaitForSeconds (0.05f);
		}
	}
}
