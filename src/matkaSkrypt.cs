/*
 * Runs one scene's path from level menu to flight to race result, keeping all race state in the
 * shared ZapisGry.zapisGry object that other scripts also write. Start unlocks level buttons from
 * saved progress, Menu picks a level and shows its info panel, and Startuj switches cameras and
 * panels and launches the Lec1 coroutine. Lec1 polls the shared state every 0.1 s of game time: it
 * moves the active station marker forward and ends the race as a finish, a time out or a crash.
 * JeszczeRaz resets the race fields and reloads the scene. PoczatekKoniecSleepRutyna is started on
 * idle screens and stopped during flight, and it hands the screen sleep timeout back to the
 * system.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class matkaSkrypt : MonoBehaviour {

	/// <summary>
	/// Ordered station objects. Lec1 maps stacjaGracz n to index n-1, so the highest value it
	/// handles, 69, needs at least 69 entries.
	/// </summary>
	[SerializeField]
	private GameObject[] stacje;
	[SerializeField]
	private Transform wrogSpawn;
	/// <summary>
	/// Object whose rakietaLadunek component is switched on once in Start.
	/// </summary>
	[SerializeField]
	private GameObject rakietaLad;
	private GameObject wrog;
	[SerializeField]
	private GameObject enemiesBtn;
	private bool wrogJest;
	[SerializeField]
	private Text enemiesCzasTxt;
	private GameObject[] listaPrzeciwnikow;
	[SerializeField]
	private GameObject koniecPanel;
	[SerializeField]
	private GameObject statekPanel;
	private bool wygrana;
	[SerializeField]
	private GameObject menuPanel;
	[SerializeField]
	private GameObject infoPanel1;
	[SerializeField]
	private GameObject infoPanel2;
	[SerializeField]
	private GameObject infoPanel3;
	[SerializeField]
	private GameObject infoPanel4;
	[SerializeField]
	private GameObject pauzaPanel;
	[SerializeField]
	private Text scoreKoniecTxt;
	[SerializeField]
	private GameObject dekoracje;
	[SerializeField]
	private GameObject menuKam;
	[SerializeField]
	private GameObject statekKam;
	/// <summary>
	/// Level buttons. Index k unlocks level k+2, so the three entries cover levels 2 to 4.
	/// </summary>
	[SerializeField]
	private GameObject[] menuBtns;
	/// <summary>
	/// Title text set by Startuj from the chosen level.
	/// </summary>
	[SerializeField]
	private Text startTytul;
	/// <summary>
	/// Music toggle label: red means music off and yellow means on.
	/// </summary>
	[SerializeField]
	private Text muzaTxt;

	void Start () {
		// Resources.Load returns null when nothing named "wrog" exists under a Resources folder,
		// and the cast then leaves wrog null.
		wrog = Resources.Load ("wrog") as GameObject;

		// Time.timeScale is global and survives scene loads, so a scene reloaded while paused
		// would otherwise start frozen. WlaczPauze also tests for exactly 1 to know the game is
		// running.
		Time.timeScale = 1F;
		// Started by name because StopCoroutine with a string only stops coroutines that were
		// started with the same string, which Startuj and WlaczPauze rely on.
		StartCoroutine ("PoczatekKoniecSleepRutyna");
		rakietaLad.GetComponent<rakietaLadunek> ().Wlacz ();
		// Unlocks buttons cumulatively by saved progress. For example, poziomyOtwarte 3 fails the
		// first test, passes the second, and enables buttons 0 and 1 only. A value of 1 or less
		// enables none of them.
		if (ZapisGry.zapisGry.poziomyOtwarte > 3) {
			menuBtns [0].GetComponent<Button> ().interactable = true;
			menuBtns [1].GetComponent<Button> ().interactable = true;
			menuBtns [2].GetComponent<Button> ().interactable = true;
		} else if (ZapisGry.zapisGry.poziomyOtwarte > 2) {
			menuBtns [0].GetComponent<Button> ().interactable = true;
			menuBtns [1].GetComponent<Button> ().interactable = true;
		} else if (ZapisGry.zapisGry.poziomyOtwarte > 1) {
			menuBtns [0].GetComponent<Button> ().interactable = true;
		}

		// Starts the menu music only when the saved flag allows it. Otherwise it marks the toggle
		// red so the label matches the stored setting.
		if (ZapisGry.zapisGry.muzaJest) {
			dekoracje.GetComponent<AudioSource> ().Play ();
		} else {
			muzaTxt.color = Color.red;
		}
	}
		

	/// <summary>
	/// Flips the saved music flag, the playing state of the menu music and the label colour
	/// together, then saves at once so the choice persists across sessions.
	/// </summary>
	public void Music()
	{
		if (ZapisGry.zapisGry.muzaJest) {
			ZapisGry.zapisGry.muzaJest = false;
			muzaTxt.color = Color.red;
			dekoracje.GetComponent<AudioSource> ().Stop ();
		} else {
			ZapisGry.zapisGry.muzaJest = true;
			dekoracje.GetComponent<AudioSource> ().Play ();
			muzaTxt.color = Color.yellow;
		}
		ZapisGry.zapisGry.Zapisz ();
	}
	/// <summary>
	/// Stores the chosen level in poziom, which Startuj, Lec1 and OpenLiders read later. A ktory
	/// outside 1 to 4 still hides the menu, but it shows no panel and leaves poziom unchanged.
	/// </summary>
	public void Menu(int ktory)
	{
		menuPanel.SetActive (false);
		if (ktory == 1) {
			ZapisGry.zapisGry.poziom = 1;
			infoPanel1.SetActive (true);
		} else if (ktory == 2) {
			ZapisGry.zapisGry.poziom = 2;
			infoPanel2.SetActive (true);
		} else if (ktory == 3) {
			ZapisGry.zapisGry.poziom = 3;
			infoPanel3.SetActive (true);
		} else if (ktory == 4) {
			ZapisGry.zapisGry.poziom = 4;
			infoPanel4.SetActive (true);
		}
	}
	/// <summary>
	/// Stopping the sleep coroutine means the current sleep timeout is not handed back to the
	/// system partway through the flight. Lec1 runs until the shared koniec flag is set.
	/// </summary>
	public void Startuj()
	{
		StopCoroutine ("PoczatekKoniecSleepRutyna");
		StartCoroutine ("Lec1");
		infoPanel1.SetActive (false);
		infoPanel2.SetActive (false);
		infoPanel3.SetActive (false);
		infoPanel4.SetActive (false);
		dekoracje.SetActive (false);
		menuKam.SetActive (false);
		statekKam.SetActive (true);
		statekPanel.SetActive (true);
		// A poziom outside 1 to 4 leaves the title text as it was.
		if (ZapisGry.zapisGry.poziom == 1) {
			startTytul.text = "AROUND THE MOON";
		} else if (ZapisGry.zapisGry.poziom == 2) {
			startTytul.text = "MOTHERSHIP'S CARGO";
		} else if (ZapisGry.zapisGry.poziom == 3) {
			startTytul.text = "ASTEROID CHAIN";
		} else if (ZapisGry.zapisGry.poziom == 4) {
			startTytul.text = "THRU A SPACE STATION";
		}
		// The flight music plays from the ship panel's own AudioSource, separately from the menu
		// music on dekoracje.
		if (ZapisGry.zapisGry.muzaJest) {
			statekPanel.GetComponent<AudioSource> ().Play ();
		}
	}
	/// <summary>
	/// Main race loop. Each pass syncs the station markers, waits, then checks three ways the race
	/// can end. Once any branch sets koniec, the while test exits on the next pass, so only one
	/// ending runs per race.
	/// </summary>
	IEnumerator Lec1()
	{
		// Counts 0.1 s ticks spent in third place or worse. It never resets, so ticks from
		// separate spells in that place add up.
		int i = 0;
		while (!ZapisGry.zapisGry.koniec) {

			// For stacjaGracz n from 2 to 69, this turns off stacje[n-2] and turns on stacje[n-1].
			// For example, 5 turns off index 3 and turns on index 4. A value of 1 or above 69
			// touches no station. The same pair is sent again on every tick until n changes.
			if (ZapisGry.zapisGry.stacjaGracz == 2) {
				stacje [0].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [1].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 3) {
				stacje [1].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [2].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 4) {
				stacje [2].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [3].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 5) {
				stacje [3].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [4].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 6) {
				stacje [4].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [5].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 7) {
				stacje [5].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [6].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 8) {
				stacje [6].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [7].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 9) {
				stacje [7].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [8].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 10) {
				stacje [8].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [9].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 11) {
				stacje [9].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [10].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 12) {
				stacje [10].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [11].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 13) {
				stacje [11].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [12].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 14) {
				stacje [12].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [13].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 15) {
				stacje [13].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [14].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 16) {
				stacje [14].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [15].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 17) {
				stacje [15].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [16].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 18) {
				stacje [16].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [17].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 19) {
				stacje [17].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [18].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 20) {
				stacje [18].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [19].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 21) {
				stacje [19].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [20].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 22) {
				stacje [20].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [21].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 23) {
				stacje [21].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [22].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 24) {
				stacje [22].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [23].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 25) {
				stacje [23].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [24].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 26) {
				stacje [24].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [25].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 27) {
				stacje [25].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [26].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 28) {
				stacje [26].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [27].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 29) {
				stacje [27].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [28].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 30) {
				stacje [28].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [29].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 31) {
				stacje [29].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [30].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 32) {
				stacje [30].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [31].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 33) {
				stacje [31].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [32].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 34) {
				stacje [32].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [33].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 35) {
				stacje [33].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [34].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 36) {
				stacje [34].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [35].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 37) {
				stacje [35].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [36].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 38) {
				stacje [36].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [37].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 39) {
				stacje [37].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [38].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 40) {
				stacje [38].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [39].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 41) {
				stacje [39].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [40].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 42) {
				stacje [40].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [41].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 43) {
				stacje [41].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [42].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 44) {
				stacje [42].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [43].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 45) {
				stacje [43].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [44].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 46) {
				stacje [44].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [45].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 47) {
				stacje [45].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [46].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 48) {
				stacje [46].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [47].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 49) {
				stacje [47].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [48].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 50) {
				stacje [48].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [49].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 51) {
				stacje [49].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [50].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 52) {
				stacje [50].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [51].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 53) {
				stacje [51].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [52].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 54) {
				stacje [52].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [53].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 55) {
				stacje [53].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [54].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 56) {
				stacje [54].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [55].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 57) {
				stacje [55].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [56].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 58) {
				stacje [56].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [57].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 59) {
				stacje [57].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [58].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 60) {
				stacje [58].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [59].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 61) {
				stacje [59].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [60].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 62) {
				stacje [60].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [61].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 63) {
				stacje [61].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [62].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 64) {
				stacje [62].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [63].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 65) {
				stacje [63].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [64].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 66) {
				stacje [64].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [65].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 67) {
				stacje [65].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [66].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 68) {
				stacje [66].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [67].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			} else if (ZapisGry.zapisGry.stacjaGracz == 69) {
				stacje [67].GetComponent<stacjaSkrypt> ().WlaczStacje (false);
				stacje [68].GetComponent<stacjaSkrypt> ().WlaczStacje (true);
			}

			// WaitForSeconds uses scaled time, so while WlaczPauze holds timeScale at 0 the loop
			// does not advance, and neither does the timeout count.
			yield return new WaitForSeconds (0.1F);
			// Handles a race ended by some other script setting koniec during the wait. The
			// placement text is written only while the object tagged statek is active.
			if(ZapisGry.zapisGry.koniec)
			{
				statekPanel.SetActive (false);
				if(ZapisGry.zapisGry.miejsce == 1 && GameObject.FindGameObjectWithTag("statek").activeSelf)
				{
					scoreKoniecTxt.text = "1st!\n";
					// Winning level n (1 to 3) raises poziomyOtwarte to at least n+1, which
					// unlocks the next button on the next Start. It never lowers progress already
					// saved.
					if (ZapisGry.zapisGry.poziom == 1) {
						if (ZapisGry.zapisGry.poziomyOtwarte < 2) {
							ZapisGry.zapisGry.poziomyOtwarte = 2;
						}
						// Lower punkty is better, and a stored record of 0 means none is set yet.
						// For example, with rekord1 at 0 a first win of 450 is stored, and a later
						// 412 replaces it and is marked NEW.
						if (ZapisGry.zapisGry.punkty < ZapisGry.zapisGry.rekord1 || ZapisGry.zapisGry.rekord1 == 0) {
							ZapisGry.zapisGry.rekord1 = ZapisGry.zapisGry.punkty;
							scoreKoniecTxt.text += "NEW ";
						}
					} else if (ZapisGry.zapisGry.poziom == 2) {
						if (ZapisGry.zapisGry.poziomyOtwarte < 3) {
							ZapisGry.zapisGry.poziomyOtwarte = 3;
						}
						if (ZapisGry.zapisGry.punkty < ZapisGry.zapisGry.rekord2 || ZapisGry.zapisGry.rekord2 == 0) {
							ZapisGry.zapisGry.rekord2 = ZapisGry.zapisGry.punkty;
							scoreKoniecTxt.text += "NEW ";
						}
					} else if (ZapisGry.zapisGry.poziom == 3) {
						if (ZapisGry.zapisGry.poziomyOtwarte < 4) {
							ZapisGry.zapisGry.poziomyOtwarte = 4;
						}
						if (ZapisGry.zapisGry.punkty < ZapisGry.zapisGry.rekord3 || ZapisGry.zapisGry.rekord3 == 0) {
							ZapisGry.zapisGry.rekord3 = ZapisGry.zapisGry.punkty;
							scoreKoniecTxt.text += "NEW ";
						}
					} else if (ZapisGry.zapisGry.poziom == 4) {
						if (ZapisGry.zapisGry.punkty < ZapisGry.zapisGry.rekord4 || ZapisGry.zapisGry.rekord4 == 0) {
							ZapisGry.zapisGry.rekord4 = ZapisGry.zapisGry.punkty;
							scoreKoniecTxt.text += "NEW ";
						}
					}
				}
				else if(ZapisGry.zapisGry.miejsce == 2 && GameObject.FindGameObjectWithTag("statek").activeSelf)
				{
					scoreKoniecTxt.text = "2nd\n";
				}
				else if(ZapisGry.zapisGry.miejsce > 2 && GameObject.FindGameObjectWithTag("statek").activeSelf)
				{
					scoreKoniecTxt.text = "3rd\n";
				}
				// Saves unlocks and records before the result panel appears.
				ZapisGry.zapisGry.Zapisz ();
				koniecPanel.SetActive (true);
				// The win sound plays only for first place with resources still above 0.
				if (ZapisGry.zapisGry.miejsce == 1 && ZapisGry.zapisGry.resources > 0) {
					koniecPanel.GetComponent<AudioSource> ().Play ();
				}
				// punkty is shown as tenths of a second. For example, 523 / 10F gives 52.3,
				// formatted with one decimal as "TIME: 52.3 SEC.". The += keeps the placement line
				// above this one.
				scoreKoniecTxt.text += "TIME: " + (ZapisGry.zapisGry.punkty / 10F).ToString("F1") + " SEC.";
				// Lets the device fall back to its own sleep setting while the result screen sits
				// idle.
				StartCoroutine ("PoczatekKoniecSleepRutyna");
			}
			// Only counts while still racing. 600 ticks of 0.1 s is about 60 s of game time in
			// third place or worse.
			if (ZapisGry.zapisGry.miejsce > 2 && !ZapisGry.zapisGry.koniec) {
				i++;
				if (i >= 600) {
					// Setting koniec here makes the loop exit before the finish branch at the top
					// runs again, so a time out saves no record and plays no win sound.
					ZapisGry.zapisGry.koniec = true;
					scoreKoniecTxt.text = "TIME OUT";
					koniecPanel.SetActive (true);
					StartCoroutine ("PoczatekKoniecSleepRutyna");
				}
			}
			// Placed after the timeout check, and both test !koniec, so a race that has just timed
			// out is not also reported as a crash.
			if(ZapisGry.zapisGry.resources <= 0 && !ZapisGry.zapisGry.koniec)
			{
				scoreKoniecTxt.text = "CRASHED ";
				ZapisGry.zapisGry.koniec = true;
				koniecPanel.SetActive (true);
				// The ship's statekSkrypt handles its own destruction. Like the time out, the
				// crash skips the save and record logic because the loop exits next pass.
				GameObject.FindGameObjectWithTag ("statek").GetComponent<statekSkrypt> ().Zabij ();
				StartCoroutine ("PoczatekKoniecSleepRutyna");
			}
		}

	}
	/// <summary>
	/// Retry. When an ad is ready and more than one level is unlocked, Random.Range(0, 2) returns 0
	/// or 1, so an ad shows on about half of retries. The race fields are then reset before the
	/// scene reloads.
	/// </summary>
	public void JeszczeRaz()
	{
		if (Advertisement.IsReady () && ZapisGry.zapisGry.poziomyOtwarte > 1 && Random.Range (0, 2) == 1) {
			Advertisement.Show();
		}
		// Restores the starting values that Lec1 and other scripts read: energy, resources, score,
		// the finished flag, the player's and both opponents' station counters, and the place.
		ZapisGry.zapisGry.energy = 100;
		ZapisGry.zapisGry.resources = 50;
		ZapisGry.zapisGry.punkty = 0;
		ZapisGry.zapisGry.koniec = false;
		ZapisGry.zapisGry.stacjaGracz = 1;
		ZapisGry.zapisGry.stacjaWrog1 = 1;
		ZapisGry.zapisGry.stacjaWrog2 = 1;
		ZapisGry.zapisGry.miejsce = 1;
		// Reloading the scene runs Start again, which resets timeScale and rebuilds the menu from
		// the saved progress.
		SceneManager.LoadScene ("glowna");
	}
	/// <summary>
	/// A ktory of 0 means the board for the current level poziom. If poziom is outside 1 to 4,
	/// ktory stays 0 and nothing is reported or shown.
	/// </summary>
	public void OpenLiders(int ktory)
	{
		if (ktory == 0) {
			if (ZapisGry.zapisGry.poziom == 1) {
				ktory = 1;
			} else if (ZapisGry.zapisGry.poziom == 2) {
				ktory = 2;
			} else if (ZapisGry.zapisGry.poziom == 3) {
				ktory = 3;
			} else if (ZapisGry.zapisGry.poziom == 4) {
				ktory = 4;
			}
		}
		// Authenticate runs asynchronously and calls back with the result. On failure nothing else
		// happens.
		Social.localUser.Authenticate ((bool success) => {
			if(success){
				if(ktory == 1)
				{
					// Reports the stored best time for the level, even 0 when no win is recorded,
					// and opens that leaderboard's UI only if the report succeeds. The same
					// pattern repeats for levels 2 to 4 with their own ids.
					Social.ReportScore(ZapisGry.zapisGry.rekord1, "LEADERBOARD_ID_1", (bool success2) => {
						if(success2){
							PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_1");
						}
					});
				}
				else if(ktory == 2)
				{
					Social.ReportScore(ZapisGry.zapisGry.rekord2, "LEADERBOARD_ID_2", (bool success3) => {
						if(success3){
							PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_2");
						}
					});
				}
				else if(ktory == 3)
				{
					Social.ReportScore(ZapisGry.zapisGry.rekord3, "LEADERBOARD_ID_3", (bool success4) => {
						if(success4){
							PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_3");
						}
					});
				}
				else if(ktory == 4)
				{
					Social.ReportScore(ZapisGry.zapisGry.rekord4, "LEADERBOARD_ID_4", (bool success5) => {
						if(success5){
							PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_4");
						}
					});
				}

			}

		});
	}
	/// <summary>
	/// Toggles pause. Pausing freezes game time and lets the device sleep after a minute, while
	/// resuming forces the screen to stay awake. Only a timeScale of exactly 1 counts as running.
	/// </summary>
	public void WlaczPauze()
	{if (Time.timeScale == 1) {
			StartCoroutine ("PoczatekKoniecSleepRutyna");
			Time.timeScale = 0;
			pauzaPanel.SetActive (true);
		} else {
			StopCoroutine ("PoczatekKoniecSleepRutyna");
			// Stopping the coroutine alone would leave any earlier restore in place, so resuming
			// sets NeverSleep explicitly.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			Time.timeScale = 1;
			pauzaPanel.SetActive (false);
		}
	}
	/// <summary>
	/// WaitForSecondsRealtime keeps counting while timeScale is 0, so the paused and result screens
	/// still release the sleep lock after 60 real seconds.
	/// </summary>
	private IEnumerator PoczatekKoniecSleepRutyna () {
		yield return new WaitForSecondsRealtime (60);
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
	/// <summary>
	/// Opens the developer's store page through Application.OpenURL.
	/// </summary>
	public void WiecejGier()
	{
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}
}
