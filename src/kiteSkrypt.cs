/*
 * Closes and opens a panel in five 0.1-second steps, recharges shared energy while it is open, and
 * explodes on touching other objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class kiteSkrypt : MonoBehaviour {
	[SerializeField]
	private bool lewy;

	private GameObject wybuchStatek;




	// Use this for initialization
	void Start () {
		wybuchStatek = Resources.Load ("wybuchStat") as GameObject;

	}

	public void Zamknij () {
		StartCoroutine ("ZamknijRuty");
	}
	public void Otworz () {
		StartCoroutine ("OtworzRuty");
	}


	/// <summary>
	/// Five steps shrink the scale by 2.75 on X and 2 on Y and move it 2.5 units inward; recharge
	/// stops while closed.
	/// </summary>
	IEnumerator ZamknijRuty () {
		int i = 5;
		StopCoroutine ("Laduj");

		while (i > 0) {
			transform.localScale -= new Vector3 (0.55f, 0.4f, 0);

			if (lewy) {
				transform.Translate (0.5f,0,0);
			} else {
				transform.Translate(-0.5f,0,0);
			}
			i--;
			yield return new WaitForSeconds (0.1f);
		}
	}

	IEnumerator OtworzRuty () {
		int i = 5;

		while (i > 0) {
			transform.localScale += new Vector3 (0.55f, 0.4f, 0);

			if (lewy) {
				transform.Translate (-0.5f,0,0);
			} else {
				transform.Translate(0.5f,0,0);
			}
			i--;
			yield return new WaitForSeconds (0.1f);
		}
		StartCoroutine ("Laduj");
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag != "statek" && other.gameObject.tag != "kite") {
			// Objects whose tag has one or two characters are ignored; untagged objects and longer
			// tags destroy this one.
			if (other.gameObject.tag == "Untagged" || other.gameObject.tag.Length > 2) {
				Instantiate (wybuchStatek, transform.position, transform.rotation);
				Destroy (gameObject);
			}
		}
	}

	/// <summary>
	/// Adds 0.2 energy every 0.1 seconds, about 2 a second, capped at 100, so from 0 the bar fills
	/// in about 50 seconds.
	/// </summary>
	IEnumerator Laduj () {

		while (true) {
			ZapisGry.zapisGry.energy += 0.2f;
			if (ZapisGry.zapisGry.energy > 100) {
				ZapisGry.zapisGry.energy = 100;
			}
			yield return new WaitForSeconds (0.1f);
		}
	}


}
