/*
 * An enemy fires at a player ship in its trigger: wrogJest lets one Strzel cycle run at a time,
 * arming strzela after 0.5 seconds and flashing laser2; the next contact with the ship costs it 1
 * life.
 */
using UnityEngine;
using System.Collections;

public class czujnikWrogSkrypt : MonoBehaviour {

	[SerializeField]
	private GameObject laser2;

	private bool wrogJest;
	private bool strzela;

	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "statek" && !wrogJest) {
			wrogJest = true;
			StartCoroutine ("Strzel");
		}
		if (other.gameObject.tag == "statek" && strzela == true) {
			other.gameObject.GetComponent<statekSkrypt> ().OdejmijZycie (1);
			strzela = false;
		}
	}

	IEnumerator Strzel () {
		yield return new WaitForSeconds (0.5f);
		strzela = true;
		laser2.SetActive (true);
		yield return new WaitForSeconds (0.1f);
		laser2.SetActive (false);
		wrogJest = false;
	}
}
