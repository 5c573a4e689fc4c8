/*
 * Lets the player hit an enemy ship inside this trigger. OnTriggerStay marks the enemy, a
 * 0.05-second loop clears the mark and hides laser2, and StrzelWroga damages whichever enemy was
 * last marked, shows the laser and spends energy.
 */
using UnityEngine;
using System.Collections;

public class czujnikSkrypt : MonoBehaviour {

	[SerializeField]
	private GameObject laser2;

	public bool wrogJest;
	public GameObject wrogObj;
	private GameObject wybuchLas;





	// Use this for initialization
	void Start () {
		wybuchLas = Resources.Load ("wybuchLas") as GameObject;
		StartCoroutine ("WylaczCzuja");

	}

	void OnTriggerStay (Collider other) {
		if (other.gameObject.tag == "statekWrog1" || other.gameObject.tag == "statekWrog2") {
			wrogObj = other.gameObject;
			wrogJest = true;
		}
	}

	IEnumerator WylaczCzuja () {
		while (true) {
			yield return new WaitForSeconds (0.05f);
			laser2.SetActive (false);
			wrogJest = false;
		}
	}

	public void StrzelWroga () {
		if (wrogJest) {
			wrogObj.GetComponent<wrogSkrypt> ().OdejmijZycie (1);
			GameObject laserNowy = Instantiate (wybuchLas, wrogObj.transform.position, transform.rotation) as GameObject;
			laserNowy.GetComponent<samoZniszcz> ().Niszcz (1.5f);
		}
		laser2.SetActive (true);

		// Each shot costs 1 energy; once energy is spent it costs 1 resource instead, e.g. energy
		// 0 and resources 1 leaves resources 0 and sets koniec.
		if (ZapisGry.zapisGry.energy <= 0) {
			ZapisGry.zapisGry.resources -= 1f;
			if(ZapisGry.zapisGry.resources <= 0){
				ZapisGry.zapisGry.koniec = true;
			}
		} else {
			ZapisGry.zapisGry.energy--;
		}
	}


}
