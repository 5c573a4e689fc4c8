/*
 * Drives the player's ship. Start resets the shared ZapisGry values, Startuj runs a countdown, and
 * then LecGyro steps the ship every 0.05 s from the accelerometer, draining energy and then
 * resources and counting points. Collisions and OdejmijZycie take resources away, and Dym smokes
 * more as resources fall. Coroutines are started by name, so renaming one breaks its
 * StartCoroutine call.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 
using UnityEngine.Advertisements;

public class statekSkrypt : MonoBehaviour {

	[SerializeField] private GameObject kosmonauta; 
	[SerializeField] private GameObject kamera;
	[SerializeField] private GameObject kameraKanon;
	[SerializeField] private GameObject laseryPost;
	[SerializeField] private GameObject czujnik;
	[SerializeField] private GameObject laserBtn;
	[SerializeField] private Text laserTxt;
	[SerializeField] private GameObject rocketBtn;
	[SerializeField] private Text rocketBtnTxt;
	[SerializeField] private GameObject kiteL;
	[SerializeField] private GameObject kiteP;
	[SerializeField] private Text kiteTxt;
	[SerializeField] private GameObject cone;
	[SerializeField] private GameObject cone2;
	[SerializeField] private Material coneMat; 
	[SerializeField] private Text enemiesTxt;
	[SerializeField] private Text resourceTxt; 
	[SerializeField] private Text[] predkosciTxt; 
	[SerializeField] private GameObject energiaPas; 
	[SerializeField] private GameObject zyciePas; 
	[SerializeField] private GameObject statekpanel; 
	[SerializeField] private GameObject silnik; 
	[SerializeField] private GameObject poziom2kola;
	[SerializeField] private GameObject poziom3kola;
	[SerializeField] private GameObject poziom4kola;
	[SerializeField] private GameObject startBtn;
	[SerializeField] private GameObject ladujEnerBtn;
	[SerializeField] private GameObject start1Txt;
	[SerializeField] private GameObject start2Txt;
	[SerializeField] private GameObject finish1;
	[SerializeField] private GameObject finish2;
	[SerializeField] private GameObject finish3;
	[SerializeField] private GameObject finish4;
	[SerializeField] private Text score;
	/// <summary>
	/// Rockets in stock; starts at 0 and only WlaczRakiety adds to it.
	/// </summary>
	private int rakiety;
	/// <summary>
	/// False during the 1 s reload after a shot.
	/// </summary>
	private bool rakietaGotowa;
	/// <summary>
	/// Forward distance per 0.05 s step; it also scales the energy drain.
	/// </summary>
	private float predkosc;
	/// <summary>
	/// Wanted kite state; kiteRusza stays true for the 2.6 s of an open or close and blocks
	/// toggling.
	/// </summary>
	private bool kite;
	/// <summary>
	/// Kept between steps, so LecGyro reuses the last value when the tilt matches no band.
	/// </summary>
	private float dive;
	private ParticleSystem dym;
	private GameObject wybuchStat; 
	private bool kiteRusza;
	private GameObject rakieta;
	private AudioSource motorAudio;
	private GameObject wrog1;
	private GameObject wrog2; 
	/// <summary>
	/// Resets the shared values on each start: 50 energy, 100 resources, 0 points, player at
	/// station 1. FindGameObjectWithTag finds only active objects, so both rivals must be active
	/// now.
	/// </summary>
	void Start () { 
	ZapisGry.zapisGry.stacjaGracz=1;
	motorAudio=GetComponent<AudioSource>(); 
	ZapisGry.zapisGry.koniec=false;
	ZapisGry.zapisGry.energy=50.0f; 
	ZapisGry.zapisGry.resources=100.0f;
	ZapisGry.zapisGry.punkty=0;
	wybuchStat = Resources.Load("wybuchStat") as GameObject; 
	dym=gameObject.GetComponent<ParticleSystem>();
	predkosc=0.1f;
	rakiety=0;
	rocketBtnTxt.text="ROCKET\n"+rakiety.ToString();
	rakieta = Resources.Load("rakieta") as GameObject; 
	wrog1=GameObject.FindGameObjectWithTag("statekWrog1");
	wrog2=GameObject.FindGameObjectWithTag("statekWrog2");
	
	// The battery button appears only if an ad is ready at this moment; it is not checked again
	// later.
	if (Advertisement.IsReady()) ladujEnerBtn.SetActive(true);
	}
	
	public void Zaladujbaterie() { 
	if (Advertisement.IsReady()) { 
	Advertisement.Show("rewardedVideo");
	// Energy is set to 100 as soon as Show is called, without waiting for the ad to finish.
	ZapisGry.zapisGry.energy=100.0f;
	// Bar height is energy times 6 at a fixed width of 959: 100 gives 600, 50 gives 300. LecGyro
	// uses the same rule.
	energiaPas.GetComponent<RectTransform>().sizeDelta=new Vector2(959f,ZapisGry.zapisGry.energy*6f);
	}
	}
	
	public void Startuj () { 
	// Hides both buttons so neither can be pressed again once the countdown runs.
	startBtn.SetActive(false);
	ladujEnerBtn.SetActive(false);
	StartCoroutine("PoczatekLot");
	 
	}
	
	IEnumerator PoczatekLot () {
	Screen.sleepTimeout=SleepTimeout.NeverSleep;
	Input.gyro.enabled = true;
	
	// Each level shows the rings of every level from 2 up to it, plus its own finish. Level 3
	// shows the level 2 and 3 rings and finish3; any other poziom shows none.
	if (ZapisGry.zapisGry.poziom==1) { finish1.SetActive(true); } 
	else if (ZapisGry.zapisGry.poziom==2) { poziom2kola.SetActive(true); finish2.SetActive(true); } 
	else if (ZapisGry.zapisGry.poziom==3) { poziom2kola.SetActive(true); poziom3kola.SetActive(true); finish3.SetActive(true); } 
	else if (ZapisGry.zapisGry.poziom==4) { poziom2kola.SetActive(true); poziom3kola.SetActive(true);  poziom4kola.SetActive(true); finish4.SetActive(true);  } 
	
	start1Txt.GetComponent<TextMesh>().text="5";
	start2Txt.GetComponent<TextMesh>().text="5";
	// While 5 shows, the engine's y scale grows by 0.1 five times, 0.5 in all, over one second.
	yield return new WaitForSeconds(0.2f); 
	silnik.transform.localScale+=new Vector3(0f,0.1f,0f);
	yield return new WaitForSeconds(0.2f); 
	silnik.transform.localScale+=new Vector3(0f,0.1f,0f);
	yield return new WaitForSeconds(0.2f); 
	silnik.transform.localScale+=new Vector3(0f,0.1f,0f);
	yield return new WaitForSeconds(0.2f); 
	silnik.transform.localScale+=new Vector3(0f,0.1f,0f);
	yield return new WaitForSeconds(0.2f); 
	silnik.transform.localScale+=new Vector3(0f,0.1f,0f);
	start1Txt.GetComponent<TextMesh>().text="4";
	start2Txt.GetComponent<TextMesh>().text="4";
	yield return new WaitForSeconds(1.0f);
	start1Txt.GetComponent<TextMesh>().text="3";
	start2Txt.GetComponent<TextMesh>().text="3";
	yield return new WaitForSeconds(1.0f);
	start1Txt.GetComponent<TextMesh>().text="2";
	start2Txt.GetComponent<TextMesh>().text="2";
	yield return new WaitForSeconds(1.0f);
	start1Txt.GetComponent<TextMesh>().text="1";
	start2Txt.GetComponent<TextMesh>().text="1";
	yield return new WaitForSeconds(1.0f);
	start1Txt.GetComponent<TextMesh>().text="GO";
	start2Txt.GetComponent<TextMesh>().text="GO";
	yield return new WaitForSeconds(1.0f); 
	
	// Flight, both rivals, engine sound and smoke all start in the same frame, one second after
	// GO.
	silnik.SetActive(true);
	StartCoroutine("LecGyro"); 
	wrog1.GetComponent<wrogSkrypt>().Startuj(); 
	wrog2.GetComponent<wrogSkrypt>().Startuj(); 
	motorAudio.Play();
	StartCoroutine("Dym");
	}
	
	public void KiteWlacz () { 
	// A press while KiteCzas runs does nothing. Either kite may be null and is then skipped.
	if (!kite && !kiteRusza) { 
	kite=true;
	kiteRusza=true;
	kiteTxt.color=Color.white; 
	if (kiteL!=null) { kiteL.SetActive(true); 
	kiteL.GetComponent<kiteSkrypt>().Otworz(); }
	if (kiteP!=null) { kiteP.SetActive(true); 
	kiteP.GetComponent<kiteSkrypt>().Otworz(); }
	StartCoroutine("KiteCzas");
	}
	else if (kite && !kiteRusza) {  
	kite=false;
	kiteRusza=true;
	kiteTxt.color=Color.black; 
	if (kiteL!=null) { 
	kiteL.GetComponent<kiteSkrypt>().Zamknij(); }
	if (kiteP!=null) { 
	kiteP.GetComponent<kiteSkrypt>().Zamknij(); }
	StartCoroutine("KiteCzas");
	}
	}
	
	 /// <summary>
	 /// Waits 26 steps of 0.1 s, about 2.6 s, then frees the toggle. It hides the kites only if the
	 /// last action was a close.
	 /// </summary>
	 IEnumerator KiteCzas () { 
	int i=26;
	while (i>0) { i--;
	yield return new WaitForSeconds(0.1f); }
	kiteRusza=false; 
	if (kiteL!=null && !kite) { kiteL.SetActive(false); }
	if (kiteP!=null && !kite) { kiteP.SetActive(false); }
	}
	
	void Update () {
		// The rocket button is enabled only with a target and at least one rocket. With a target
		// and no rockets, it keeps its earlier state.
		if (czujnik.GetComponent<czujnikSkrypt>().wrogJest) { laserTxt.color=Color.white; if (rakiety>0) rocketBtn.GetComponent<Button>().interactable=true; } 
		else { laserTxt.color=Color.grey; rocketBtn.GetComponent<Button>().interactable=false;} 
	}
	
	/// <summary>
	/// Speed 1, 2 and 3 give a step of 0.1, 0.9 and 3 with pitch 0.5, 2 and 2.9. Other values
	/// change nothing. predkosciTxt needs three entries.
	/// </summary>
	public void UstawPredkosc (int pred) { 
	if (pred==1) { predkosciTxt[0].color=Color.white; predkosciTxt[1].color=Color.black; predkosciTxt[2].color=Color.black; predkosc=0.1f; motorAudio.pitch=0.5f; }
	else if (pred==2) { predkosciTxt[0].color=Color.black; predkosciTxt[1].color=Color.white; predkosciTxt[2].color=Color.black; predkosc=0.9f; motorAudio.pitch=2f; }
	else if (pred==3) { predkosciTxt[0].color=Color.black; predkosciTxt[1].color=Color.black; predkosciTxt[2].color=Color.white; predkosc=3f; motorAudio.pitch=2.9f; }
	} 
	
	IEnumerator LecGyro (){ 
	int i=0;
	while (true) { 
	transform.Translate(0,0,predkosc); 
	// Tilt below -0.65 pitches by (-dive - 0.64) * 12, with dive clamped at -0.9. For example, z =
	// -0.8 gives 1.92 degrees, and the most is 3.12. Between -0.65 and -0.6 nothing happens.
	if (Input.acceleration.z <-0.65f) { dive=Input.acceleration.z;
	if (Input.acceleration.z <-0.9f) { dive=-0.9f; } 
	transform.Rotate((-dive-0.64f)*12,0,0); } 
	if (Input.acceleration.z >-0.6f) { 
	// Bands map tilt to a small dive. For example, z = -0.4 gives -0.1, a -1.2 degree turn.
	if (Input.acceleration.z >-0.6f && Input.acceleration.z <-0.55f) { dive=-0.01f; }
	else if (Input.acceleration.z >=-0.55f && Input.acceleration.z <-0.45f) { dive=-0.05f; }
	else if (Input.acceleration.z >=-0.45f && Input.acceleration.z <-0.35f) { dive=-0.1f; }
	else if (Input.acceleration.z >=-0.35f && Input.acceleration.z <-0.25f) { dive=-0.18f; }
	else if (Input.acceleration.z >=-0.25f && Input.acceleration.z <-0.01f) { dive=-0.35f; }
	transform.Rotate(dive*12,0,0); } 
	// Sideways tilt past 0.06 yaws by x times 6 degrees; x = 0.5 gives 3.
	if (Input.acceleration.x <-0.06f) transform.Rotate(0,Input.acceleration.x*6,0); //left=x<0
	if (Input.acceleration.x >0.06f) transform.Rotate(0,Input.acceleration.x*6,0); //right
	// Each step costs predkosc * 2 / 100, which is 0.04 per second at speed 1 and 1.2 at speed 3.
	// Once energy is 0 or less, the cost comes out of resources.
	if (ZapisGry.zapisGry.energy<=0f) { ZapisGry.zapisGry.resources-=(predkosc*2f/100f);} else ZapisGry.zapisGry.energy-=(predkosc*2f/100f); 
	zyciePas.GetComponent<RectTransform>().sizeDelta=new Vector2(959f,ZapisGry.zapisGry.resources*6f);
	energiaPas.GetComponent<RectTransform>().sizeDelta=new Vector2(959f,ZapisGry.zapisGry.energy*6f);
	
	yield return new WaitForSeconds(0.05f);
	// One point every second step is 10 per second. punkty / 10 is shown, so 57 points show 5.7.
	if (i==1) { ZapisGry.zapisGry.punkty++; score.text=(ZapisGry.zapisGry.punkty/10f).ToString("F1"); }
	i++; if (i==2) i=0;
	}
	}

	/// <summary>
	/// Keyboard variant of LecGyro: same step, 1.5 degree turns per held arrow key, and no energy
	/// drain or score.
	/// </summary>
	IEnumerator LecKeys () { 
	while (true) { 
	transform.Translate(0,0,predkosc); 
	if(Input.GetKey("up")) { transform.Rotate(1.5f,0,0); }
	if(Input.GetKey("down")) { transform.Rotate(-1.5f,0,0); }
	if(Input.GetKey("left")) { transform.Rotate(0,-1.5f,0); }
	if(Input.GetKey("right")) { transform.Rotate(0,1.5f,0); }
	yield return new WaitForSeconds(0.05f);
	}
	}

	
	/// <summary>
	/// A hit costs 5 resources. OdejmijZycie spawns one explosion at the ship, and a second appears
	/// at the first contact point.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
	ContactPoint contact = collision.contacts[0];
	// Only tags longer than two characters pass. Kites and the two rival tags are then excluded.
	if (collision.gameObject.tag=="Untagged" || collision.gameObject.tag.Length>2) { //kolizja z pasem , czyli Untagged
	if (collision.gameObject.tag!="kite" && collision.gameObject.tag!="statekWrog1" && collision.gameObject.tag!="statekWrog2") { //nie ludz sie gdy przelatujesz koo latawca
	OdejmijZycie(5); 
	GameObject wybuch=Instantiate(wybuchStat,contact.point,transform.rotation) as GameObject; 
	wybuch.GetComponent<samoZniszcz>().Niszcz(2.5f); 
	} 
	}
	}
	
	/// <summary>
	/// Cameras are unparented first because destroying a GameObject also destroys its children.
	/// </summary>
	public void Zabij () {
	kamera.transform.parent=null; 
	kameraKanon.transform.parent=null; 
	statekpanel.SetActive(false); 
	GameObject wybuch=Instantiate(wybuchStat,transform.position,transform.rotation) as GameObject; 
	wybuch.GetComponent<samoZniszcz>().Niszcz(2.5f);
	Destroy(this.gameObject); 
	}
	
	public void PrzelaczKam () { 
	// Each camera comes with its own cone, and Celuj is called after that cone is made active.
	if (kamera.activeSelf) {
	kamera.SetActive(false);
	cone.SetActive(false);
	cone2.SetActive(true); 
	cone2.GetComponent<coneSkrypt>().Celuj();
	kameraKanon.SetActive(true);  
	} else { 
	kameraKanon.SetActive(false);
	cone2.SetActive(false);
	kamera.SetActive(true);
	cone.SetActive(true);
	cone.GetComponent<coneSkrypt>().Celuj();
	}
	}
	
	public void StrzelLaser () {
	czujnik.GetComponent<czujnikSkrypt>().StrzelWroga();
	// Redrawn right after StrzelWroga, so any energy change made there shows at once.
	energiaPas.GetComponent<RectTransform>().sizeDelta=new Vector2(959f,ZapisGry.zapisGry.energy*6f); 
	czujnik.GetComponent<AudioSource>().Play();
	}
	
	public void OdejmijZycie (int ileOdejmij) {
	// Not clamped, so resources can go negative; Dym then emits more smoke.
	ZapisGry.zapisGry.resources-=ileOdejmij; 
	GameObject wybuch=Instantiate(wybuchStat,transform.position,transform.rotation) as GameObject; 
	wybuch.GetComponent<samoZniszcz>().Niszcz(2.5f); 
	if (laserBtn.activeSelf) laserBtn.GetComponent<AudioSource>().Play(); 
	}

	public void RakieteStrzel () { 
	if (rakiety>0 && rakietaGotowa) { rakietaGotowa=false;
	rocketBtnTxt.color=Color.black;
	rakiety--; rocketBtnTxt.text="ROCKET\n"+rakiety.ToString(); 
	GameObject rakietaL=Instantiate(rakieta,transform.position+new Vector3(3f,0f,0f),transform.rotation) as GameObject; 
	// Needs czujnikSkrypt.wrogObj set, because the rocket is aimed at its transform. The rocket
	// spawns 3 units along world x.
	rakietaL.GetComponent<rakietaSkrypt>().cel=czujnik.GetComponent<czujnikSkrypt>().wrogObj.transform;
	rakietaL.GetComponent<rakietaSkrypt>().Startuj(); 
	StartCoroutine("LadujRakiete"); 
	rocketBtn.GetComponent<AudioSource>().Play();	
	}
	}
	
	public void WlaczRakiety () { 
	// Adds one rocket per level number, for example 3 on level 3, and arms firing at once.
	rakiety+=ZapisGry.zapisGry.poziom;
	rocketBtnTxt.color=Color.white;
	rocketBtnTxt.text="ROCKET\n"+rakiety.ToString();
	rakietaGotowa=true;
	}
	
	IEnumerator LadujRakiete () { 
	yield return new WaitForSeconds(1f); 
	// Re-arms only if rockets remain, so the label stays black after the last one.
	if (rakiety>0) { rocketBtnTxt.color=Color.white; rakietaGotowa=true; }
	}
	
	IEnumerator Dym () {
	while (true) { 
	// Below 90 resources, emits (91 - resources) / 3 particles, truncated: 60 gives 10 and 89
	// gives 0.
	if (ZapisGry.zapisGry.resources<90) dym.Emit((int)((91f-ZapisGry.zapisGry.resources)/3f));
	yield return new WaitForSeconds(0.2f);
	}
	}
	
}
