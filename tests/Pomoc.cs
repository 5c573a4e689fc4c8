using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine, with the save in a fresh temporary folder.</summary>
public abstract class Pomoc : IDisposable
{
    protected readonly string folder = Directory.CreateTempSubdirectory().FullName;

    protected Pomoc()
    {
        Application.persistentDataPath = folder;
        OdNowa();
    }

    /// <summary>An empty engine with the example's scenes and prefabs registered.</summary>
    static void OdNowa()
    {
        Host.Reset();
        Sceny.Zarejestruj();
    }

    public void Dispose() => Directory.Delete(folder, true);

    protected static ZapisGry Zapis => ZapisGry.zapisGry;
    protected static GameObject O(string nazwa) => Program.Obiekt(nazwa);
    protected static T S<T>(string nazwa) where T : class => O(nazwa).GetComponent<T>();
    protected static bool Tap(string nazwa) => Host.Frame(Program.Przycisk(nazwa));

    protected static void Touch(string a, string b)
    {
        Host.Touch(O(a), O(b));
        Host.Frame();
    }

    protected static T Pole<T>(Component skrypt, string nazwa) =>
        (T)skrypt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(skrypt);

    /// <summary>Loads "glowna" afresh, after writing a save with those levels open when asked.</summary>
    protected void Glowna(int? poziomyOtwarte = null, bool muzaJest = true)
    {
        OdNowa();
        if (poziomyOtwarte != null)
            using (var plik = File.Create(Path.Combine(folder, "pS16.xml")))
                new XmlSerializer(typeof(SaveData)).Serialize(plik, new SaveData
                {
                    poziomyOtwarte = poziomyOtwarte.Value, muzaJest = muzaJest,
                    rekord1 = 10000000, rekord2 = 10000000, rekord3 = 10000000, rekord4 = 10000000,
                });
        Host.LoadScene("glowna");
    }

    /// <summary>The level chosen and started: the ship's panel is shown, before launch.</summary>
    protected void NaStarcie(int poziom = 1)
    {
        Glowna(poziom);
        Assert.True(Tap("level" + poziom));
        Assert.True(Tap("start"));
    }

    /// <summary>Launched and flying: the countdown is over.</summary>
    protected void Leci(int poziom = 1)
    {
        NaStarcie(poziom);
        Assert.True(Tap("launch"));
        Host.Run(6);
    }

    protected static void Stacje(int od, int doStacji)
    {
        for (var i = od; i <= doStacji; i++) Touch("statek", "stacja" + i);
        Host.Run(0.1f);
    }

    protected static string Wyjscie(Action akcja)
    {
        var dawne = Console.Out;
        var wyjscie = new StringWriter();
        Console.SetOut(wyjscie);
        try { akcja(); }
        finally { Console.SetOut(dawne); }
        return wyjscie.ToString();
    }

    protected static float Zycie(string wrog) => Pole<int>(S<wrogSkrypt>(wrog), "zycie");
    protected static Text Tekst(string nazwa) => S<Text>(nazwa);
}
