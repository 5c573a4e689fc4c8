/*
 * Moves a rival ship toward its next station and takes damage. The tag statekWrog1 or statekWrog2
 * picks which ZapisGry station counter it follows. Kieruj, started through Startuj, picks a speed
 * band from a random countdown and goes slower when ahead of the player.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;  

public class wrogSkrypt : MonoBehaviour {

	[SerializeField] private GameObject[] stacje; 
	private GameObject graczStatek;
	private int zycie;
	private ParticleSystem dym;
	private GameObject wybuchStat;
	
	private void Start () {
	wybuchStat = Resources.Load("wybuchStat") as GameObject; 
	dym=gameObject.GetComponent<ParticleSystem>();
	graczStatek=GameObject.FindGameObjectWithTag("statek");
	// A rival starts with 60 life. OdejmijZycie clamps it at 0 and destroys the ship there.
	zycie=60;
	StartCoroutine("Dym");
	}
	
	public void OdejmijZycie (int ileOdejmij) {
	// Each collision costs 5, so 12 hits destroy a fresh ship. Destroy takes effect at the end of
	// the frame.
	zycie-=ileOdejmij; if (zycie<0) { zycie=0; }
	if (zycie<=0) {  
	GameObject wybuch=Instantiate(wybuchStat,transform.position,transform.rotation) as GameObject; 
	wybuch.GetComponent<samoZniszcz>().Niszcz(2.5f); 
	Destroy(this.gameObject); }
	}
	
	public void Startuj () { 
	StartCoroutine("Kieruj");
	}
	
	IEnumerator Kieruj () { 
	int rand=0;
	while (true) { 
	// When it reaches 0, rand is redrawn as 1 to 29 below station 54, or set to 9 from station 54
	// on, which keeps the ship in the slowest band. Counting down, a draw of 25 gives 6 steps in
	// the top band, 10 in the middle and 10 in the lowest.
	if (rand<=0) { 
	if (ZapisGry.zapisGry.stacjaWrog1<54 && gameObject.tag=="statekWrog1" || ZapisGry.zapisGry.stacjaWrog2<54 && gameObject.tag=="statekWrog2") { rand=Random.Range(1,30); } 
	else if (ZapisGry.zapisGry.stacjaWrog1>53 && gameObject.tag=="statekWrog1" || ZapisGry.zapisGry.stacjaWrog2>53 && gameObject.tag=="statekWrog2") { rand=9; } } 
	else rand--;
	if (rand<10) { //najpierw za stacjami odlatuje, bo ma wieksza predkosc
	// The ship moves less when its station is at least the player's plus one. With the player at
	// 5, a ship at 7 moves 0.8 and a ship at 4 moves 1.5.
	if ((ZapisGry.zapisGry.stacjaGracz+1)<=ZapisGry.zapisGry.stacjaWrog1 && gameObject.tag=="statekWrog1") { transform.Translate(0,0,0.8f); }
	else if ((ZapisGry.zapisGry.stacjaGracz+1)>ZapisGry.zapisGry.stacjaWrog1 && gameObject.tag=="statekWrog1") { transform.Translate(0,0,1.5f); } 
	if ((ZapisGry.zapisGry.stacjaGracz+1)<=ZapisGry.zapisGry.stacjaWrog2 && gameObject.tag=="statekWrog2") { transform.Translate(0,0,0.8f); }
	else if ((ZapisGry.zapisGry.stacjaGracz+1)>ZapisGry.zapisGry.stacjaWrog2 && gameObject.tag=="statekWrog2") { transform.Translate(0,0,1.5f); } 
	} else if (rand>=10 && rand<20) {
	if ((ZapisGry.zapisGry.stacjaGracz+1)<=ZapisGry.zapisGry.stacjaWrog1 && gameObject.tag=="statekWrog1") { transform.Translate(0,0,1f); }
	else if ((ZapisGry.zapisGry.stacjaGracz+1)>ZapisGry.zapisGry.stacjaWrog1 && gameObject.tag=="statekWrog1") { transform.Translate(0,0,2f); } 
	if ((ZapisGry.zapisGry.stacjaGracz+1)<=ZapisGry.zapisGry.stacjaWrog2 && gameObject.tag=="statekWrog2") { transform.Translate(0,0,1f); }
	else if ((ZapisGry.zapisGry.stacjaGracz+1)>ZapisGry.zapisGry.stacjaWrog2 && gameObject.tag=="statekWrog2") { transform.Translate(0,0,2f); } 
	} else if (rand>=20) {
	if ((ZapisGry.zapisGry.stacjaGracz+1)<=ZapisGry.zapisGry.stacjaWrog1 && gameObject.tag=="statekWrog1") { transform.Translate(0,0,1.2f); }
	else if ((ZapisGry.zapisGry.stacjaGracz+1)>ZapisGry.zapisGry.stacjaWrog1 && gameObject.tag=="statekWrog1") { transform.Translate(0,0,2f); } 
	if ((ZapisGry.zapisGry.stacjaGracz+1)<=ZapisGry.zapisGry.stacjaWrog2 && gameObject.tag=="statekWrog2") { transform.Translate(0,0,1.2f); }
	else if ((ZapisGry.zapisGry.stacjaGracz+1)>ZapisGry.zapisGry.stacjaWrog2 && gameObject.tag=="statekWrog2") { transform.Translate(0,0,2f); } 
	}
	if (rand>20) { //zygzakiem leci
	// The value 1 or 2 turns the ship one degree either way on y and z; 3 leaves it straight.
	int z=Random.Range(1,4);
	if (z==1) { transform.Rotate(0,1f,1f); 
	} else if (z==2) { transform.Rotate(0,-1f,-1f); }
	}
	if (gameObject.tag=="statekWrog1") { 
	// Stations count from 1 and must stay within stacje. Each step turns the ship at most 0.05
	// radians.
	Vector3 targetDir= stacje[ZapisGry.zapisGry.stacjaWrog1-1].transform.position-transform.position;
	Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, 0.05f, 0.0f); 
	transform.rotation = Quaternion.LookRotation(newDir);
	} else if (gameObject.tag=="statekWrog2") { 
	Vector3 targetDir= stacje[ZapisGry.zapisGry.stacjaWrog2-1].transform.position-transform.position;
	Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, 0.05f, 0.0f); 
	transform.rotation = Quaternion.LookRotation(newDir);
	}
	yield return new WaitForSeconds(0.05f);
	}
	}
	
	IEnumerator Dym () {
	while (true) { 
	// Below 59 life, emits (60 - life) / 2 particles: 40 gives 10 and 0 gives 30.
	if (zycie<59) dym.Emit((int)((60.0f-zycie)/2.0f));
	yield return new WaitForSeconds(0.2f);
	}
	}
	
	void OnCollisionEnter(Collision collision) {
	ContactPoint contact = collision.contacts[0];
	if (collision.gameObject.tag=="Untagged" || collision.gameObject.tag.Length>2) { //kolizja z pasem , czyli Untagged
	// The player tag statek is excluded too, so ramming the player costs a rival nothing.
	if (collision.gameObject.tag!="kite" && collision.gameObject.tag!="statekWrog1" && collision.gameObject.tag!="statekWrog2" && collision.gameObject.tag!="statek") { //nie ludz sie gdy przelatujesz koo latawca
	OdejmijZycie(5); 
	GameObject wybuch=Instantiate(wybuchStat,contact.point,transform.rotation) as GameObject; 
	wybuch.GetComponent<samoZniszcz>().Niszcz(2.5f); 
	} 
	}
	}
}
