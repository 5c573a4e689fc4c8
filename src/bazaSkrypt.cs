/*
 * Spins the object about Y by 0.5 degrees every 0.1 seconds, about 5 degrees a second; kierunek
 * picks the direction.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;


public class bazaSkrypt : MonoBehaviour {

	[SerializeField]
	private bool kierunek;




	// Use this for initialization
	void Start () {
		StartCoroutine ("Krec");
	}
	
	IEnumerator Krec () {

		while (true) {
			if (kierunek) {
				transform.Rotate (0,0.5f,0);
			} else {
				transform.Rotate (0,-0.5f,0);
			}
			yield return new  WaitForSeconds (0.1f);
		}
	}
}
