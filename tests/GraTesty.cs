/*
 * Each test drives the game end to end through Pomoc's helpers and then checks object state, UI
 * text and colours, the static ZapisGry save and the pS16.xml file in the test's own temporary
 * folder. It loads a scene, presses buttons with Tap, brings two objects into contact with Touch,
 * and advances time with Host.Frame and Host.Run. Glowna, NaStarcie and Leci build on one another,
 * so a test starts at the menu, at the ship's panel before launch, or in flight once Leci's six
 * seconds after launch have run. Tap returns Host.Frame's result for the button, and Refill
 * expects false once that button is hidden.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job, through the example's scenes and buttons.</summary>
public class GraTesty : Pomoc
{
    [Fact]
    public void Intro_FourTapsHideThePagesInOrderAndLoadGlowna()
    {
        Host.LoadScene(Sceny.Pierwsza);
        Host.Frame();
        // Pages but1 to but4 are collected into strony at indices 0 to 3 before the first tap, so
        // they can still be checked after they are hidden or destroyed.
        var strony = Enumerable.Range(1, 4).Select(i => O("but" + i)).ToArray();
        Assert.Equal("TAP HERE", Tekst("NEXTtxt").text);
        Host.Run(2);
        Assert.Equal("NEXT PAGE", Tekst("NEXTtxt").text);
        for (var i = 0; i < 4; i++)
        {
            Assert.True(Tap("next"));
            // After tap i, only pages with an index above i stay active; for i = 1 the expected
            // sequence is false, false, true, true.
            Assert.Equal(Enumerable.Range(0, 4).Select(j => j > i), strony.Select(s => s.activeSelf));
        }
        Assert.True(strony[3] == null);
        Assert.NotNull(S<matkaSkrypt>("matka"));
    }

    [Fact]
    public void Save_TheRaceEndIsReadBackByANewZapisGry()
    {
        Glowna();
        // With no pS16.xml in the folder, the save starts with record 10000000, one open level and
        // music on.
        Assert.Equal((10000000, 1, true), (Zapis.rekord1, Zapis.poziomyOtwarte, Zapis.muzaJest));
        Assert.True(Tap("level1"));
        Assert.True(Tap("start"));
        Stacje(1, 9);
        var rekord = Zapis.rekord1;
        Assert.True(rekord < 10000000);

        // Glowna resets the engine but keeps the temporary folder, so the record and the second
        // open level can only come from the file written when the race ended.
        Glowna();
        Assert.Equal((rekord, 2), (Zapis.rekord1, Zapis.poziomyOtwarte));
    }

    [Fact]
    public void MainMenu_OpensTheSavedLevelsAndPlaysMusicOrShowsItOff()
    {
        Glowna(poziomyOtwarte: 3);
        Assert.True(Tap("level3"));
        // With three levels saved as open, level2 and level3 accept presses and level4 does not.
        Assert.Equal(new[] { true, true, false }, new[] { "level2", "level3", "level4" }.Select(n => Program.Przycisk(n).interactable));
        Assert.True(S<AudioSource>("dekoracje").isPlaying);

        Glowna(poziomyOtwarte: 1, muzaJest: false);
        // The check follows one frame, so it covers what the scene does on its first frame as well
        // as what it does on load.
        Host.Frame();
        Assert.False(S<AudioSource>("dekoracje").isPlaying);
        Assert.Equal(Color.red, Tekst("muzaTxt").color);
    }

    [Fact]
    public void Music_TogglesAndIsSaved()
    {
        Glowna();
        Assert.True(Tap("music"));
        Assert.False(S<AudioSource>("dekoracje").isPlaying);
        Assert.Equal(Color.red, Tekst("muzaTxt").color);
        // The toggle is expected to write the file at once, not only when the game quits.
        Assert.Contains("<muzaJest>false</muzaJest>", File.ReadAllText(Path.Combine(folder, "pS16.xml")));
        Assert.True(Tap("music"));
        Assert.True(S<AudioSource>("dekoracje").isPlaying);
        Assert.Equal(Color.yellow, Tekst("muzaTxt").color);
    }

    [Fact]
    public void LevelChoice_SetsTheLevelAndShowsItsInfoPanel()
    {
        Glowna(poziomyOtwarte: 2);
        Assert.True(Tap("level2"));
        Assert.Equal(2, Zapis.poziom);
        Assert.True(O("infoPanel2").activeSelf);
        Assert.False(O("menuPanel").activeSelf);
    }

    [Fact]
    public void RaceStart_ShowsTheShipsPanelAndLightsTheNextStation()
    {
        NaStarcie(2);
        Assert.True(O("statekPanel").activeSelf && O("kamStatek").activeSelf);
        Assert.Equal("MOTHERSHIP'S CARGO", Tekst("startTytul").text);
        Stacje(1, 1);
        // After station 1, the player's next station is 2, and its hall is the one lit.
        Assert.Equal(2, Zapis.stacjaGracz);
        Assert.False(O("hala1").activeSelf);
        Assert.True(O("hala2").activeSelf);
    }

    [Fact]
    public void Launch_CountsDownThenFliesAndStartsTheRivals6sAfterThePress()
    {
        NaStarcie(3);
        var statek = O("statek").transform;
        var wrogowie = new[] { O("wrog1").transform, O("wrog2").transform };
        Assert.True(Tap("launch"));
        Assert.Equal("5", S<TextMesh>("start1Txt").text);
        // The countdown runs 5, then 4 one second later, then GO at five seconds.
        Host.Run(1);
        Assert.Equal("4", S<TextMesh>("start1Txt").text);
        Host.Run(4);
        Assert.Equal("GO", S<TextMesh>("start1Txt").text);
        // At 5.95 s the ship has not moved; the next frame is expected to reach the sixth second,
        // when the ship and both rivals start forward.
        Host.Run(0.95f);
        Assert.Equal(0, statek.position.z);
        Host.Frame();
        Assert.True(statek.position.z > 0);
        Assert.All(wrogowie, w => Assert.True(w.position.z > 0));
        Assert.Equal(new[] { true, true, false, true, false }, new[] { "poziom2kola", "poziom3kola", "poziom4kola", "finish3", "finish1" }.Select(n => O(n).activeSelf));
    }

    [Fact]
    public void TiltFlight_TurnsPitchesDrainsAndCountsTime()
    {
        Leci();
        var statek = O("statek").transform;
        // A sideways tilt of 0.5 is expected to turn the ship 3 degrees in one frame; the
        // astronaut test expects half that, 1.5, for the same tilt.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        var energia = Zapis.energy;
        Host.Frame();
        Assert.Equal(3, statek.rotation.eulerAngles.y, 0.001);
        // One frame drains 0.1 × 0.02 of energy.
        Assert.Equal(energia - 0.1f * 0.02f, Zapis.energy, 0.0001);
        // Bars are six units tall per point, so 100 energy gives 600, as the refill test expects.
        Assert.Equal(Zapis.energy * 6, S<RectTransform>("energiaPas").sizeDelta.y, 0.001);

        Input.acceleration = new Vector3(0, 0, -0.8f);
        Host.Frame();
        // A forward tilt of −0.8 is expected to pitch the ship 1.92 degrees in one frame.
        Assert.Equal(1.92, statek.rotation.eulerAngles.x, 0.01);

        Zapis.energy = 0;
        Host.Frame();
        // With energy at 0, the same drain comes out of resources instead: 100 becomes 99.998.
        Assert.Equal(100 - 0.1f * 0.02f, Zapis.resources, 0.0001);
        Assert.Equal(Zapis.resources * 6, S<RectTransform>("zyciePas").sizeDelta.y, 0.001);

        // The score is parsed with the invariant culture, so a '.' decimal separator reads the
        // same on any machine.
        var czas = float.Parse(Tekst("score").text, System.Globalization.CultureInfo.InvariantCulture);
        Host.Run(0.1f);
        // 0.1 s of Host.Run must add 0.1 to the displayed time, within 0.001.
        Assert.Equal(czas + 0.1, float.Parse(Tekst("score").text, System.Globalization.CultureInfo.InvariantCulture), 0.001);
    }

    [Fact]
    public void Speed_ThreeCoversThreeATickLightsItsLabelAndRaisesThePitch()
    {
        Leci();
        var statek = O("statek").transform;
        var z = statek.position.z;
        Assert.True(Tap("speed3"));
        // The press's own frame is expected to carry the ship exactly 3 units forward.
        Assert.Equal(3, statek.position.z - z, 0.001);
        Assert.Equal(new[] { Color.black, Color.black, Color.white }, new[] { 1, 2, 3 }.Select(n => Tekst("predkosc" + n).color));
        Assert.Equal(2.9f, S<AudioSource>("statek").pitch);
    }

    [Fact]
    public void Kites_OpenChargeLockFor2600msAndSurviveALostKite()
    {
        Leci();
        var lot = S<statekSkrypt>("statek");
        GameObject kiteL = O("kiteL"), kiteP = O("kiteP");
        Assert.True(Tap("kite"));
        Assert.True(kiteL.activeSelf && kiteP.activeSelf);
        var energia = Zapis.energy;
        Host.Run(1);
        // Open kites are expected to charge energy over time.
        Assert.True(Zapis.energy > energia);

        Host.Run(1.5f);
        // 2.5 s after opening, within the 2600 ms lock, this tap must leave the kites open.
        Assert.True(Tap("kite"));
        Assert.True(Pole<bool>(lot, "kite"));
        Touch("kiteL", "przeszkoda");
        // The obstacle destroys kiteL, so closing the kites must cope with one that no longer
        // exists.
        Assert.True(kiteL == null);
        Assert.True(Tap("kite"));
        Assert.False(Pole<bool>(lot, "kite"));
        Host.Run(2.6f);
        // kiteP is expected to be hidden once 2.6 s have passed after the close.
        Assert.False(kiteP.activeSelf);
    }

    [Fact]
    public void Camera_SwitchesToTheCannonAndItsConeAimsAtTheStation()
    {
        NaStarcie();
        Stacje(1, 1);
        Assert.True(Tap("camera"));
        Assert.Equal(new[] { false, true, false, true }, new[] { "kamStatek", "kamKanon", "cone", "cone2" }.Select(n => O(n).activeSelf));
        var cone2 = O("cone2").transform;
        var doStacji = O("stacja2").transform.position - cone2.position;
        // cone2 aims at the station when its forward vector, scaled by the distance, lands on the
        // station's position.
        Assert.Equal(0, Vector3.Distance(cone2.forward * doStacji.magnitude, doStacji), 0.01);
        Assert.True(Tap("camera"));
        Assert.Equal(new[] { true, false, true, false }, new[] { "kamStatek", "kamKanon", "cone", "cone2" }.Select(n => O(n).activeSelf));
    }

    [Fact]
    public void Laser_TakesALifeFromEitherRivalAndEnergyOrAResource()
    {
        NaStarcie();
        foreach (var wrog in new[] { "wrog1", "wrog2" })
        {
            Touch("czujnik", wrog);
            var energia = Zapis.energy;
            Assert.True(Tap("laser"));
            // Each laser hit takes one life from the rival's 60 and one point of energy.
            Assert.Equal(59, Zycie(wrog));
            Assert.Equal(energia - 1, Zapis.energy);
            // Host.Part ends the contact, so the next rival is the only one in the sensor.
            Host.Part(O("czujnik"), O(wrog));
        }
        Zapis.energy = 0;
        Assert.True(Tap("laser"));
        // With energy at 0, the shot costs a resource instead: 100 becomes 99.
        Assert.Equal(99, Zapis.resources);
    }

    [Fact]
    public void Rockets_ACargoArmsThemAndEachHomesOnTheSeenRival()
    {
        NaStarcie(2);
        Assert.True(O("rakieta2").activeSelf);
        Touch("ladunek2", "statek");
        Assert.False(O("rakieta2").activeSelf);
        // Picking up cargo ladunek2 hides rakieta2 and arms two rockets.
        Assert.Equal("ROCKET\n2", Tekst("rocketBtnTxt").text);
        foreach (var wrog in new[] { "wrog1", "wrog2" })
        {
            Host.Run(1);
            Touch("czujnik", wrog);
            Assert.True(Tap("rocket"));
            Assert.True(Tap("rocket"));
            var rakiety = Host.Objects.Where(o => o.name == "rakieta(Clone)").ToArray();
            // Two taps leave exactly one rocket clone in the scene, and it homes on the rival that
            // is in the sensor.
            Assert.Single(rakiety);
            Assert.Same(O(wrog).transform, rakiety[0].GetComponent<rakietaSkrypt>().cel);
            Touch("rakieta(Clone)", wrog);
            // 10 from the rocket, and the 5 that a rival takes from any untagged object it hits.
            Assert.Equal(60 - 10 - 5, Zycie(wrog));
            Host.Part(O("czujnik"), O(wrog));
        }
        // Each rival took one rocket, so the count falls from 2 to 0.
        Assert.Equal("ROCKET\n0", Tekst("rocketBtnTxt").text);
    }

    [Fact]
    public void Refill_ShowsTheRewardedAdAndFillsEnergyOnlyBeforeLaunch()
    {
        NaStarcie();
        // Wyjscie captures console output, and the ad request is expected to show up there.
        Assert.Contains("rewardedVideo", Wyjscie(() => Assert.True(Tap("refill"))));
        Assert.Equal(100, Zapis.energy);
        Assert.Equal(600, S<RectTransform>("energiaPas").sizeDelta.y);
        Assert.True(Tap("launch"));
        Assert.False(O("refill").activeSelf);
        // Once launched, the hidden refill button cannot be pressed.
        Assert.False(Tap("refill"));
    }

    [Fact]
    public void Stations_InOrderToNineWinLevelOneAndSave()
    {
        NaStarcie();
        Touch("statek", "stacja2");
        // Stations count only in order, so touching station 2 first leaves the player at station
        // 1.
        Assert.Equal(1, Zapis.stacjaGracz);
        Host.Run(1);
        Stacje(1, 9);
        // The end text is expected to read "1st!" followed by the new time with one decimal.
        Assert.Matches(@"^1st!\nNEW TIME: \d+\.\d SEC\.$", Tekst("scoreKoniecTxt").text);
        Assert.True(O("koniecPanel").activeSelf);
        Assert.Contains("<poziomyOtwarte>2</poziomyOtwarte>", File.ReadAllText(Path.Combine(folder, "pS16.xml")));
    }

    [Fact]
    public void Rivals_HeadForTheirStationLoseLifeSmokeAndExplode()
    {
        Leci();
        var wrog = O("wrog1");
        var stacja = O("stacja1").transform.position;
        var odleglosc = Vector3.Distance(wrog.transform.position, stacja);
        Host.Run(0.5f);
        // In 0.5 s the rival is expected to close on its station by more than 5 units.
        Assert.True(Vector3.Distance(wrog.transform.position, stacja) < odleglosc - 5);
        Touch("wrog1", "przeszkoda");
        // An obstacle takes 5 of the rival's 60 lives.
        Assert.Equal(55, Zycie("wrog1"));
        Host.Run(0.2f);
        Assert.True(wrog.GetComponent<ParticleSystem>().particleCount > 0);
        // The remaining 55 lives bring it to 0, which destroys it and spawns an explosion.
        wrog.GetComponent<wrogSkrypt>().OdejmijZycie(55);
        Assert.True(wrog == null);
        Assert.Contains(Host.Objects, o => o.name == "wybuchStat(Clone)");
    }

    [Fact]
    public void RivalFire_HitsTheShipHalfASecondLaterAndAgainWhileItStays()
    {
        NaStarcie();
        Touch("czujnikWrog1", "statek");
        Host.Run(0.45f);
        // The first shot lands between 0.45 s and 0.6 s after contact, and the second by 1.25 s
        // while the ship stays in the sensor.
        Assert.Equal(100, Zapis.resources);
        Host.Run(0.15f);
        Assert.Equal(99, Zapis.resources);
        Host.Run(0.65f);
        Assert.Equal(98, Zapis.resources);
    }

    [Fact]
    public void Collisions_AnObstacleCostsFiveAndSmokesRivalsAndKitesCostNothing()
    {
        Leci();
        Touch("statek", "przeszkoda");
        // An obstacle costs 5 of the 100 resources and spawns two explosions, both gone within 2.5
        // s.
        Assert.Equal(95, Zapis.resources, 0.01);
        Assert.Equal(2, Host.Objects.Count(o => o.name == "wybuchStat(Clone)"));
        Host.Run(2.5f);
        Assert.DoesNotContain(Host.Objects, o => o.name == "wybuchStat(Clone)");
        Assert.True(Tap("kite"));
        Touch("statek", "wrog1");
        Touch("statek", "kiteL");
        // With kites open, touching a rival or a kite costs nothing, so resources stay at 95.
        Assert.Equal(95, Zapis.resources, 0.01);
        Zapis.resources = 80;
        Host.Run(0.2f);
        // At 80 resources the ship is expected to start smoking.
        Assert.True(S<ParticleSystem>("statek").particleCount > 0);
    }

    [Fact]
    public void Pause_HoldsTimeFlightAndCountdownUntilResumed()
    {
        NaStarcie();
        Assert.True(Tap("launch"));
        Host.Run(1);
        Assert.True(Tap("pause"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(O("pauzaPanel").activeSelf);
        Host.Run(10);
        // Ten paused seconds leave the countdown on "4", where it stood after one running second.
        Assert.Equal("4", S<TextMesh>("start1Txt").text);
        Assert.True(Tap("resume"));
        Host.Run(4);
        Assert.Equal("GO", S<TextMesh>("start1Txt").text);
        // After resuming, 4 s more give five running seconds and GO, but the ship still waits
        // until the sixth.
        Assert.Equal(0, O("statek").transform.position.z);
        Host.Run(1);
        Assert.True(O("statek").transform.position.z > 0);
    }

    [Fact]
    public void Again_ResetsTheRaceAndReloadsGlownaKeepingTheSave()
    {
        Leci();
        Stacje(1, 9);
        var zapis = Zapis;
        var statek = O("statek");
        (Zapis.stacjaWrog1, Zapis.stacjaWrog2, Zapis.miejsce) = (5, 6, 3);
        Assert.True(Tap("again"));
        // The same ZapisGry instance must survive the reload, while the ship is destroyed.
        Assert.Same(zapis, Zapis);
        Assert.True(statek == null);
        Assert.Equal((50f, false, 1, 1, 1, 1), (Zapis.resources, Zapis.koniec, Zapis.stacjaGracz, Zapis.stacjaWrog1, Zapis.stacjaWrog2, Zapis.miejsce));
        Assert.Equal(100, Zapis.energy, 0.01);
        Assert.True(O("menuPanel").activeSelf);
        Host.Frame();
        // The points are expected to read 0 only after the reloaded scene's first frame.
        Assert.Equal(0, Zapis.punkty);
    }

    [Fact]
    public void Leaderboards_ReportTheRecordAndShowItsBoard()
    {
        Glowna();
        Zapis.rekord2 = 123;
        // Tap's result is not asserted here; only the reported record is checked.
        Assert.Contains("leaderboard LEADERBOARD_ID_2: 123", Wyjscie(() => Tap("leaders2")));
        Assert.True(Tap("level1"));
        Assert.True(Tap("start"));
        Stacje(1, 9);
        Assert.Contains($"leaderboard LEADERBOARD_ID_1: {Zapis.rekord1}", Wyjscie(() => Tap("leaders")));
    }

    [Fact]
    public void MoreGames_OpensTheStore()
    {
        Glowna();
        Assert.Contains("store/apps/dev?id=DEVELOPER_ID", Wyjscie(() => Tap("moregames")));
    }

    [Fact]
    public void Astronaut_FliesByTiltShowsResourcesAndDiesOnAMine()
    {
        Glowna();
        var kosmonauta = O("kosmonauta");
        var z = kosmonauta.transform.position.z;
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Assert.True(Tap("astronaut"));
        // One press moves the astronaut 0.05 forward and, with a 0.5 tilt, turns it 1.5 degrees.
        Assert.Equal(0.05f, kosmonauta.transform.position.z - z, 0.0001);
        Assert.Equal(1.5f, kosmonauta.transform.rotation.eulerAngles.y, 0.001);
        Assert.Equal(Zapis.resources * 6, S<RectTransform>("kosmonautaPas").sizeDelta.y);
        Touch("kosmonauta", "mina");
        Assert.True(kosmonauta == null);
        Assert.True(Zapis.koniec);
    }

    [Fact]
    public void Spider_ChasesItsShownTargetOverTheAsteroid()
    {
        Glowna();
        Transform pajak = O("pajak").transform, cel = O("kosmonauta").transform, asteroida = O("asteroida").transform;
        var odleglosc = Vector3.Distance(pajak.position, cel.position);
        Host.Run(1);
        Assert.True(Vector3.Distance(pajak.position, cel.position) < odleglosc);
        // The spider is expected to stay 10.6 units from the asteroid's centre while it moves.
        Assert.Equal(10.6f, Vector3.Distance(pajak.position, asteroida.position), 0.001);
        cel.gameObject.SetActive(false);
        var gdzie = pajak.position;
        Host.Run(1);
        // With its target hidden, the spider does not move at all.
        Assert.Equal(gdzie, pajak.position);
    }

    [Fact]
    public void Decor_TheBaseAndTheMenuCameraTurn()
    {
        Glowna();
        Transform baza = O("baza").transform, kamera = O("kamMenu").transform;
        Host.Run(1);
        // The base turns 5 degrees and the menu camera 2 degrees per second.
        Assert.Equal(5, baza.rotation.eulerAngles.y, 0.01);
        Assert.Equal(2, kamera.rotation.eulerAngles.y, 0.01);
        Host.SetField(S<bazaSkrypt>("baza"), "kierunek", false);
        Host.Run(2);
        // Reversed, the base turns back 10 degrees in 2 s, from 5 to −5, which reads as 355.
        Assert.Equal(355, baza.rotation.eulerAngles.y, 0.01);
    }
}
