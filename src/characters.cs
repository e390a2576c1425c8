/*
 * Turns the stored "board" value into which board model is visible. Every frame it reads the key
 * and, for values 1 to 15, activates exactly the matching one of fifteen GameObjects and
 * deactivates the other fourteen. Values 0 and 16 are wrapped to 15 and 1 by writing the key back.
 * The visible model only changes on a later frame, when that new value is read. truck_score also
 * writes "board" each frame, and together the two scripts keep the selection cycling through 1 to
 * 15. Any other value, such as -1 or 17, leaves every object as it was.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class characters : MonoBehaviour
{
    /// <summary>
    /// Polls every frame instead of reacting to a change, so a value written to "board" by any
    /// script is picked up on the next call.
    /// </summary>
    public virtual void Update()
    {
        // Replaces any Inspector value of characternum. PlayerPrefs.GetInt returns 0 for a missing
        // key, so a fresh install lands in the 0 branch at the end and is moved to 15, unless
        // another script has already written a value.
        characternum = PlayerPrefs.GetInt("board");
          // Board 1 shows norm. Every branch sets all fifteen objects, so none can stay on from an
          // earlier selection. All fifteen fields must be assigned for a branch to run to its end.
          if (characternum == 1)
        {
            norm.SetActive(true);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
          // Board 2 shows japan. characternum is not changed inside Update and the branches test
          // distinct values, so at most one of them runs per frame.
          if (characternum == 2)
        {
            norm.SetActive(false);
            japan.SetActive(true);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 3 shows tiger.
        if (characternum == 3)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(true);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 4 shows bowie.
        if (characternum == 4)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(true);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 5 shows mouth.
        if (characternum == 5)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(true);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 6 shows hover.
        if (characternum == 6)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(true);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 7 shows rainbow.
        if (characternum == 7)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(true);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 8 shows england.
        if (characternum == 8)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(true);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 9 shows owl.
        if (characternum == 9)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(true);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 10 shows skull.
        if (characternum == 10)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(true);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 11 shows usa.
        if (characternum == 11)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(true);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 12 shows hipster.
        if (characternum == 12)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(true);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 13 shows mexi.
        if (characternum == 13)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(true);
            girls.SetActive(false);
            fight.SetActive(false);
        }
        // Board 14 shows girls.
        if (characternum == 14)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(true);
            fight.SetActive(false);
        }
          // Board 15, the highest, shows fight; it is also the value that 0 wraps to.
          if (characternum == 15)
        {
            norm.SetActive(false);
            japan.SetActive(false);
            tiger.SetActive(false);
            bowie.SetActive(false);
            mouth.SetActive(false);
            hover.SetActive(false);
            rainbow.SetActive(false);
            england.SetActive(false);
            owl.SetActive(false);
            skull.SetActive(false);
            usa.SetActive(false);
            hipster.SetActive(false);
            mexi.SetActive(false);
            girls.SetActive(false);
            fight.SetActive(true);
        }
        // 16 is one past the last board, as after stepping up from 15. Writing 1 wraps forward,
        // but no object changes this frame, so the previous board stays visible until the next
        // read selects norm.
        if (characternum == 16) PlayerPrefs.SetInt("board", 1);

        // 0 is one below the first board, as after stepping down from 1, or a missing key. Writing
        // 15 wraps backward, and fight appears on the next frame that reads it.
        if (characternum == 0) PlayerPrefs.SetInt("board", 15);
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// The fifteen models, listed in board order 1 to 15; each is shown only when "board" holds its
    /// number.
    /// </summary>
    public GameObject norm;
    public GameObject japan;
    public GameObject tiger;
    public GameObject bowie;
    public GameObject mouth;
    public GameObject hover;
    public GameObject rainbow;
    public GameObject england;
    public GameObject owl;
    public GameObject skull;
    public GameObject usa;
    public GameObject hipster;
    public GameObject mexi;
    public GameObject girls;
    public GameObject fight;
    /// <summary>
    /// Last value read from "board"; public, but replaced on every Update.
    /// </summary>
    public int characternum;
}
