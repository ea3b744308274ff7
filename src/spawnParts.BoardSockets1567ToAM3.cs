/*
 * Filters a list of motherboard inventory entries by CPU socket. There is one public method per
 * socket checkbox, and each combines that box with the DDR2, DDR3 and DDR4 boxes. Each method
 * reads the toggles' current isOn values and takes one of two paths. If its box is ticked, it
 * shows matching boards, first clearing the list when no socket filter is counted yet. If its box
 * is clear, it hides that socket's boards, rebuilds the list from the memory filters, or shows
 * everything again. Two shared counters drive these choices: kiekMoboSocketu, which every method
 * here changes, and kiekDDR, which is also reset here before ifDDR2, ifDDR3 and ifDDR4 are called.
 * A change to how one method counts therefore changes which branch the others take.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Recomputes visibility for the LGA1567 checkbox from current state alone. It gets no argument
    /// saying which way the box changed, so the branch it runs depends on LGA1567m.isOn together
    /// with kiekMoboSocketu and kiekDDR.
    /// </summary>
    public void iff1567()
    {
        // A socket count of zero means no socket filter is counted yet. The first x entries are
        // hidden before anything is shown, so the list ends up holding only what this call
        // selects. Later socket calls skip this and add their boards on top of those already
        // visible.
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // This branch needs the socket box ticked and all three memory boxes clear. The socket
        // test is ordinal and case-sensitive string equality, so a board stored as "lga1567" or
        // "LGA 1567" is never shown by this filter.
        if (LGA1567m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                // GetComponentInChildren must return a MotherboardInfo for each of the first x
                // entries. If one is missing, reading CPUSocket throws NullReferenceException and
                // the update stops partway through the list.
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1567")
                {
                    Inventory[i].SetActive(true);
                }
            }
            // Counted once per call however many boards matched, even none, so the count follows
            // ticked socket filters rather than visible boards.
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            // Reached when any memory box is ticked. If this socket box is clear, nothing is shown
            // or counted here and the removal tests below take over.
            if (LGA1567m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "LGA1567")
                    {
                        // The three memory tests are separate ifs, so the result is the union of
                        // the ticked types. With DDR2 and DDR3 ticked, an LGA1567 board whose
                        // DIMMType is "DDR3" is shown, while one with "DDR4" keeps whatever state
                        // it had. SetActive(true) on an entry that is already active leaves it
                        // active.
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // This increment sits inside the socket test, so ticking memory boxes alone never
                // raises the socket count.
                kiekMoboSocketu++;
            }
        }

        // The add branches need this box ticked and the removal branches need it clear, so one
        // call never both adds and removes. With more than one socket counted, other socket
        // filters still stand, so only LGA1567 boards are hidden. Example: LGA1567 and LGA1156
        // ticked gives a count of 2; unticking LGA1567 leaves the LGA1156 boards shown and the
        // count at 1.
        if (LGA1567m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1567")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA1567m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // The count is at most 1 here, so this is the last socket filter going while a memory
            // filter is still counted. The whole list is hidden so the memory filters can rebuild
            // it with no socket restriction.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            // kiekDDR starts again from 0; each ticked memory box adds itself back below.
            kiekDDR = 0;
            // The memory methods run in the fixed order DDR2, DDR3, DDR4, each only for a box that
            // is still ticked.
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (LGA1567m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // Removing the last socket filter with no memory filter counted leaves no filter at
            // all, so all x entries are shown and the count returns to 0. Since the first removal
            // test failed, the count cannot exceed 1 here, so this == 1 test matches the >= 1 test
            // above.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }
    /// <summary>
    /// Follows the same steps as iff1567, using the LGA1156m box and the CPUSocket value "LGA1156".
    /// Both methods share kiekMoboSocketu, so a tick on one changes which branch the other takes.
    /// </summary>
    public void iff1156()
    {
        // Example: count 0, LGA1156 ticked and no memory box ticked. This call hides all x
        // entries, the next branch shows the LGA1156 boards, and the count becomes 1.
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // One ticked memory box is enough to send the call to the branch below, which also filters
        // by DIMMType.
        if (LGA1156m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                // The value is read fresh for each entry, and == on strings compares contents
                // rather than references.
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1156")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            // With this box clear, the whole branch is skipped and the count stays unchanged.
            if (LGA1156m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "LGA1156")
                    {
                        // DIMMType is compared with the same exact equality as CPUSocket. A board
                        // whose DIMMType matches no ticked box is not hidden, so it keeps whatever
                        // state earlier filters gave it.
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // One increment per call; the matching decrement comes from whichever removal
                // branch runs when the box is later cleared.
                kiekMoboSocketu++;
            }
        }

        // The order of the three removal tests matters. The count > 1 case is checked first, so
        // the memory rebuild and the show-all reset run only when this was the only socket filter
        // counted.
        if (LGA1156m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1156")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA1156m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // Example: LGA1156 was the only socket (count 1) and kiekDDR is 1 with only DDR3
            // ticked. Unticking LGA1156 hides every entry, sets the count to 0, resets kiekDDR,
            // and then calls only ifDDR3.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // The count is lowered before the memory methods run, so they see a socket count of 0.
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (LGA1156m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // Show-all needs a count of exactly 1 and a kiekDDR of 0; with kiekDDR above 0, the
            // previous branch would have taken the call instead.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }


    /// <summary>
    /// Filters the LGA2011 boards. The single LGA2011m box covers three CPUSocket spellings, which
    /// all three socket tests below list identically.
    /// </summary>
    public void iff2011()
    {
        // Cleared only for the first socket filter. With LGA1150 already counted (count 1),
        // ticking LGA2011 keeps the LGA1150 boards visible and adds these.
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // With no memory box ticked, a board qualifies on its socket alone.
        if (LGA2011m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // Accepts exactly "LGA2011-v3", "LGA2011" and "LGA2011-v1". Any other string, such
                // as "LGA2011-v2" or a lower-case form, is not matched.
                if (test == "LGA2011-v3" || test == "LGA2011" || test == "LGA2011-v1")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (LGA2011m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    // This list of spellings has to stay the same in all three socket tests of
                    // this method. A spelling added to only one test would show boards that are
                    // never hidden by the untick path, or the reverse.
                    if (test == "LGA2011-v3" || test == "LGA2011" || test == "LGA2011-v1")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Only boards matching the three spellings are hidden; boards of every other socket keep
        // their state.
        if (LGA2011m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA2011-v3" || test == "LGA2011" || test == "LGA2011-v1")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA2011m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // Hides every entry, including boards outside these three spellings, because no socket
            // filter remains.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (LGA2011m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // Every entry from index 0 to x - 1 is shown. No loop in this method touches entries
            // at index x or beyond.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }


    /// <summary>
    /// Handles boards whose CPUSocket is "LGA1150" through the LGA1150m box, using the same
    /// add-then-remove structure as the other socket methods.
    /// </summary>
    public void iff1150()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // Example: with DDR4 and LGA1150 both ticked, this branch is skipped because a memory box
        // is on.
        if (LGA1150m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1150")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (LGA1150m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "LGA1150")
                    {
                        // Continuing the example from count 0: everything was hidden first, then
                        // only LGA1150 boards with DIMMType "DDR4" are shown and the count becomes
                        // 1. LGA1150 boards with "DDR3" stay hidden.
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Every board with CPUSocket "LGA1150" is hidden whatever its DIMMType, even if a memory
        // filter had shown it.
        if (LGA1150m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1150")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA1150m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (LGA1150m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // The count falls back to 0, which makes the next socket call clear the list again
            // before showing its own boards.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }


    /// <summary>
    /// Handles LGA1151 boards through the LGA1151m box. Ticking and unticking select boards through
    /// the same literal "LGA1151" in all three loops.
    /// </summary>
    public void iff1151()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (LGA1151m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1151")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (LGA1151m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    // The tests nest, so the socket must match before any DIMMType is read for
                    // that entry.
                    if (test == "LGA1151")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Example: LGA1151 and AM3 are ticked, giving a count of 2. Unticking LGA1151 hides its
        // boards and lowers the count to 1; the AM3 boards stay visible and no rebuild happens.
        if (LGA1151m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA1151")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA1151m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // Example: LGA1151 is the only socket (count 1) and kiekDDR is 2, with DDR3 and DDR4
            // ticked. Unticking hides all entries, sets both counts to 0, then runs ifDDR3 and
            // ifDDR4 in that order.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (LGA1151m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Handles boards whose CPUSocket is "LGA775", driven by the LGA775m box.
    /// </summary>
    public void iff775()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (LGA775m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA775")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (LGA775m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    // Example: LGA775 with DDR2 ticked shows only LGA775 boards reporting "DDR2".
                    // If the list was cleared first, an LGA775 board reporting "DDR3" stays
                    // hidden.
                    if (test == "LGA775")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // With a count of 1 and this box clear, this test fails, and the branches below choose
        // between rebuilding and showing everything.
        if (LGA775m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "LGA775")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA775m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (LGA775m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // Entries of every socket and memory type are shown here, since no filter is counted
            // any more.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Handles boards whose CPUSocket is the bare string "754", driven by the Socket754m box; the
    /// compared literal has no prefix.
    /// </summary>
    public void iff754()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (Socket754m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // A board stored as "Socket 754" would not equal this literal, so it would be
                // neither shown nor hidden by this method.
                if (test == "754")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (Socket754m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "754")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Unticking with other sockets still counted hides only the "754" boards.
        if (Socket754m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "754")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (Socket754m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (Socket754m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Handles boards whose CPUSocket is "939", driven by Socket939m, with the same counting as the
    /// other socket methods.
    /// </summary>
    public void iff939()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (Socket939m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // Only the exact value "939" matches.
                if (test == "939")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (Socket939m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "939")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // This test must run before the two below. Otherwise, with a count of 2, the rebuild
        // branch could hide boards of a socket that is still ticked.
        if (Socket939m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "939")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (Socket939m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (Socket939m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Handles boards whose CPUSocket is exactly "AM2". An "AM2+" board does not match here and is
    /// handled by iffAM2Plus, so ticking only AM2 never shows AM2+ boards.
    /// </summary>
    public void iffAM2()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // Socket-only case: AM2 ticked with every memory box clear.
        if (AM2m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "AM2")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (AM2m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "AM2")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Hides the "AM2" boards but leaves "AM2+" boards alone, even when both AM2 boxes were
        // ticked.
        if (AM2m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "AM2")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (AM2m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (AM2m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Handles "AM2+" boards through the AM2Plusm box; the plus sign is part of the compared
    /// string.
    /// </summary>
    public void iffAM2Plus()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (AM2Plusm.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // With AM2 and AM2+ both ticked, each method adds its own boards and the count
                // reaches 2.
                if (test == "AM2+")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (AM2Plusm.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "AM2+")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Example: AM2 and AM2+ ticked (count 2). Unticking AM2+ hides only the "AM2+" boards and
        // leaves the count at 1.
        if (AM2Plusm.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "AM2+")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (AM2Plusm.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (AM2Plusm.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Handles "AM3+" boards through the AM3Plusm box, separately from iffAM3, so ticking both AM3
    /// boxes counts two socket filters.
    /// </summary>
    public void iffAM3Plus()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (AM3Plusm.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // Only the exact string "AM3+" matches; "AM3" boards are left to iffAM3.
                if (test == "AM3+")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (AM3Plusm.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (test == "AM3+")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        if (AM3Plusm.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "AM3+")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (AM3Plusm.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // Last socket gone while memory filters remain: the list is emptied here and then
            // refilled only through the memory methods below.
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (AM3Plusm.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Handles boards whose CPUSocket is exactly "AM3" through the AM3m box; "AM3+" boards belong
    /// to iffAM3Plus.
    /// </summary>
    public void iffAM3()
    {
        if (kiekMoboSocketu == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (AM3m.isOn == true && DDR2m.isOn == false && DDR3m.isOn == false && DDR4m.isOn == false)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "AM3")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn == true || DDR3m.isOn == true || DDR4m.isOn == true)
        {
            if (AM3m.isOn == true)
            {
                for (var i = 0; i < x; i++)
                {
                    string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    // Example: AM3 with DDR3 ticked shows AM3 boards whose DIMMType is "DDR3" and
                    // adds one to the count.
                    if (test == "AM3")
                    {
                        if (DDR2m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn == true && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Hides every board whose CPUSocket is exactly "AM3", whatever memory type it carries.
        if (AM3m.isOn == false && kiekMoboSocketu > 1)
        {
            for (var i = 0; i < x; i++)
            {
                string test = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (test == "AM3")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (AM3m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn == true)
            {
                ifDDR2();
            }
            if (DDR3m.isOn == true)
            {
                ifDDR3();
            }
            if (DDR4m.isOn == true)
            {
                ifDDR4();
            }
        }
        else if (AM3m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            for (var i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            // The count returns to 0 here, the state in which the next socket call starts by
            // clearing the list.
            kiekMoboSocketu--;
        }
    }
}
