/*
 * Every 0.1 seconds turns the object toward the station in stacje chosen by ZapisGry.stacjaGracz,
 * which counts from 1, so 1 selects stacje[0].
 */
using UnityEngine;
using System.Collections;

public class coneSkrypt : MonoBehaviour {

	[SerializeField]
	private GameObject[] stacje;






	void Start () {
		StartCoroutine ("CelujWroga");
	}

	IEnumerator CelujWroga () {

		while (true) {
			transform.LookAt (stacje [(ZapisGry.zapisGry.stacjaGracz)-1].transform);
			yield return new WaitForSeconds (0.1f);
		}
	}

	public void Celuj () {
		StartCoroutine ("CelujWroga");
	}

}
