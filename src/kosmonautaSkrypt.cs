/*
 * Once StartujRutyny starts LecGyro, moves the player ship forward and steers it by the
 * accelerometer, and sizes the resource bar from ZapisGry.resources. Hitting a mine explodes the
 * ship and ends the game.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class kosmonautaSkrypt : MonoBehaviour {

	[SerializeField]
	private GameObject cam;
	[SerializeField]
	private GameObject resourcePas;

	private float dive;
	private float turn;
	private float predkosc;
	private GameObject wybuch;

	// Initialization
	void Start () {
		wybuch = Resources.Load ("wybuchStat") as GameObject;
		predkosc = 0.05f;
	}
		

	IEnumerator LecGyro() {

		while (true) {
			transform.Translate (0, 0, predkosc);

			// Strong forward tilt pitches by (-dive-0.55)*6, with dive clamped at -0.9: z -0.8
			// gives 1.5 degrees and z -1 gives 2.1. Between -0.65 and -0.6 there is no pitch.
			if (Input.acceleration.z < -0.65f) {
				dive = Input.acceleration.z;
				if(Input.acceleration.z < -0.9f) {
					dive = -0.9f;
				}
				transform.Rotate ((-dive-0.55f) * 6, 0, 0);
			}

			// Above -0.6, pitch comes in steps of dive*6, e.g. z -0.35 gives -1.8 degrees. At
			// -0.01 and above no branch matches, so the previous dive is applied again.
			if (Input.acceleration.z > -0.6f) {
				if (Input.acceleration.z > -0.6f && Input.acceleration.z < -0.5f) {
					dive = -0.1f;
				}
				else if (Input.acceleration.z >= -0.5f && Input.acceleration.z < -0.4f) {
					dive = -0.2f;
				}
				else if (Input.acceleration.z >= -0.4f && Input.acceleration.z < -0.3f) {
					dive = -0.3f;
				}
				else if (Input.acceleration.z >= -0.3f && Input.acceleration.z < -0.01f) {
					dive = -0.45f;
				}
				transform.Rotate (dive * 6, 0, 0);
			}


			// Tilt beyond 0.06 either way yaws by x*3 degrees with x clamped at 0.9, so x 0.5
			// turns 1.5 degrees a step.
			if (Input.acceleration.x < -0.06f) {
				turn = Input.acceleration.x;
				if (Input.acceleration.x < -0.9f) {
					turn = -0.9f;
				}
			transform.Rotate (0, turn*3, 0);
			}

			if (Input.acceleration.x > 0.06f) {
				turn = Input.acceleration.x;
				if (Input.acceleration.x > 0.9f) {
					turn = 0.9f;
				}
				transform.Rotate (0, turn*3, 0);
			}
			// Full resources of 100 give a bar 600 high.
			resourcePas.GetComponent<RectTransform> ().sizeDelta = new Vector2 (959, ZapisGry.zapisGry.resources*6);
			yield return new  WaitForSeconds (0.05f);
		}
	}

	IEnumerator LecKeys() {

		while (true) {
			transform.Translate (0, 0, predkosc);
			if (Input.GetKey ("up")) {
				transform.Rotate (1.5f, 0, 0);
			}
			if (Input.GetKey ("down")) {
				transform.Rotate (-1.5f, 0, 0);
			}
			if (Input.GetKey ("left")) {
				transform.Rotate (0, -1.5f, 0);
			}
			if (Input.GetKey ("right")) {
				transform.Rotate (0, 1.5f, 0);
			}
			yield return new WaitForSeconds (0.05f);
		}
	}

	public void StartujRutyny () {
		StartCoroutine ("LecGyro");
	}



	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "mina") {
			GameObject wybuchNowy = Instantiate (wybuch, transform.position, transform.rotation) as GameObject;
			wybuchNowy.GetComponent<samoZniszcz> ().Niszcz (2.5f);
			Zabij ();
		}
	}

	public void Zabij () {
		// Unparenting keeps the camera alive when the ship is destroyed.
		cam.transform.parent = null;
		ZapisGry.zapisGry.koniec = true;
		Destroy (gameObject);
	}
}
