// Unity's part for the example and the tests: the game's two scenes and its prefabs, built in code
// from blank placeholders, the scripts' serialized fields set and the buttons wired as the scenes'
// clicks.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each scene is a builder action handed to Host, so every load of a scene rebuilds its objects and
/// scripts from scratch; the prefabs, by contrast, are built once, when Zarejestruj runs.
/// </summary>
public static class Sceny
{
    /// <summary>
    /// The scene Program.Main loads first; the other is registered as "glowna", and Host.LoadScene
    /// looks names up in its dictionary, so a script calling SceneManager.LoadScene must use one of
    /// these two.
    /// </summary>
    public const string Pierwsza = "menu";

    /// <summary>
    /// Call after Host.Reset, which clears scenes and resources, and before the first LoadScene.
    /// Each prefab is first made as a scene object and then given to AddResource, which takes it
    /// and its children out of Host.Objects, so frames and Program's name lookups no longer see it.
    /// </summary>
    public static void Zarejestruj()
    {
        Host.AddScene(Pierwsza, Menu);
        Host.AddScene("glowna", Glowna);
        foreach (var nazwa in new[] { "wybuchStat", "wybuchLas", "wybuchRak" })
        {
            // Registered under the object's own name, so Resources.Load with that name gives back
            // this object.
            var wybuch = Obiekt(nazwa);
            wybuch.AddComponent<samoZniszcz>();
            Host.AddResource(nazwa, wybuch);
        }
        var rakieta = Obiekt("rakieta");
        // A solid collider: a fresh Collider has isTrigger false, and Obiekt added none because it
        // got neither trigger nor kolizja.
        rakieta.AddComponent<Collider>();
        // Made as a child so it belongs to the rocket prefab's tree and leaves the scene with it.
        var trail = Obiekt("trail", rakieta);
        trail.AddComponent<samoZniszcz>();
        Dodaj<rakietaSkrypt>(rakieta, ("trail", trail));
        Host.AddResource("rakieta", rakieta);
        Host.AddResource("wrog", Obiekt("wrog"));
    }

    static void Menu()
    {
        var menu = Obiekt("menu");
        // ToArray builds but1 to but4 now, at indexes 0 to 3, so menuSkrypt's fields get existing
        // objects.
        var strony = Enumerable.Range(1, 4).Select(i => Obiekt("but" + i, menu)).ToArray();
        var skrypt = Dodaj<menuSkrypt>(menu, ("but1", strony[0]), ("but2", strony[1]), ("but3", strony[2]),
            ("but4", strony[3]), ("NEXTtxt", Tekst("NEXTtxt", menu)));
        Przycisk("next", menu, skrypt.btnOff);
    }

    static void Glowna()
    {
        Obiekt("ZapisGry").AddComponent<ZapisGry>();

        // One array instance is shared: the cones, both enemies and matka all receive this same
        // reference.
        var stacje = new GameObject[69];
        for (var i = 0; i < stacje.Length; i++)
        {
            var nr = (i + 1).ToString();
            // Station i is named and tagged with i + 1: index 0 gives stacja1, tag "1", at (0, 0,
            // 100); index 1 gives stacja2 at x = 40·sin(0.3) ≈ 11.82, z = 200, so stations step
            // 100 along z while swinging from side to side.
            stacje[i] = Obiekt("stacja" + nr, tag: nr, x: 40 * MathF.Sin(i * 0.3f), z: 100 * (i + 1), trigger: true);
            // Each station's hala array holds one child hall, shown only for the first station.
            Dodaj<stacjaSkrypt>(stacje[i], ("hala", new[] { Obiekt("hala" + nr, stacje[i], aktywny: i == 0) }));
        }
        var matka = Obiekt("matka").AddComponent<matkaSkrypt>();

        // The ship's script starts before the scripts that read its station count.
        var statek = Obiekt("statek", tag: "statek", kolizja: true);
        statek.AddComponent<AudioSource>();
        statek.AddComponent<ParticleSystem>();
        var lot = statek.AddComponent<statekSkrypt>();
        var kamera = Obiekt("kamStatek", statek, aktywny: false);
        var kameraKanon = Obiekt("kamKanon", statek, aktywny: false);
        var czujnik = Obiekt("czujnik", statek, trigger: true);
        czujnik.AddComponent<AudioSource>();
        var sensor = Dodaj<czujnikSkrypt>(czujnik, ("laser2", Obiekt("laser", czujnik, aktywny: false)));
        // Kites are hidden triggers tagged kite; lewy is true for the left one.
        GameObject Kite(string nazwa, bool lewy)
        {
            var kite = Obiekt(nazwa, statek, aktywny: false, tag: "kite", trigger: true);
            Dodaj<kiteSkrypt>(kite, ("lewy", lewy));
            return kite;
        }
        GameObject Cone(string nazwa, bool aktywny)
        {
            var cone = Obiekt(nazwa, statek, aktywny);
            Dodaj<coneSkrypt>(cone, ("stacje", stacje));
            return cone;
        }
        // Hidden objects with no parent, so Program reports when one is shown or hidden.
        GameObject Swiat(string nazwa) => Obiekt(nazwa, aktywny: false);

        GameObject Wrog(int nr)
        {
            // Enemy 1 starts at x = -10 and enemy 2 at x = 10, each tagged with its number.
            var wrog = Obiekt("wrog" + nr, tag: "statekWrog" + nr, x: nr == 1 ? -10 : 10, kolizja: true);
            wrog.AddComponent<ParticleSystem>();
            Dodaj<wrogSkrypt>(wrog, ("stacje", stacje));
            var oko = Obiekt("czujnikWrog" + nr, wrog, trigger: true);
            Dodaj<czujnikWrogSkrypt>(oko, ("laser2", Obiekt("laserWrog" + nr, oko, aktywny: false)));
            return wrog;
        }
        Wrog(1);
        Wrog(2);

        var ladunek1 = Obiekt("ladunek1", x: 20, z: 250, trigger: true);
        var ladunek2 = Obiekt("ladunek2", x: -20, z: 550, trigger: true);
        // The two cargos point at each other through drugaRak, each holding its own hidden rocket;
        // ladunek1 is also given to matka as rakietaLad.
        Dodaj<rakietaLadunek>(ladunek1, ("rakieta", Obiekt("rakieta1", ladunek1, aktywny: false)), ("drugaRak", ladunek2));
        Dodaj<rakietaLadunek>(ladunek2, ("rakieta", Obiekt("rakieta2", ladunek2, aktywny: false)), ("drugaRak", ladunek1));
        Obiekt("przeszkoda", x: 5, z: 150, kolizja: true);
        Obiekt("mina", tag: "mina", x: 300, y: 20, kolizja: true);

        var kosmonautaPas = Obiekt("kosmonautaPas");
        kosmonautaPas.AddComponent<RectTransform>();
        var asteroida = Obiekt("asteroida", x: 300);
        var kosmonauta = Obiekt("kosmonauta", x: 300, y: 12, kolizja: true);
        var astronauta = Dodaj<kosmonautaSkrypt>(kosmonauta, ("cam", Obiekt("kamKosmonauta", kosmonauta)), ("resourcePas", kosmonautaPas));
        // The astronaut button has no parent, so hiding a panel never hides it.
        Przycisk("astronaut", null, astronauta.StartujRutyny);
        var pajak = Obiekt("pajak", x: 310.6f);
        pajak.AddComponent<SphereCollider>().isTrigger = true;
        // The spider starts (10.6, -12, 0) from the astronaut, about 16.0 apart: √(10.6² + 12²) =
        // √256.36.
        Dodaj<pajakSkrypt>(pajak, ("target", kosmonauta.transform), ("speed", 0.5f), ("asteroida", asteroida.transform),
            ("korpus", Obiekt("korpus", pajak)));
        Dodaj<bazaSkrypt>(Obiekt("baza", x: -60, z: 400), ("kierunek", true));
        var menuKam = Obiekt("kamMenu");
        menuKam.AddComponent<kamMenuSkrypt>();
        var dekoracje = Obiekt("dekoracje");
        dekoracje.AddComponent<AudioSource>();

        var menuPanel = Obiekt("menuPanel");
        Przycisk("level1", menuPanel, () => matka.Menu(1));
        // Levels 2 to 4 start not interactable and go to matka as menuBtns in order level2,
        // level3, level4; each lambda captures its own n, the Select parameter.
        var poziomy = Enumerable.Range(2, 3).Select(n => Przycisk("level" + n, menuPanel, () => matka.Menu(n), interactable: false)).ToArray();
        var muzaTxt = Tekst("muzaTxt", Przycisk("music", menuPanel, matka.Music), "MUSIC", Color.yellow);
        Przycisk("moregames", menuPanel, matka.WiecejGier);
        for (var n = 1; n <= 4; n++)
        {
            // The copy is needed: a for loop shares one variable across passes, so capturing n
            // would make every leaders button call OpenLiders(5).
            var ktory = n;
            Przycisk("leaders" + n, menuPanel, () => matka.OpenLiders(ktory));
        }
        var infoPanele = Enumerable.Range(1, 4).Select(n => Obiekt("infoPanel" + n, aktywny: false)).ToArray();
        // Four buttons share the name start; Program.Przycisk picks the one whose panel is shown.
        foreach (var panel in infoPanele) Przycisk("start", panel, matka.Startuj);

        var statekPanel = Obiekt("statekPanel", aktywny: false);
        statekPanel.AddComponent<AudioSource>();
        var startTytul = Tekst("startTytul", statekPanel);
        var startBtn = Przycisk("launch", statekPanel, lot.Startuj);
        var ladujEnerBtn = Przycisk("refill", statekPanel, lot.Zaladujbaterie);
        // Hiding the object, not the Button, is what stops Host.Frame from pressing it.
        ladujEnerBtn.SetActive(false);
        // The labels, not the buttons, go to the ship script as predkosciTxt; speed 1 starts
        // white, the others black.
        var predkosci = Enumerable.Range(1, 3).Select(n => Tekst("predkosc" + n, Przycisk("speed" + n, statekPanel, () => lot.UstawPredkosc(n)),
            "SPEED " + n, n == 1 ? Color.white : Color.black)).ToArray();
        var kiteTxt = Tekst("kiteTxt", Przycisk("kite", statekPanel, lot.KiteWlacz), "KITE");
        Przycisk("camera", statekPanel, lot.PrzelaczKam);
        var laserBtn = Przycisk("laser", statekPanel, lot.StrzelLaser);
        laserBtn.AddComponent<AudioSource>();
        var rocketBtn = Przycisk("rocket", statekPanel, lot.RakieteStrzel, interactable: false);
        rocketBtn.AddComponent<AudioSource>();
        Przycisk("pause", statekPanel, matka.WlaczPauze);
        GameObject Pas(string nazwa)
        {
            var pas = Obiekt(nazwa, statekPanel);
            pas.AddComponent<RectTransform>().sizeDelta = new Vector2(959, 600);
            return pas;
        }

        var pauzaPanel = Obiekt("pauzaPanel", aktywny: false);
        Przycisk("resume", pauzaPanel, matka.WlaczPauze);
        var koniecPanel = Obiekt("koniecPanel", aktywny: false);
        koniecPanel.AddComponent<AudioSource>();
        var scoreKoniecTxt = Tekst("scoreKoniecTxt", koniecPanel);
        Przycisk("again", koniecPanel, matka.JeszczeRaz);
        Przycisk("leaders", koniecPanel, () => matka.OpenLiders(0));

        // Field names must match the scripts' declarations exactly, case included (matka's
        // statekPanel, the ship script's statekpanel); SetField throws on any other name, ending
        // the scene build there with later fields unset.
        Ustaw(matka, ("stacje", stacje), ("rakietaLad", ladunek1), ("koniecPanel", koniecPanel), ("statekPanel", statekPanel), ("menuPanel", menuPanel),
            ("infoPanel1", infoPanele[0]), ("infoPanel2", infoPanele[1]), ("infoPanel3", infoPanele[2]), ("infoPanel4", infoPanele[3]),
            ("pauzaPanel", pauzaPanel), ("scoreKoniecTxt", scoreKoniecTxt), ("dekoracje", dekoracje), ("menuKam", menuKam),
            ("statekKam", kamera), ("menuBtns", poziomy), ("startTytul", startTytul), ("muzaTxt", muzaTxt));
        // The arguments run left to right before Ustaw, so texts, kites, cones, bars and hidden
        // objects are created in this order.
        Ustaw(lot, ("kamera", kamera), ("kameraKanon", kameraKanon), ("czujnik", czujnik), ("laserBtn", laserBtn),
            ("laserTxt", Tekst("laserTxt", laserBtn, "LASER", Color.grey)), ("rocketBtn", rocketBtn),
            ("rocketBtnTxt", Tekst("rocketBtnTxt", rocketBtn)), ("kiteL", Kite("kiteL", true)), ("kiteP", Kite("kiteP", false)),
            ("kiteTxt", kiteTxt), ("cone", Cone("cone", true)), ("cone2", Cone("cone2", false)), ("predkosciTxt", predkosci),
            ("energiaPas", Pas("energiaPas")), ("zyciePas", Pas("zyciePas")), ("statekpanel", statekPanel),
            ("silnik", Obiekt("silnik", statek, aktywny: false)), ("poziom2kola", Swiat("poziom2kola")),
            ("poziom3kola", Swiat("poziom3kola")), ("poziom4kola", Swiat("poziom4kola")), ("startBtn", startBtn),
            ("ladujEnerBtn", ladujEnerBtn), ("finish1", Swiat("finish1")), ("finish2", Swiat("finish2")),
            ("finish3", Swiat("finish3")), ("finish4", Swiat("finish4")), ("score", Tekst("score", statekPanel, "0.0")));
        foreach (var nazwa in new[] { "start1Txt", "start2Txt" })
            Host.SetField(lot, nazwa, Obiekt(nazwa, z: 30).AddComponent<TextMesh>().gameObject);
    }

    static GameObject Obiekt(string nazwa, GameObject rodzic = null, bool aktywny = true, string tag = "Untagged",
        float x = 0, float y = 0, float z = 0, bool trigger = false, bool kolizja = false)
    {
        var o = new GameObject(nazwa) { tag = tag };
        // Parent goes first: the parent setter keeps the world position and so changes the local
        // one, which the next line then overwrites as an offset from the parent.
        if (rodzic != null) o.transform.parent = rodzic.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        // kolizja alone gives a solid collider; trigger wins when both are set.
        if (trigger || kolizja) o.AddComponent<Collider>().isTrigger = trigger;
        // Activity is set last, so hidden objects still get their parent, position and collider.
        o.SetActive(aktywny);
        return o;
    }

    static T Dodaj<T>(GameObject o, params (string, object)[] pola) where T : MonoBehaviour, new()
    {
        // Fields are set right after AddComponent and before any frame, so Start, which Host.Frame
        // calls, already sees them.
        var skrypt = o.AddComponent<T>();
        Ustaw(skrypt, pola);
        return skrypt;
    }

    static void Ustaw(MonoBehaviour skrypt, params (string pole, object wartosc)[] pola)
    {
        // Fields are set in the given order; when one name fails, those before it stay set.
        foreach (var (pole, wartosc) in pola) Host.SetField(skrypt, pole, wartosc);
    }

    static Text Tekst(string nazwa, GameObject rodzic, string tekst = "", Color? kolor = null)
    {
        var t = Obiekt(nazwa, rodzic).AddComponent<Text>();
        t.text = tekst;
        t.color = kolor ?? Color.white;
        return t;
    }

    static GameObject Przycisk(string nazwa, GameObject rodzic, UnityAction klik, bool interactable = true)
    {
        // Returns the GameObject, not the Button; klik runs only when Host.Frame is given this
        // Button while it is shown and interactable.
        var o = Obiekt(nazwa, rodzic);
        var b = o.AddComponent<Button>();
        b.interactable = interactable;
        b.onClick.AddListener(klik);
        return o;
    }
}
