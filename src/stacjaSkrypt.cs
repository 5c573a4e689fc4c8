/*
 * Tracks ordered progress of the player ship and two enemy ships through numbered stations. Each
 * station is a trigger whose GameObject tag holds its number as a string. When a ship enters, the
 * station compares that tag with the ship's current-station counter in ZapisGry.zapisGry and, on a
 * match, moves the counter to the next number, so stations count only when taken in order from 1.
 * The last station depends on poziom: 9 for level 1, 28 for level 2, 48 for level 3 and 69 for any
 * other value. At that station the player sets koniec, while an enemy is marked finished in a
 * static flag shared by all stations, has its counter reset to 1 and raises miejsce if koniec is
 * still false. A per-station flag cleared by a one-second coroutine limits how often one station
 * handles the player, and WlaczStacje shows or hides the station's objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// One instance sits on each station object, and every instance writes the same counters in
/// ZapisGry.zapisGry, so progress is kept globally rather than per station. Unity calls
/// OnTriggerEnter here only when one of the two colliders is a trigger and at least one side
/// carries a Rigidbody.
/// </summary>
public class stacjaSkrypt : MonoBehaviour
{
 

    /// <summary>
    /// Objects switched on or off together by WlaczStacje; they are assigned in the Inspector, and
    /// their order does not matter because every element receives the same state.
    /// </summary>
    [SerializeField]
    private GameObject[] hala;

    /// <summary>
    /// Static, so a single value is shared by every station instance: the station that ends enemy
    /// 1's run sets it, and the station tagged "1" reads it. It blocks only the step from station 1
    /// to 2, which is the only step left once enemy 1's counter is back at 1, so enemy 1 stops
    /// advancing.
    /// </summary>
    private static bool skonczony1 = false;
    /// <summary>
    /// Same role as skonczony1 but for enemy 2 and stacjaWrog2, so each enemy's finish is recorded
    /// independently of the other.
    /// </summary>
    private static bool skonczony2 = false;
    /// <summary>
    /// Per-instance guard for the player ship. It is true from a handled contact until
    /// PrzelaczanieStatku clears it one second later. Each station has its own copy, so it never
    /// delays a contact with a different station.
    /// </summary>
    private bool przelaczaStatek = false;

    /// <summary>
    /// Every station's Awake clears both shared flags, so whichever station wakes first, a newly
    /// loaded scene starts with both enemies unfinished. Being static, the flags would otherwise
    /// keep the values left by an earlier scene.
    /// </summary>
    private void Awake()
    {
        skonczony1 = false;
        skonczony2 = false;
    }


    /// <summary>
    /// Sets every object in hala active when wlaczona is true and inactive when false. An empty
    /// array leaves nothing changed, and calling it twice with the same value has the same result
    /// as calling it once.
    /// </summary>
    public void WlaczStacje(bool wlaczona)
    {
        if (wlaczona)
        {
            foreach (GameObject go in hala)
            {
                go.SetActive(true);
            }
        }
        else
        {
            // Mirror of the loop above with false. SetActive(false) on an object that is already
            // inactive leaves it inactive, so repeated calls are harmless.
            foreach (GameObject go in hala)
            {
                go.SetActive(false);
            }
        }
    }

   
    /// <summary>
    /// Runs three independent checks on the entering collider's tag: "statek" for the player, then
    /// "statekWrog1" and "statekWrog2" for the enemies. In each check, only the branch whose
    /// counter value equals this station's number can fire, so a station taken out of order is
    /// ignored and the counter stays as it was. For example, with stacjaGracz at 5, entering the
    /// station tagged "5" sets it to 6, while entering "7" changes nothing. Counters outside 1 to
    /// 69, and station tags that are not such numbers, match no branch.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        //ustaw tag równy numerowi stacji tak aby były kolejno od 1

         if (other.gameObject.tag == "statek" && !przelaczaStatek)
        {
            // Set before any counter changes, so further player contacts at this station skip the
            // whole player block for the next second. This happens even when this contact matched
            // no branch, because the coroutine below is started either way.
            przelaczaStatek = true;
            // First step of the player chain: counter 1 at the station tagged "1". Every following
            // else-if repeats the pattern of counter N at tag "N" moving to N+1. Because
            // stacjaGracz holds one value, at most one branch fires per contact.
            if (ZapisGry.zapisGry.stacjaGracz == 1 && this.gameObject.tag == "1")
            {
                // The counter now points at the next station to visit. Touching station "1" again
                // no longer matches, because the test needs the counter to equal 1.
                ZapisGry.zapisGry.stacjaGracz = 2;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 2 && this.gameObject.tag == "2")
            {
                ZapisGry.zapisGry.stacjaGracz = 3;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 3 && this.gameObject.tag == "3")
            {
                ZapisGry.zapisGry.stacjaGracz = 4;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 4 && this.gameObject.tag == "4")
            {
                ZapisGry.zapisGry.stacjaGracz = 5;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 5 && this.gameObject.tag == "5")
            {
                ZapisGry.zapisGry.stacjaGracz = 6;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 6 && this.gameObject.tag == "6")
            {
                ZapisGry.zapisGry.stacjaGracz = 7;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 7 && this.gameObject.tag == "7")
            {
                ZapisGry.zapisGry.stacjaGracz = 8;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 8 && this.gameObject.tag == "8")
            {
                ZapisGry.zapisGry.stacjaGracz = 9;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 9 && this.gameObject.tag == "9")
            {
                // Station 9 ends level 1. With poziom 1 the player finishes here instead of moving
                // on; with any other poziom the counter continues to 10.
                if (ZapisGry.zapisGry.poziom == 1)
                {
                    // stacjaGracz stays at 9, so entering this station again only sets koniec to
                    // true again. The enemy branches read koniec at the moment each enemy finishes
                    // to decide whether miejsce grows.
                    ZapisGry.zapisGry.koniec = true;
                }
                else
                {
                    // For example, with poziom 2 the player passes station 9, the counter moves to
                    // 10, and the chain continues to the level-2 end at station 28.
                    ZapisGry.zapisGry.stacjaGracz = 10;
                }
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 10 && this.gameObject.tag == "10")
            {
                ZapisGry.zapisGry.stacjaGracz = 11;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 11 && this.gameObject.tag == "11")
            {
                ZapisGry.zapisGry.stacjaGracz = 12;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 12 && this.gameObject.tag == "12")
            {
                ZapisGry.zapisGry.stacjaGracz = 13;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 13 && this.gameObject.tag == "13")
            {
                ZapisGry.zapisGry.stacjaGracz = 14;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 14 && this.gameObject.tag == "14")
            {
                ZapisGry.zapisGry.stacjaGracz = 15;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 15 && this.gameObject.tag == "15")
            {
                ZapisGry.zapisGry.stacjaGracz = 16;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 16 && this.gameObject.tag == "16")
            {
                ZapisGry.zapisGry.stacjaGracz = 17;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 17 && this.gameObject.tag == "17")
            {
                ZapisGry.zapisGry.stacjaGracz = 18;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 18 && this.gameObject.tag == "18")
            {
                ZapisGry.zapisGry.stacjaGracz = 19;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 19 && this.gameObject.tag == "19")
            {
                ZapisGry.zapisGry.stacjaGracz = 20;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 20 && this.gameObject.tag == "20")
            {
                ZapisGry.zapisGry.stacjaGracz = 21;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 21 && this.gameObject.tag == "21")
            {
                ZapisGry.zapisGry.stacjaGracz = 22;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 22 && this.gameObject.tag == "22")
            {
                ZapisGry.zapisGry.stacjaGracz = 23;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 23 && this.gameObject.tag == "23")
            {
                ZapisGry.zapisGry.stacjaGracz = 24;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 24 && this.gameObject.tag == "24")
            {
                ZapisGry.zapisGry.stacjaGracz = 25;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 25 && this.gameObject.tag == "25")
            {
                ZapisGry.zapisGry.stacjaGracz = 26;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 26 && this.gameObject.tag == "26")
            {
                ZapisGry.zapisGry.stacjaGracz = 27;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 27 && this.gameObject.tag == "27")
            {
                ZapisGry.zapisGry.stacjaGracz = 28;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 28 && this.gameObject.tag == "28")
            {
                // Station 28 ends level 2. Level 1 never reaches this point because its counter
                // stops at 9, and any poziom other than 2 moves on to 29.
                if (ZapisGry.zapisGry.poziom == 2)
                {
                    // As at station 9, the counter is not advanced, so it remains 28 after the
                    // finish and no later station can match for the player.
                    ZapisGry.zapisGry.koniec = true;

                }
                else
                {
                    // With poziom 3 or higher, the run continues past 28. For example, with poziom
                    // 3 the counter goes 28 to 29 and on to the level-3 end at station 48.
                    ZapisGry.zapisGry.stacjaGracz = 29;
                }
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 29 && this.gameObject.tag == "29")
            {
                ZapisGry.zapisGry.stacjaGracz = 30;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 30 && this.gameObject.tag == "30")
            {
                ZapisGry.zapisGry.stacjaGracz = 31;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 31 && this.gameObject.tag == "31")
            {
                ZapisGry.zapisGry.stacjaGracz = 32;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 32 && this.gameObject.tag == "32")
            {
                ZapisGry.zapisGry.stacjaGracz = 33;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 33 && this.gameObject.tag == "33")
            {
                ZapisGry.zapisGry.stacjaGracz = 34;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 34 && this.gameObject.tag == "34")
            {
                ZapisGry.zapisGry.stacjaGracz = 35;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 35 && this.gameObject.tag == "35")
            {
                ZapisGry.zapisGry.stacjaGracz = 36;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 36 && this.gameObject.tag == "36")
            {
                ZapisGry.zapisGry.stacjaGracz = 37;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 37 && this.gameObject.tag == "37")
            {
                ZapisGry.zapisGry.stacjaGracz = 38;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 38 && this.gameObject.tag == "38")
            {
                ZapisGry.zapisGry.stacjaGracz = 39;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 39 && this.gameObject.tag == "39")
             {
                ZapisGry.zapisGry.stacjaGracz = 40;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 40 && this.gameObject.tag == "40")
            {
                ZapisGry.zapisGry.stacjaGracz = 41;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 41 && this.gameObject.tag == "41")
            {
                ZapisGry.zapisGry.stacjaGracz = 42;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 42 && this.gameObject.tag == "42")
            {
                ZapisGry.zapisGry.stacjaGracz = 43;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 43 && this.gameObject.tag == "43")
            {
                ZapisGry.zapisGry.stacjaGracz = 44;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 44 && this.gameObject.tag == "44")
            {
                ZapisGry.zapisGry.stacjaGracz = 45;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 45 && this.gameObject.tag == "45")
            {
                ZapisGry.zapisGry.stacjaGracz = 46;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 46 && this.gameObject.tag == "46")
            {
                ZapisGry.zapisGry.stacjaGracz = 47;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 47 && this.gameObject.tag == "47")
            {
                ZapisGry.zapisGry.stacjaGracz = 48;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 48 && this.gameObject.tag == "48")
            {
                // Station 48 ends level 3. Every poziom other than 1, 2 or 3 that arrives here
                // moves on to 49 and runs to the last station, 69.
                if (ZapisGry.zapisGry.poziom == 3)
                {
                    // koniec is set while stacjaGracz stays at 48, which matches the handling at
                    // the earlier level ends.
                    ZapisGry.zapisGry.koniec = true;

                }
                else
                {
                    // For example, any poziom above 3 keeps going from 48 to 49, so those levels
                    // use all 69 stations.
                    ZapisGry.zapisGry.stacjaGracz = 49;
                }
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 49 && this.gameObject.tag == "49")
            {
                ZapisGry.zapisGry.stacjaGracz = 50;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 50 && this.gameObject.tag == "50")
            {
                ZapisGry.zapisGry.stacjaGracz = 51;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 51 && this.gameObject.tag == "51")
            {
                ZapisGry.zapisGry.stacjaGracz = 52;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 52 && this.gameObject.tag == "52")
            {
                ZapisGry.zapisGry.stacjaGracz = 53;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 53 && this.gameObject.tag == "53")
            {
                ZapisGry.zapisGry.stacjaGracz = 54;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 54 && this.gameObject.tag == "54")
            {
                ZapisGry.zapisGry.stacjaGracz = 55;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 55 && this.gameObject.tag == "55")
            {
                ZapisGry.zapisGry.stacjaGracz = 56;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 56 && this.gameObject.tag == "56")
            {
                ZapisGry.zapisGry.stacjaGracz = 57;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 57 && this.gameObject.tag == "57")
            {
                ZapisGry.zapisGry.stacjaGracz = 58;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 58 && this.gameObject.tag == "58")
            {
                ZapisGry.zapisGry.stacjaGracz = 59;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 59 && this.gameObject.tag == "59")
            {
                ZapisGry.zapisGry.stacjaGracz = 60;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 60 && this.gameObject.tag == "60")
            {
                ZapisGry.zapisGry.stacjaGracz = 61;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 61 && this.gameObject.tag == "61")
            {
                ZapisGry.zapisGry.stacjaGracz = 62;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 62 && this.gameObject.tag == "62")
            {
                ZapisGry.zapisGry.stacjaGracz = 63;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 63 && this.gameObject.tag == "63")
            {
                ZapisGry.zapisGry.stacjaGracz = 64;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 64 && this.gameObject.tag == "64")
            {
                ZapisGry.zapisGry.stacjaGracz = 65;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 65 && this.gameObject.tag == "65")
            {
                ZapisGry.zapisGry.stacjaGracz = 66;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 66 && this.gameObject.tag == "66")
            {
                ZapisGry.zapisGry.stacjaGracz = 67;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 67 && this.gameObject.tag == "67")
            {
                ZapisGry.zapisGry.stacjaGracz = 68;
            }
            else if (ZapisGry.zapisGry.stacjaGracz == 68 && this.gameObject.tag == "68")
            {
                // Last ordinary step of the player chain. After this the counter reads 69, which
                // only the final station can match.
                ZapisGry.zapisGry.stacjaGracz = 69;
            }
			//koniec poziomu
			 else if (ZapisGry.zapisGry.stacjaGracz == 69 && this.gameObject.tag == "69")
            {
                // Station 69 ends every level that did not stop at 9, 28 or 48, so koniec is set
                // here without checking poziom.
                ZapisGry.zapisGry.koniec = true;
            }

            // Started on every player contact that passed the guard, whether or not a counter
            // moved. The coroutine is named as a string, so a rename of PrzelaczanieStatku would
            // not be caught at compile time. The guard stays true until the coroutine ends, so at
            // most one such coroutine runs per station at a time.
            StartCoroutine("PrzelaczanieStatku");


        }

       

        //prosta wersja ze trzeba wykonywać kolejno stacje.
        if (other.gameObject.tag == "statekWrog1")
        {

            // Enemy contacts have no time guard. A repeated contact at the same station still does
            // nothing, because after the step the counter no longer equals this station's number.
            // The extra !skonczony1 test applies only to this first step; once the enemy has
            // finished and its counter is reset to 1, this step is refused and the enemy stays at
            // station 1.
            if (ZapisGry.zapisGry.stacjaWrog1 == 1 && this.gameObject.tag == "1" && !skonczony1)
            {
                // Enemy 1 now needs the station tagged "2". The following branches walk 2 to 69
                // exactly as the player chain does, using stacjaWrog1.
                ZapisGry.zapisGry.stacjaWrog1 = 2;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 2 && this.gameObject.tag == "2")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 3;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 3 && this.gameObject.tag == "3")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 4;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 4 && this.gameObject.tag == "4")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 5;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 5 && this.gameObject.tag == "5")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 6;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 6 && this.gameObject.tag == "6")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 7;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 7 && this.gameObject.tag == "7")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 8;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 8 && this.gameObject.tag == "8")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 9;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 9 && this.gameObject.tag == "9")
            {
                // Same level-end points as for the player, but an enemy never sets koniec. Instead
                // it is marked finished and its counter goes back to 1.
                if (ZapisGry.zapisGry.poziom == 1)
                {
                    // The shared flag is set first, so the station tagged "1" will ignore this
                    // enemy from now on, even though the next line sets its counter back to 1.
                    skonczony1 = true;
                    ZapisGry.zapisGry.stacjaWrog1 = 1;
                    if (!ZapisGry.zapisGry.koniec)
                    {
                        // miejsce rises once for each enemy that finishes while koniec is still
                        // false. For example, if enemy 2 finishes and then enemy 1 finishes, both
                        // before the player, miejsce grows by 2. An enemy finishing after the
                        // player has set koniec adds nothing.
                        ZapisGry.zapisGry.miejsce += 1;

                    }

                }
                else
                {
                    // Any poziom other than 1 carries enemy 1 on to station 10, following the same
                    // path the player takes.
                    ZapisGry.zapisGry.stacjaWrog1 = 10;
                }
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 10 && this.gameObject.tag == "10")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 11;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 11 && this.gameObject.tag == "11")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 12;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 12 && this.gameObject.tag == "12")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 13;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 13 && this.gameObject.tag == "13")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 14;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 14 && this.gameObject.tag == "14")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 15;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 15 && this.gameObject.tag == "15")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 16;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 16 && this.gameObject.tag == "16")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 17;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 17 && this.gameObject.tag == "17")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 18;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 18 && this.gameObject.tag == "18")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 19;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 19 && this.gameObject.tag == "19")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 20;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 20 && this.gameObject.tag == "20")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 21;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 21 && this.gameObject.tag == "21")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 22;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 22 && this.gameObject.tag == "22")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 23;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 23 && this.gameObject.tag == "23")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 24;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 24 && this.gameObject.tag == "24")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 25;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 25 && this.gameObject.tag == "25")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 26;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 26 && this.gameObject.tag == "26")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 27;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 27 && this.gameObject.tag == "27")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 28;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 28 && this.gameObject.tag == "28")
            {
                // Level-2 end for enemy 1, handled the same way as at station 9: flag set, counter
                // reset to 1, and miejsce raised only if koniec is still false.
                if (ZapisGry.zapisGry.poziom == 2)
                {
                    skonczony1 = true;
                    ZapisGry.zapisGry.stacjaWrog1 = 1;
                    if (!ZapisGry.zapisGry.koniec)
                    {
                        ZapisGry.zapisGry.miejsce += 1;

                    }

                }
                else
                {
                    // With poziom 3 or higher, enemy 1 continues from 28 to 29.
                    ZapisGry.zapisGry.stacjaWrog1 = 29;
                }
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 29 && this.gameObject.tag == "29")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 30;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 30 && this.gameObject.tag == "30")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 31;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 31 && this.gameObject.tag == "31")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 32;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 32 && this.gameObject.tag == "32")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 33;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 33 && this.gameObject.tag == "33")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 34;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 34 && this.gameObject.tag == "34")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 35;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 35 && this.gameObject.tag == "35")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 36;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 36 && this.gameObject.tag == "36")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 37;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 37 && this.gameObject.tag == "37")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 38;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 38 && this.gameObject.tag == "38")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 39;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 39 && this.gameObject.tag == "39")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 40;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 40 && this.gameObject.tag == "40")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 41;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 41 && this.gameObject.tag == "41")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 42;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 42 && this.gameObject.tag == "42")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 43;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 43 && this.gameObject.tag == "43")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 44;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 44 && this.gameObject.tag == "44")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 45;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 45 && this.gameObject.tag == "45")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 46;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 46 && this.gameObject.tag == "46")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 47;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 47 && this.gameObject.tag == "47")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 48;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 48 && this.gameObject.tag == "48")
            {
                // Level-3 end for enemy 1, with the same three steps as the earlier level ends.
                if (ZapisGry.zapisGry.poziom == 3)
                {
                    skonczony1 = true;
                    ZapisGry.zapisGry.stacjaWrog1 = 1;
                    if (!ZapisGry.zapisGry.koniec)
                    {
                        ZapisGry.zapisGry.miejsce += 1;

                    }

                }
                else
                {
                    // Any poziom other than 3 that reaches station 48 sends enemy 1 on to 49 and
                    // finally to station 69.
                    ZapisGry.zapisGry.stacjaWrog1 = 49;
                }
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 49 && this.gameObject.tag == "49")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 50;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 50 && this.gameObject.tag == "50")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 51;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 51 && this.gameObject.tag == "51")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 52;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 52 && this.gameObject.tag == "52")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 53;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 53 && this.gameObject.tag == "53")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 54;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 54 && this.gameObject.tag == "54")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 55;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 55 && this.gameObject.tag == "55")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 56;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 56 && this.gameObject.tag == "56")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 57;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 57 && this.gameObject.tag == "57")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 58;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 58 && this.gameObject.tag == "58")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 59;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 59 && this.gameObject.tag == "59")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 60;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 60 && this.gameObject.tag == "60")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 61;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 61 && this.gameObject.tag == "61")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 62;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 62 && this.gameObject.tag == "62")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 63;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 63 && this.gameObject.tag == "63")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 64;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 64 && this.gameObject.tag == "64")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 65;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 65 && this.gameObject.tag == "65")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 66;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 66 && this.gameObject.tag == "66")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 67;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 67 && this.gameObject.tag == "67")
            {
                ZapisGry.zapisGry.stacjaWrog1 = 68;
            }
            else if (ZapisGry.zapisGry.stacjaWrog1 == 68 && this.gameObject.tag == "68")
            {
                // After this step, stacjaWrog1 reads 69 and only the final station can match it.
                ZapisGry.zapisGry.stacjaWrog1 = 69;
            }
            // ten tag powinien byc taki samy jak w ostatniej stacji
            else if (ZapisGry.zapisGry.stacjaWrog1 == 69 && this.gameObject.tag == "69")
            {
                // Final station for levels that run the full 69 stations. The finish repeats the
                // level-end steps without a poziom check, and the flag keeps the reset counter
                // from starting a second lap.
                skonczony1 = true;
                ZapisGry.zapisGry.stacjaWrog1 = 1;
                if (!ZapisGry.zapisGry.koniec)
                {
                    ZapisGry.zapisGry.miejsce += 1;

                }

            }
            
        }
       // Enemy 2 uses the same table with its own counter stacjaWrog2 and flag skonczony2, so the
       // two enemies advance independently. This is a separate if rather than an else-if; because
       // the three ship tags differ, one collider still triggers at most one of the three blocks.
       if (other.gameObject.tag == "statekWrog2")
        {
            // As for enemy 1, skonczony2 is checked only on this first step, which is the only
            // step a finished enemy 2 could match after its counter is reset to 1.
            if (ZapisGry.zapisGry.stacjaWrog2 == 1 && this.gameObject.tag == "1" && !skonczony2)
            {
                ZapisGry.zapisGry.stacjaWrog2 = 2; 
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 2 && this.gameObject.tag == "2")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 3;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 3 && this.gameObject.tag == "3")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 4;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 4 && this.gameObject.tag == "4")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 5;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 5 && this.gameObject.tag == "5")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 6;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 6 && this.gameObject.tag == "6")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 7;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 7 && this.gameObject.tag == "7")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 8;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 8 && this.gameObject.tag == "8")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 9;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 9 && this.gameObject.tag == "9")
            {
                // Station 9 ends level 1 for enemy 2. It reaches this point only after visiting
                // stations 1 to 8 in order through stacjaWrog2.
                if (ZapisGry.zapisGry.poziom == 1)
                {
                    // This sets the shared flag for enemy 2 only; enemy 1's progress and
                    // skonczony1 are unaffected.
                    skonczony2 = true;
                    ZapisGry.zapisGry.stacjaWrog2 = 1;
                    if (!ZapisGry.zapisGry.koniec)
                    {
                        // Raises the same miejsce value as enemy 1, so an enemy that finishes
                        // ahead of the player adds one, whichever enemy it is.
                        ZapisGry.zapisGry.miejsce += 1;

                    }

                }
                else
                {
                    // Any poziom other than 1 moves enemy 2 on to station 10.
                    ZapisGry.zapisGry.stacjaWrog2 = 10;
                }
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 10 && this.gameObject.tag == "10")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 11;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 11 && this.gameObject.tag == "11")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 12;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 12 && this.gameObject.tag == "12")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 13;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 13 && this.gameObject.tag == "13")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 14;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 14 && this.gameObject.tag == "14")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 15;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 15 && this.gameObject.tag == "15")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 16;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 16 && this.gameObject.tag == "16")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 17;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 17 && this.gameObject.tag == "17")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 18;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 18 && this.gameObject.tag == "18")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 19;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 19 && this.gameObject.tag == "19")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 20;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 20 && this.gameObject.tag == "20")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 21;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 21 && this.gameObject.tag == "21")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 22;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 22 && this.gameObject.tag == "22")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 23;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 23 && this.gameObject.tag == "23")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 24;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 24 && this.gameObject.tag == "24")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 25;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 25 && this.gameObject.tag == "25")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 26;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 26 && this.gameObject.tag == "26")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 27;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 27 && this.gameObject.tag == "27")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 28;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 28 && this.gameObject.tag == "28")
            {
                // Level-2 end for enemy 2, mirroring station 28 in the enemy 1 chain.
                if (ZapisGry.zapisGry.poziom == 2)
                {
                    skonczony2 = true;
                    ZapisGry.zapisGry.stacjaWrog2 = 1;
                    if (!ZapisGry.zapisGry.koniec)
                    {
                        ZapisGry.zapisGry.miejsce += 1;

                    }

                }
                else
                {
                    // With poziom 3 or higher, enemy 2 continues from 28 to 29.
                    ZapisGry.zapisGry.stacjaWrog2 = 29;
                }
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 29 && this.gameObject.tag == "29")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 30;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 30 && this.gameObject.tag == "30")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 31;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 31 && this.gameObject.tag == "31")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 32;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 32 && this.gameObject.tag == "32")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 33;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 33 && this.gameObject.tag == "33")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 34;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 34 && this.gameObject.tag == "34")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 35;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 35 && this.gameObject.tag == "35")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 36;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 36 && this.gameObject.tag == "36")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 37;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 37 && this.gameObject.tag == "37")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 38;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 38 && this.gameObject.tag == "38")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 39;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 39 && this.gameObject.tag == "39")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 40;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 40 && this.gameObject.tag == "40")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 41;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 41 && this.gameObject.tag == "41")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 42;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 42 && this.gameObject.tag == "42")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 43;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 43 && this.gameObject.tag == "43")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 44;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 44 && this.gameObject.tag == "44")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 45;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 45 && this.gameObject.tag == "45")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 46;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 46 && this.gameObject.tag == "46")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 47;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 47 && this.gameObject.tag == "47")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 48;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 48 && this.gameObject.tag == "48")
            {
                // Level-3 end for enemy 2, mirroring station 48 in the enemy 1 chain.
                if (ZapisGry.zapisGry.poziom == 3)
                {
                    skonczony2 = true;
                    ZapisGry.zapisGry.stacjaWrog2 = 1;
                    if (!ZapisGry.zapisGry.koniec)
                    {
                        ZapisGry.zapisGry.miejsce += 1;

                    }

                }
                else
                {
                    // Any poziom other than 3 that reaches station 48 carries enemy 2 on to 49 and
                    // to the final station, 69.
                    ZapisGry.zapisGry.stacjaWrog2 = 49;
                }
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 49 && this.gameObject.tag == "49")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 50;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 50 && this.gameObject.tag == "50")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 51;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 51 && this.gameObject.tag == "51")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 52;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 52 && this.gameObject.tag == "52")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 53;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 53 && this.gameObject.tag == "53")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 54;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 54 && this.gameObject.tag == "54")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 55;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 55 && this.gameObject.tag == "55")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 56;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 56 && this.gameObject.tag == "56")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 57;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 57 && this.gameObject.tag == "57")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 58;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 58 && this.gameObject.tag == "58")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 59;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 59 && this.gameObject.tag == "59")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 60;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 60 && this.gameObject.tag == "60")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 61;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 61 && this.gameObject.tag == "61")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 62;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 62 && this.gameObject.tag == "62")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 63;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 63 && this.gameObject.tag == "63")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 64;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 64 && this.gameObject.tag == "64")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 65;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 65 && this.gameObject.tag == "65")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 66;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 66 && this.gameObject.tag == "66")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 67;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 67 && this.gameObject.tag == "67")
            {
                ZapisGry.zapisGry.stacjaWrog2 = 68;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 68 && this.gameObject.tag == "68")
            {
                // After this step, stacjaWrog2 reads 69 and only the final station can match it.
                ZapisGry.zapisGry.stacjaWrog2 = 69;
            }
            else if (ZapisGry.zapisGry.stacjaWrog2 == 69 && this.gameObject.tag == "69")
            {
                // Final station for enemy 2 on the longest levels. It ends the run with the same
                // steps as the earlier level ends, without a poziom check.
                skonczony2 = true;
                ZapisGry.zapisGry.stacjaWrog2 = 1;
                if (!ZapisGry.zapisGry.koniec)
                {
                    // If the player already set koniec, miejsce is left unchanged; otherwise enemy
                    // 2 adds one.
                    ZapisGry.zapisGry.miejsce += 1;

                }

            }
            
        }
    }

    /// <summary>
    /// Waits one second and then clears przelaczaStatek so this station can handle the player ship
    /// again. WaitForSeconds uses scaled time, so while Time.timeScale is 0 the wait does not
    /// finish and the guard stays set.
    /// </summary>
    IEnumerator PrzelaczanieStatku()
    {
        yield return new WaitForSeconds(1f);
        // After this line, the next player contact at this station runs the whole player block
        // again, including starting a fresh coroutine.
        przelaczaStatek = false;
    }
}
