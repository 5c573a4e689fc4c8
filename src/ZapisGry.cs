/*
 * Keeps one game-state object alive across scenes through the static zapisGry, holding live values
 * such as energy, resources and station indices alongside settings and records. Awake claims the
 * singleton, sets defaults, then calls Wpisz so that values from the save file replace them. Start
 * activates the Play Games platform. Zapisz and Wpisz move a subset of fields through SaveData to
 * an XML file under persistentDataPath.
 */
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class ZapisGry : MonoBehaviour
{

	/// <summary>
	/// Set by the first instance to wake; other scripts read and change shared game state through
	/// it.
	/// </summary>
	public static ZapisGry zapisGry;

	public int punkty;
	public int rekord1;
	public int rekord2;
	public int rekord3;
	public int rekord4;
	public bool muzaJest;
	public bool dzwiekJest;
	public int poziom;
	public int poziomyOtwarte;
	public float resources;
	public float energy;
	public bool koniec;
	public int stacjaGracz;
	public int stacjaWrog1;
	public int stacjaWrog2;
	public int miejsce;

	void Awake ()
	{

		if (zapisGry == null) {
			DontDestroyOnLoad (gameObject);
			zapisGry = this;
		} else if (zapisGry != this) {
			Destroy (gameObject);
		}
		resources = 100;
		energy = 100;
		muzaJest = true;
		dzwiekJest = true;
		poziom = 1;
		stacjaWrog1 = 1;
		stacjaWrog2 = 1;
		miejsce = 1;
		poziomyOtwarte = 1;
		rekord1 = 10000000;
		rekord2 = 10000000;
		rekord3 = 10000000;
		rekord4 = 10000000;


		Wpisz ();
	}
		
	void Start(){
		PlayGamesPlatform.Activate ();
	}






	public void Zapisz ()
	{
		XmlSerializer serializer = new XmlSerializer (typeof(SaveData));

		// FileMode.Create truncates any earlier save, so each call replaces the whole file.
		FileStream stream = new FileStream (Application.persistentDataPath + "/pS16.xml", FileMode.Create);
		SaveData dane = new SaveData ();

		dane.muzaJest = this.muzaJest;
		dane.dzwiekJest = this.dzwiekJest;
		dane.rekord1 = this.rekord1;
		dane.rekord2 = this.rekord2;
		dane.rekord3 = this.rekord3;
		dane.rekord4 = this.rekord4;
		dane.poziomyOtwarte = this.poziomyOtwarte;

		serializer.Serialize (stream, dane);
		stream.Close ();
	}


	public void Wpisz ()
	{
		if (File.Exists (Application.persistentDataPath + "/pS16.xml")) {
			XmlSerializer serializer = new XmlSerializer (typeof(SaveData));
			FileStream stream = new FileStream (Application.persistentDataPath + "/pS16.xml", FileMode.Open);
			XmlReaderSettings settings = new XmlReaderSettings ();
			// With no resolver the reader does not fetch external resources that the XML refers
			// to.
			settings.XmlResolver = null;
			XmlReader reader = XmlReader.Create (stream, settings);
			SaveData dane = serializer.Deserialize (reader) as SaveData;
			reader.Close ();
			stream.Close ();
			muzaJest = dane.muzaJest;
			dzwiekJest = dane.dzwiekJest;
			rekord1 = dane.rekord1;
			rekord2 = dane.rekord2;
			rekord3 = dane.rekord3;
			rekord4 = dane.rekord4;
			poziomyOtwarte = dane.poziomyOtwarte;
		}
	}

}



/// <summary>
/// The root element name is fixed here, so renaming the class leaves the file format unchanged;
/// only these seven fields are persisted.
/// </summary>
[XmlRoot ("MonsterCollection")]
public class SaveData
{
	public int rekord1;
	public int rekord2;
	public int rekord3;
	public int rekord4;
	public bool muzaJest;
	public bool dzwiekJest;
	public int poziomyOtwarte;
}
