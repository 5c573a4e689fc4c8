// The example: Unity's part, so that the game starts and is played from typed commands, one a
// line on standard input (see the README). After each command it prints what a player would see:
// the texts that changed and the objects that were shown or hidden.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    // What was last shown: an object's state, or a text component's text.
    static readonly Dictionary<Object, string> widziane = new Dictionary<Object, string>(ReferenceEqualityComparer.Instance);

    public static void Main(string[] args)
    {
        Application.persistentDataPath = args.Length > 0 ? args[0] : ".";
        Sceny.Zarejestruj();
        Host.LoadScene(Sceny.Pierwsza);
        Host.Frame();
        Pokaz();
        string linia;
        while ((linia = Console.ReadLine()) != null)
        {
            try { Wykonaj(linia); }
            catch (Exception e) { Console.WriteLine($"{e.GetType().Name}: {e.Message}"); }
            Pokaz();
        }
    }

    public static void Wykonaj(string linia)
    {
        var s = linia.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float Liczba(int i) => float.Parse(s[i], CultureInfo.InvariantCulture);
        switch (s.FirstOrDefault())
        {
            case "tap":
                if (!Host.Frame(Przycisk(s[1]))) Console.WriteLine($"{s[1]} is not pressed: it is hidden or not interactable");
                break;
            case "tilt": Input.acceleration = new Vector3(Liczba(1), Liczba(2), Liczba(3)); break;
            case "wait": Host.Run(Liczba(1)); break;
            case "touch": Host.Touch(Obiekt(s[1]), Obiekt(s[2])); Host.Frame(); break;
            case "part": Host.Part(Obiekt(s[1]), Obiekt(s[2])); Host.Frame(); break;
            case "show" when s.Length == 1: Console.WriteLine("ZapisGry: " + Pola(ZapisGry.zapisGry)); break;
            case "show":
                var o = Obiekt(s[1]);
                var t = o.transform;
                Console.WriteLine($"{o.name}: active={o.activeSelf}, tag={o.tag}, position={t.position}, rotation={t.rotation}, scale={t.localScale}");
                foreach (var c in o.GetComponents<Component>().Skip(1)) Console.WriteLine($"  {c.GetType().Name}: {Pola(c)}");
                break;
            case null: break;
            default: Console.WriteLine("commands: tap NAME, tilt X Y Z, wait SECONDS, touch A B, part A B, show [NAME]"); break;
        }
    }

    /// <summary>The scene's object of that name.</summary>
    public static GameObject Obiekt(string nazwa) =>
        Host.Objects.FirstOrDefault(o => o.name == nazwa) ?? throw new ArgumentException("no object " + nazwa);

    /// <summary>The button of that name, the one in view where several share it.</summary>
    public static Button Przycisk(string nazwa) =>
        Host.Objects.Where(o => o.name == nazwa && o.GetComponent<Button>() != null)
            .OrderBy(o => !o.activeInHierarchy).FirstOrDefault()?.GetComponent<Button>()
        ?? throw new ArgumentException("no button " + nazwa);

    /// <summary>A component's fields, private ones too, as Unity's inspector shows them.</summary>
    static string Pola(Component c)
    {
        var pola = new List<string>();
        for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                pola.Add(f.Name + "=" + Wartosc(f.GetValue(c)));
        return string.Join(", ", pola);
    }

    static string Wartosc(object w) => w switch
    {
        Object o when o == null => "null",
        Component k => $"{k.name} ({k.GetType().Name})",
        Object o => o.name,
        Array a => $"[{a.Length}]",
        string s => '"' + s.Replace("\n", "\\n") + '"',
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        null => "null",
        _ => w.ToString(),
    };

    /// <summary>Prints the shown texts that changed, and the objects with no parent that were shown or hidden.</summary>
    static void Pokaz()
    {
        foreach (var o in Host.Objects.ToList())
        {
            if (o.transform.parent == null)
            {
                var stan = o.activeSelf ? "shown" : "hidden";
                if (widziane.TryGetValue(o, out var byl) && byl != stan) Console.WriteLine($"{o.name} {stan}");
                widziane[o] = stan;
            }
            var c = (Component)o.GetComponent<Text>() ?? o.GetComponent<TextMesh>();
            var tekst = (c as Text)?.text ?? (c as TextMesh)?.text;
            if (c == null || !o.activeInHierarchy || widziane.GetValueOrDefault(c) == tekst) continue;
            Console.WriteLine($"{o.name}: {tekst.Replace("\n", " / ")}");
            widziane[c] = tekst;
        }
    }
}
