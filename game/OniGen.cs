/*
 * Spawns the enemy wave for a battle. Start reads the saved Level and turns it into a tier for
 * each of ten spawn slots, and writes a level for each Oni unit type back to PlayerPrefs.
 * FixedUpdate launches the Run coroutine once the intro and tutorial flags are both off. Run
 * cycles through the ten slots in order, copying the OniG prefab at a fixed point and passing each
 * copy its slot's tier through Oni.Num, with a wait of Spacing seconds between spawns. After each
 * wait, Reduce shortens Spacing toward 2 seconds, so spawns speed up as the battle goes on, and
 * spawning is skipped once the static pink health from CastleGen is no longer positive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class OniGen : MonoBehaviour
{
    /// <summary>
    /// Prefab copied for every spawn; Run fetches its Oni component and sets Num on it, so the
    /// prefab must carry that component or the assignment throws.
    /// </summary>
    public GameObject OniG;
    /// <summary>
    /// When true, Run's while condition fails at its next check; set before the coroutine begins,
    /// nothing is spawned at all.
    /// </summary>
    public bool debu;
    /// <summary>
    /// Slot1 to Slot10 hold the tier given to the first through tenth spawn of each Run cycle; they
    /// only ever hold whole numbers from 1 to 8, cast to int for Oni.Num.
    /// </summary>
    float Slot1;
    float Slot2;
    float Slot3;
    float Slot4;
    float Slot5;
    float Slot6;
    float Slot7;
    float Slot8;
    float Slot9;
    float Slot10;
    /// <summary>
    /// Seconds waited before each spawn; set to 7 in Start and only ever lowered, by Reduce.
    /// </summary>
    float Spacing;
    /// <summary>
    /// Keeps FixedUpdate from starting Run more than once; only Start clears it.
    /// </summary>
    bool Ran;
    CastleGen Castles;
    /// <summary>
    /// Saved progress read from the PlayerPrefs key Level; every threshold in Start compares
    /// against it.
    /// </summary>
    int Level;
    /// <summary>
    /// Maps Level to slot tiers and unit levels through cumulative if blocks in ascending order:
    /// every block whose threshold Level exceeds runs, and later blocks overwrite what earlier ones
    /// set, so the final values come from the highest thresholds passed. Reordering the blocks
    /// would let a lower tier overwrite a higher one.
    /// </summary>
    public virtual void Start()
    {
        Ran = false;
        // GetInt returns 0 when the key is missing, so a fresh save passes no threshold and leaves
        // every slot at 1 with OniUnit1Level at 1.
        Level = PlayerPrefs.GetInt("Level");
        // Only this unit key is written unconditionally; each other OniUnitNLevel key is written
        // only once its first threshold is passed, so below that it keeps whatever PlayerPrefs
        // already holds.
        PlayerPrefs.SetInt("OniUnit1Level", 1);
        // All ten slots start at tier 1; each is raised once in every block of 20 levels by the
        // code below.
        Slot1 = 1;
        Slot2 = 1;
        Slot3 = 1;
        Slot4 = 1;
        Slot5 = 1;
        Slot6 = 1;
        Slot7 = 1;
        Slot8 = 1;
        Slot9 = 1;
        Slot10 = 1;
        // Starting gap between spawns; Reduce takes 0.1 off it after each wait.
        Spacing = 7;
        // Levels 2 to 20: OniUnit1Level equals Level (Level 5 gives 5) up to 19, OniUnit2Level
        // climbs from 1 to 10 every other level, and the slots step from tier 1 to 2 in the order
        // 2, 4, 6, 8, 10, 9, 7, 5, 3, 1, ending with Slot1 at Level 20.
        if(Level > 1)
        {
            PlayerPrefs.SetInt("OniUnit1Level", 2);
        }
        if(Level > 2)
        {
            Slot2 = 2;
            PlayerPrefs.SetInt("OniUnit2Level", 1);
            PlayerPrefs.SetInt("OniUnit1Level", 3);
        }
        if(Level > 3)
        {
            PlayerPrefs.SetInt("OniUnit1Level", 4);
        }
        if(Level > 4)
        {
            Slot4 = 2;
            PlayerPrefs.SetInt("OniUnit2Level", 2);
            PlayerPrefs.SetInt("OniUnit1Level", 5);
        }
        if(Level > 5)
        {
            PlayerPrefs.SetInt("OniUnit1Level", 6);
        }
        if(Level > 6)
        {
            Slot6 = 2;
            PlayerPrefs.SetInt("OniUnit2Level", 3);
            PlayerPrefs.SetInt("OniUnit1Level", 7);
        }
        if(Level > 7)
        {
            PlayerPrefs.SetInt("OniUnit1Level", 8);
        }
        if(Level > 8)
        {
            Slot8 = 2;
            PlayerPrefs.SetInt("OniUnit2Level", 4);
            PlayerPrefs.SetInt("OniUnit1Level", 9);
        }
        if(Level > 9)
        {
            Slot10 = 2;
            PlayerPrefs.SetInt("OniUnit1Level", 10);
        }
        if(Level > 10)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 5);
            PlayerPrefs.SetInt("OniUnit1Level", 11);
        }
        if(Level > 11)
        {
            Slot9 = 2;
            PlayerPrefs.SetInt("OniUnit1Level", 12);
        }
        if(Level > 12)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 6);
            PlayerPrefs.SetInt("OniUnit1Level", 13);
        }
        if(Level > 13)
        {
            Slot7 = 2;
            PlayerPrefs.SetInt("OniUnit1Level", 14);
        }
        if(Level > 14)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 7);
            PlayerPrefs.SetInt("OniUnit1Level", 15);
        }
        if(Level > 15)
        {
            Slot5 = 2;
            PlayerPrefs.SetInt("OniUnit1Level", 16);
        }
        if(Level > 16)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 8);
            PlayerPrefs.SetInt("OniUnit1Level", 17);
        }
        if(Level > 17)
        {
            Slot3 = 2;
            PlayerPrefs.SetInt("OniUnit1Level", 18);
        }
        if(Level > 18)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 9);
            PlayerPrefs.SetInt("OniUnit1Level", 19);
        }
        if(Level > 19)
        {
            Slot1 = 2;
            PlayerPrefs.SetInt("OniUnit2Level", 10);
        }
        // From here each block of 20 levels repeats one pattern for a tier k from 3 to 8 based at
        // 20(k-2): Slot2 rises to k just past the base, then Slots 4, 6, 8, 10, 9, 7, 5, 3 and 1
        // follow past offsets 3, 5, 7, 9, 11, 13, 15, 17 and 19, while unit k-1's level goes 11 to
        // 20 and unit k's goes 1 to 10 past offsets 0, 2, 4 up to 18.
        if(Level > 20)
        {
            Slot2 = 3;
            PlayerPrefs.SetInt("OniUnit2Level", 11);
            PlayerPrefs.SetInt("OniUnit3Level", 1);
        }
        if(Level > 22)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 12);
            PlayerPrefs.SetInt("OniUnit3Level", 2);
        }
        if(Level > 23)
        {
            Slot4 = 3;
        }
        if(Level > 24)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 13);
            PlayerPrefs.SetInt("OniUnit3Level", 3);
        }
        if(Level > 25)
        {
            Slot6 = 3;
        }
        if(Level > 26)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 14);
            PlayerPrefs.SetInt("OniUnit3Level", 4);
        }
        if(Level > 27)
        {
            Slot8 = 3;
        }
        if(Level > 28)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 15);
            PlayerPrefs.SetInt("OniUnit3Level", 5);
        }
        if(Level > 29)
        {
            Slot10 = 3;
        }
        if(Level > 30)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 16);
            PlayerPrefs.SetInt("OniUnit3Level", 6);
        }
        if(Level > 31)
        {
            Slot9 = 3;
        }
        if(Level > 32)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 17);
            PlayerPrefs.SetInt("OniUnit3Level", 7);
        }
        if(Level > 33)
        {
            Slot7 = 3;
        }
        if(Level > 34)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 18);
            PlayerPrefs.SetInt("OniUnit3Level", 8);
        }
        if(Level > 35)
        {
            Slot5 = 3;
        }
        if(Level > 36)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 19);
            PlayerPrefs.SetInt("OniUnit3Level", 9);
        }
        if(Level > 37)
        {
            Slot3 = 3;
        }
        if(Level > 38)
        {
            PlayerPrefs.SetInt("OniUnit2Level", 20);
            PlayerPrefs.SetInt("OniUnit3Level", 10);
        }
        if(Level > 39)
        {
            Slot1 = 3;
        }
        // Worked example for Level 45: this block and those past 42, 43 and 44 run, giving Slot2 =
        // 4 and Slot4 = 4, Slot6 still 3 because 45 is not above 45, OniUnit3Level 13 and
        // OniUnit4Level 3.
        if(Level > 40)
        {
            Slot2 = 4;
            PlayerPrefs.SetInt("OniUnit3Level", 11);
            PlayerPrefs.SetInt("OniUnit4Level", 1);
        }
        if(Level > 42)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 12);
            PlayerPrefs.SetInt("OniUnit4Level", 2);
        }
        if(Level > 43)
        {
            Slot4 = 4;
        }
        if(Level > 44)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 13);
            PlayerPrefs.SetInt("OniUnit4Level", 3);
        }
        if(Level > 45)
        {
            Slot6 = 4;
        }
        if(Level > 46)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 14);
            PlayerPrefs.SetInt("OniUnit4Level", 4);
        }
        if(Level > 47)
        {
            Slot8 = 4;
        }
        if(Level > 48)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 15);
            PlayerPrefs.SetInt("OniUnit4Level", 5);
        }
        if(Level > 49)
        {
            Slot10 = 4;
        }
        if(Level > 50)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 16);
            PlayerPrefs.SetInt("OniUnit4Level", 6);
        }
        if(Level > 51)
        {
            Slot9 = 4;
        }
        if(Level > 52)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 17);
            PlayerPrefs.SetInt("OniUnit4Level", 7);
        }
        if(Level > 53)
        {
            Slot7 = 4;
        }
        if(Level > 54)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 18);
            PlayerPrefs.SetInt("OniUnit4Level", 8);
        }
        if(Level > 55)
        {
            Slot5 = 4;
        }
        if(Level > 56)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 19);
            PlayerPrefs.SetInt("OniUnit4Level", 9);
        }
        if(Level > 57)
        {
            Slot3 = 4;
        }
        if(Level > 58)
        {
            PlayerPrefs.SetInt("OniUnit3Level", 20);
            PlayerPrefs.SetInt("OniUnit4Level", 10);
        }
        if(Level > 59)
        {
            Slot1 = 4;
        }
        if(Level > 60)
        {
            Slot2 = 5;
            PlayerPrefs.SetInt("OniUnit4Level", 11);
            PlayerPrefs.SetInt("OniUnit5Level", 1);
        }
        if(Level > 62)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 12);
            PlayerPrefs.SetInt("OniUnit5Level", 2);
        }
        if(Level > 63)
        {
            Slot4 = 5;
        }
        if(Level > 64)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 13);
            PlayerPrefs.SetInt("OniUnit5Level", 3);
        }
        if(Level > 65)
        {
            Slot6 = 5;
        }
        if(Level > 66)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 14);
            PlayerPrefs.SetInt("OniUnit5Level", 4);
        }
        if(Level > 67)
        {
            Slot8 = 5;
        }
        if(Level > 68)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 15);
            PlayerPrefs.SetInt("OniUnit5Level", 5);
        }
        if(Level > 69)
        {
            Slot10 = 5;
        }
        if(Level > 70)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 16);
            PlayerPrefs.SetInt("OniUnit5Level", 6);
        }
        if(Level > 71)
        {
            Slot9 = 5;
        }
        if(Level > 72)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 17);
            PlayerPrefs.SetInt("OniUnit5Level", 7);
        }
        if(Level > 73)
        {
            Slot7 = 5;
        }
        if(Level > 74)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 18);
            PlayerPrefs.SetInt("OniUnit5Level", 8);
        }
        if(Level > 75)
        {
            Slot5 = 5;
        }
        if(Level > 76)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 19);
            PlayerPrefs.SetInt("OniUnit5Level", 9);
        }
        if(Level > 77)
        {
            Slot3 = 5;
        }
        if(Level > 78)
        {
            PlayerPrefs.SetInt("OniUnit4Level", 20);
            PlayerPrefs.SetInt("OniUnit5Level", 10);
        }
        if(Level > 79)
        {
            Slot1 = 5;
        }
        if(Level > 80)
        {
            Slot2 = 6;
            PlayerPrefs.SetInt("OniUnit5Level", 11);
            PlayerPrefs.SetInt("OniUnit6Level", 1);
        }
        if(Level > 82)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 12);
            PlayerPrefs.SetInt("OniUnit6Level", 2);
        }
        if(Level > 83)
        {
            Slot4 = 6;
        }
        if(Level > 84)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 13);
            PlayerPrefs.SetInt("OniUnit6Level", 3);
        }
        if(Level > 85)
        {
            Slot6 = 6;
        }
        if(Level > 86)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 14);
            PlayerPrefs.SetInt("OniUnit6Level", 4);
        }
        if(Level > 87)
        {
            Slot8 = 6;
        }
        if(Level > 88)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 15);
            PlayerPrefs.SetInt("OniUnit6Level", 5);
        }
        if(Level > 89)
        {
            Slot10 = 6;
        }
        if(Level > 90)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 16);
            PlayerPrefs.SetInt("OniUnit6Level", 6);
        }
        if(Level > 91)
        {
            Slot9 = 6;
        }
        if(Level > 92)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 17);
            PlayerPrefs.SetInt("OniUnit6Level", 7);
        }
        if(Level > 93)
        {
            Slot7 = 6;
        }
        if(Level > 94)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 18);
            PlayerPrefs.SetInt("OniUnit6Level", 8);
        }
        if(Level > 95)
        {
            Slot5 = 6;
        }
        if(Level > 96)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 19);
            PlayerPrefs.SetInt("OniUnit6Level", 9);
        }
        if(Level > 97)
        {
            Slot3 = 6;
        }
        if(Level > 98)
        {
            PlayerPrefs.SetInt("OniUnit5Level", 20);
            PlayerPrefs.SetInt("OniUnit6Level", 10);
        }
        if(Level > 99)
        {
            Slot1 = 6;
        }
        if(Level > 100)
        {
            Slot2 = 7;
            PlayerPrefs.SetInt("OniUnit6Level", 11);
            PlayerPrefs.SetInt("OniUnit7Level", 1);
        }
        if(Level > 102)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 12);
            PlayerPrefs.SetInt("OniUnit7Level", 2);
        }
        if(Level > 103)
        {
            Slot4 = 7;
        }
        if(Level > 104)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 13);
            PlayerPrefs.SetInt("OniUnit7Level", 3);
        }
        if(Level > 105)
        {
            Slot6 = 7;
        }
        if(Level > 106)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 14);
            PlayerPrefs.SetInt("OniUnit7Level", 4);
        }
        if(Level > 107)
        {
            Slot8 = 7;
        }
        if(Level > 108)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 15);
            PlayerPrefs.SetInt("OniUnit7Level", 5);
        }
        if(Level > 109)
        {
            Slot10 = 7;
        }
        if(Level > 110)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 16);
            PlayerPrefs.SetInt("OniUnit7Level", 6);
        }
        if(Level > 111)
        {
            Slot9 = 7;
        }
        if(Level > 112)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 17);
            PlayerPrefs.SetInt("OniUnit7Level", 7);
        }
        if(Level > 113)
        {
            Slot7 = 7;
        }
        if(Level > 114)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 18);
            PlayerPrefs.SetInt("OniUnit7Level", 8);
        }
        if(Level > 115)
        {
            Slot5 = 7;
        }
        if(Level > 116)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 19);
            PlayerPrefs.SetInt("OniUnit7Level", 9);
        }
        if(Level > 117)
        {
            Slot3 = 7;
        }
        if(Level > 118)
        {
            PlayerPrefs.SetInt("OniUnit6Level", 20);
            PlayerPrefs.SetInt("OniUnit7Level", 10);
        }
        if(Level > 119)
        {
            Slot1 = 7;
        }
        if(Level > 120)
        {
            Slot2 = 8;
            PlayerPrefs.SetInt("OniUnit7Level", 11);
            PlayerPrefs.SetInt("OniUnit8Level", 1);
        }
        if(Level > 122)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 12);
            PlayerPrefs.SetInt("OniUnit8Level", 2);
        }
        if(Level > 123)
        {
            Slot4 = 8;
        }
        if(Level > 124)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 13);
            PlayerPrefs.SetInt("OniUnit8Level", 3);
        }
        if(Level > 125)
        {
            Slot6 = 8;
        }
        if(Level > 126)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 14);
            PlayerPrefs.SetInt("OniUnit8Level", 4);
        }
        if(Level > 127)
        {
            Slot8 = 8;
        }
        if(Level > 128)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 15);
            PlayerPrefs.SetInt("OniUnit8Level", 5);
        }
        if(Level > 129)
        {
            Slot10 = 8;
        }
        if(Level > 130)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 16);
            PlayerPrefs.SetInt("OniUnit8Level", 6);
        }
        if(Level > 131)
        {
            Slot9 = 8;
        }
        if(Level > 132)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 17);
            PlayerPrefs.SetInt("OniUnit8Level", 7);
        }
        if(Level > 133)
        {
            Slot7 = 8;
        }
        if(Level > 134)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 18);
            PlayerPrefs.SetInt("OniUnit8Level", 8);
        }
        if(Level > 135)
        {
            Slot5 = 8;
        }
        if(Level > 136)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 19);
            PlayerPrefs.SetInt("OniUnit8Level", 9);
        }
        if(Level > 137)
        {
            Slot3 = 8;
        }
        if(Level > 138)
        {
            PlayerPrefs.SetInt("OniUnit7Level", 20);
            PlayerPrefs.SetInt("OniUnit8Level", 10);
        }
        if(Level > 139)
        {
            Slot1 = 8;
        }
        // By this point every slot sits at the top tier 8, set by the Level above 139 block; from
        // here only OniUnit8Level keeps rising, by one every two levels, reaching 20 at Level 159.
        if(Level > 140)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 11);
        }
        if(Level > 142)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 12);
        }
        if(Level > 144)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 13);
        }
        if(Level > 146)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 14);
        }
        if(Level > 148)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 15);
        }
        if(Level > 150)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 16);
        }
        if(Level > 152)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 17);
        }
        if(Level > 154)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 18);
        }
        if(Level > 156)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 19);
        }
        if(Level > 158)
        {
            PlayerPrefs.SetInt("OniUnit8Level", 20);
        }
        // Beyond 159 the unit level equals Level minus 140 with no upper bound, so Level 175
        // writes 35; at Level 160 this gives 20, the same as the block above.
        if(Level > 159)
        {
            PlayerPrefs.SetInt("OniUnit8Level", Level - 140);
        }
    }
    
        /// <summary>
        /// Checks the static Variables flags every physics step and starts Run as soon as neither
        /// intro nor tutorial is active; after that Ran stops this component from starting the
        /// coroutine a second time.
        /// </summary>
        public virtual void FixedUpdate()
    {
        if(! Variables.Intro && ! Ran && ! Variables.Tutorial)
        {
            // Started by name, so it can be stopped with StopCoroutine using the same string, and
            // the string must keep matching the method name Run.
            StartCoroutine("Run");
            // Set right after the start so later physics steps skip this block.
            Ran = true;
        }
    }
    
        /// <summary>
        /// Each pass of the outer loop is one cycle of up to ten spawns, slot 1 through slot 10.
        /// The loop condition is checked only at the top of a cycle, so a castle falling or debu
        /// being set mid-cycle does not end the cycle; instead each spawn block checks PinkHealth
        /// again and is skipped, together with its wait, when it is not positive.
        /// </summary>
        public virtual IEnumerator Run()
    {
        // Keeps going while both healths are zero or above; if PinkHealth sits at exactly 0 the
        // loop goes on with one wait per pass and no spawns, ending only when a health goes
        // negative or debu is set.
        while(CastleGen.BlueHealth >= 0 && CastleGen.PinkHealth >= 0 && ! debu)
        {
            // This top wait comes before the first spawn; with the waits after spawns 1 to 9, a
            // full cycle has ten waits and ten Reduce calls, so the first Oni appears 7 seconds
            // after Run starts and the second 6.9 seconds after that.
            yield return new WaitForSeconds(Spacing);
            Reduce();
            // Checked before each spawn so no Oni appears once the pink health has dropped to 0; a
            // skipped block also skips its wait and Reduce, so the rest of the cycle passes at
            // once.
            if(CastleGen.PinkHealth > 0)
            {
                // Every spawn uses the same position (48, 2, -9) and a 90 degree turn about the x
                // axis; only the name and Num differ between slots.
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                // A whole-valued float converts to text without a decimal part, so tier 3 gives
                // the name Oni3.
                Spawned.name = "Oni" + Slot1;
                // The cast truncates, which loses nothing here because the slots only hold whole
                // numbers.
                Spawned.GetComponent<Oni>().Num = (int)Slot1;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot2;
                Spawned.GetComponent<Oni>().Num = (int)Slot2;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot3;
                Spawned.GetComponent<Oni>().Num = (int)Slot3;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot4;
                Spawned.GetComponent<Oni>().Num = (int)Slot4;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot5;
                Spawned.GetComponent<Oni>().Num = (int)Slot5;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot6;
                Spawned.GetComponent<Oni>().Num = (int)Slot6;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot7;
                Spawned.GetComponent<Oni>().Num = (int)Slot7;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot8;
                Spawned.GetComponent<Oni>().Num = (int)Slot8;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot9;
                Spawned.GetComponent<Oni>().Num = (int)Slot9;
                yield return new WaitForSeconds(Spacing);
                Reduce();
            }
            // The tenth spawn has no wait after it; the wait at the top of the next cycle supplies
            // that gap.
            if(CastleGen.PinkHealth > 0)
            {
                GameObject Spawned = Instantiate(OniG, new Vector3(48, 2, - 9), Quaternion.Euler(90, 0, 0));
                Spawned.name = "Oni" + Slot10;
                Spawned.GetComponent<Oni>().Num = (int)Slot10;
            }
        }
    }
    
        /// <summary>
        /// Takes 0.1 second off the gap per call while it is above 2, so from 7 it reaches about 2
        /// after 50 calls, which is five full Run cycles, and then stays there; because 0.1f is not
        /// exact in binary, the resting value is near 2 rather than exactly 2.
        /// </summary>
        public virtual void Reduce()
    {
        if(Spacing > 2)
        {
            Spacing -= 0.1f;
        }
    }
    
        /// <summary>
        /// Finds the scene object named CastleGenerator and stores its CastleGen component in
        /// Castles; GameObject.Find returns null when no active object has that name, and the
        /// GetComponent call on it then throws. Run reads health through CastleGen's static fields,
        /// not through this reference.
        /// </summary>
        public virtual void Main()
    {
        Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
    }
}
