/*
 * Tests that drive the Unity scene frame by frame and check the race rules: tilt bands, rival
 * speed bands, level ends, the kept record and the three race endings. Each test starts the scene
 * through Leci or NaStarcie, sets the shared static state in Zapis directly, then advances with
 * Host.Frame or Host.Run or with Touch.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class ZasadyTesty : Pomoc
{
    [Fact]
    public void LecGyro_TiltBands()
    {
        Leci();
        var statek = O("statek").transform;
        // (x, z) tilt, then the pitch and the turn of one tick, in degrees.
        var pasma = new (float x, float z, float pitch, float turn)[]
        {
            (0, -0.95f, 3.12f, 0), (0, -0.8f, 1.92f, 0), (0, -0.62f, 0, 0), (0, -0.58f, -0.12f, 0),
            (0, -0.5f, -0.6f, 0), (0, -0.4f, -1.2f, 0), (0, -0.3f, -2.16f, 0), (0, -0.1f, -4.2f, 0),
            // From -0.01 up no band matches, and the last band's pitch is used again.
            (0, 0, -4.2f, 0), (0.05f, -0.62f, 0, 0), (-0.05f, -0.62f, 0, 0), (-0.5f, -0.62f, 0, -3),
        };
        foreach (var (x, z, pitch, turn) in pasma)
        {
            Input.acceleration = new Vector3(x, 0, z);
            var przed = statek.rotation;
            Host.Frame();
            // Inverse of the old rotation times the new one gives the turn of one tick in the
            // ship's own frame; eulerAngles come back in 0 to 360.
            var zmiana = (Quaternion.Inverse(przed) * statek.rotation).eulerAngles;
            // Maps angles above 180 to negatives, so 357.84 becomes -2.16.
            float Stopnie(float kat) => kat > 180 ? kat - 360 : kat;
            // Rounding to two places absorbs float error before the exact compare.
            Assert.Equal((pitch, turn), ((float)Math.Round(Stopnie(zmiana.x), 2), (float)Math.Round(Stopnie(zmiana.y), 2)));
        }
    }

    [Fact]
    public void Rivals_SpeedBandsAndTheTrailingRivalIsFaster()
    {
        Leci();
        var wrog = O("wrog1").transform;
        double Krok()
        {
            var gdzie = wrog.position;
            Host.Frame();
            // Rounding to three places lets a step be compared exactly with a band value such as
            // 0.8.
            return Math.Round(Vector3.Distance(gdzie, wrog.position), 3);
        }
        // From station 54 on the rival keeps to the slowest band.
        Zapis.stacjaWrog1 = 54;
        Host.Run(1.5f);
        Assert.Equal(0.8, Krok());
        Zapis.stacjaGracz = 60;
        // Once the player's station (60) is past the rival's (54), the same rival moves 1.5 a
        // frame instead of 0.8.
        Assert.Equal(1.5, Krok());
        // Before it, the band is drawn at random.
        Zapis.stacjaWrog1 = 2;
        for (var i = 0; i < 40; i++) Assert.Contains(Krok(), new[] { 1.5, 2 });
        Zapis.stacjaGracz = 1;
        // With the player at 1, behind the rival at 2, steps come only from the slower set.
        for (var i = 0; i < 40; i++) Assert.Contains(Krok(), new[] { 0.8, 1, 1.2 });
    }

    [Theory]
    [InlineData(1, 9)]
    [InlineData(2, 28)]
    [InlineData(3, 48)]
    [InlineData(4, 69)]
    public void LevelEnds_AtItsLastStationForTheShipAndTheRivals(int poziom, int ostatnia)
    {
        NaStarcie();
        // With the level one higher, the last station is just passed: both counters step by one
        // and the race does not end.
        if (poziom < 4)
        {
            (Zapis.poziom, Zapis.stacjaGracz, Zapis.stacjaWrog1) = (poziom + 1, ostatnia, ostatnia);
            Touch("statek", "stacja" + ostatnia);
            Touch("wrog1", "stacja" + ostatnia);
            Assert.Equal((ostatnia + 1, ostatnia + 1, false), (Zapis.stacjaGracz, Zapis.stacjaWrog1, Zapis.koniec));
            Host.Run(1);
        }
        (Zapis.poziom, Zapis.stacjaGracz, Zapis.stacjaWrog1) = (poziom, ostatnia, ostatnia);
        Touch("wrog1", "stacja" + ostatnia);
        // On its own level the rival's counter wraps to 1 and the player's place becomes 2.
        Assert.Equal((1, 2), (Zapis.stacjaWrog1, Zapis.miejsce));
        Touch("statek", "stacja" + ostatnia);
        Assert.True(Zapis.koniec);
    }

    [Theory]
    [InlineData(5, false)]
    [InlineData(10000, true)]
    [InlineData(0, true)]
    public void Record_IsKeptOnlyWhenBetter(int rekord, bool nowy)
    {
        Leci();
        Host.Run(1);
        Zapis.rekord1 = rekord;
        Stacje(1, 9);
        var tekst = Tekst("scoreKoniecTxt").text;
        // Time is read as tenths, so "TIME: 12.3" gives 123, the unit stored in rekord1.
        var czas = (int)Math.Round(10 * double.Parse(Regex.Match(tekst, @"TIME: ([\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture));
        // A stored 5 beats the run and stays; 10000 and 0 are both replaced.
        Assert.Equal(nowy ? czas : rekord, Zapis.rekord1);
        Assert.Equal(nowy, tekst.Contains("NEW"));
    }

    [Fact]
    public void RaceEnds_SecondPlaceTimeOutAndCrash()
    {
        NaStarcie();
        Zapis.stacjaWrog1 = 9;
        Touch("wrog1", "stacja9");
        // Going from station 9 to 1 wraps the rival to 1 and leaves the player second.
        Touch("wrog1", "stacja1");
        Assert.Equal((1, 2), (Zapis.stacjaWrog1, Zapis.miejsce));
        Stacje(1, 9);
        Assert.StartsWith("2nd\nTIME: ", Tekst("scoreKoniecTxt").text);

        NaStarcie();
        Touch("wrog1", "stacja1");
        Assert.Equal(2, Zapis.stacjaWrog1);
        (Zapis.stacjaWrog1, Zapis.stacjaWrog2) = (9, 9);
        Touch("wrog1", "stacja9");
        Touch("wrog2", "stacja9");
        Host.Run(59);
        Assert.False(Zapis.koniec);
        // Nothing ends by 59 seconds; by 60.1 the time-out panel shows.
        Host.Run(1.1f);
        Assert.Equal("TIME OUT", Tekst("scoreKoniecTxt").text);
        Assert.True(O("koniecPanel").activeSelf);

        NaStarcie();
        var statek = O("statek");
        Zapis.resources = 0;
        Host.Run(0.1f);
        Assert.Equal("CRASHED ", Tekst("scoreKoniecTxt").text);
        // A destroyed Unity object compares equal to null.
        Assert.True(statek == null);
    }
}
