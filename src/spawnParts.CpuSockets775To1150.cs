/*
 * Shows and hides entries of the Inventory list by processor socket, with one method per socket
 * toggle, and works together with a set of core-count toggles. Each method reads its socket
 * toggle's current state. When the toggle is on, it reveals the matching items, narrowed to the
 * enabled core counts if any core toggle is on, and raises the shared kiekSocketu counter. When
 * the toggle is off, it hides that socket's items and lowers the counter. When the last socket is
 * removed, the view is rebuilt through the ifCoreN methods if kiekCoru is at least 1, and
 * otherwise the whole list is shown. The counters track the selection only if each method runs
 * once per change of its own toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Applies or removes the LGA775 socket filter according to the LGA775 toggle, and moves
    /// kiekSocketu by one either way. Worked example: kiekSocketu is 0 and only core4 is on.
    /// Turning LGA775 on hides every item, then shows LGA775 items whose Cores is 4, leaving
    /// kiekSocketu at 1.
    /// </summary>
    public void if775()
    {
        // A zero count means no socket filter is active yet, so the list is cleared first. The
        // first socket chosen therefore narrows the full list instead of adding to it, while later
        // sockets skip this step and add their items to those already shown.
        if (kiekSocketu == 0)
        {
            // Only entries 0 to x-1 of Inventory are touched, so Inventory must hold at least x
            // entries.
            for (int i = 0; i < x; i++) { Inventory[i].SetActive(false); }
        }
        // This is the socket-only case: the toggle is on and all twelve core toggles are off, so
        // the socket alone decides which items become visible.
        if (LGA775.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // Each inventory entry must carry a ProcessorInfo on itself or a child. If
                // GetComponentInChildren finds none, it returns null and reading Socket throws.
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // String equality here is exact and case-sensitive, so the item's Socket value
                // must read exactly "LGA775" to be shown.
                if (socket1 == "LGA775")
                { Inventory[i].SetActive(true); }
            }
            // Counts this socket as selected. The removal branches further down use this count to
            // decide whether other sockets are still active.
            kiekSocketu++;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // This branch is entered whenever any core toggle is on, even with LGA775 off. The
            // socket toggle is therefore checked again, and with it off nothing here runs and the
            // count is left alone.
            if (LGA775.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    // Only items on this socket are examined, so an item with a matching core
                    // count but another socket is not revealed by this method.
                    string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (socket1 == "LGA775")
                    {
                        // Each enabled core toggle adds the items with exactly that core count, so
                        // several core toggles combine as a union. With core2 and core4 on, 2-core
                        // and 4-core LGA775 items show and a 6-core one does not. This loop only
                        // ever shows items; it never hides any.
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        { Inventory[i].SetActive(true); }
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        { Inventory[i].SetActive(true); }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        { Inventory[i].SetActive(true); }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        { Inventory[i].SetActive(true); }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        { Inventory[i].SetActive(true); }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        { Inventory[i].SetActive(true); }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        { Inventory[i].SetActive(true); }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        { Inventory[i].SetActive(true); }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        { Inventory[i].SetActive(true); }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        { Inventory[i].SetActive(true); }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        { Inventory[i].SetActive(true); }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        { Inventory[i].SetActive(true); }
                    }
                }
                // Incremented only when the socket toggle is on, the same as in the socket-only
                // branch, so each selection raises the count once.
                kiekSocketu++;
            }
        }
        // Socket off while more than one socket is counted means another socket is still selected.
        // Only this socket's items are hidden and everything else stays visible. Example:
        // kiekSocketu goes from 2 to 1.
        if (LGA775.isOn == false && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // Hides every LGA775 item whatever its core count, because any of them may have
                // been revealed by this socket.
                if (socket1 == "LGA775")
                { Inventory[i].SetActive(false); }
            }
            // The else-if chain lets at most one removal branch run per call, so the counter drops
            // by exactly one.
            kiekSocketu--;
        }
        else if (LGA775.isOn == false && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // The branch above failed, so kiekSocketu is at most 1 here, and this branch runs only
            // when the last socket is being removed while kiekCoru is at least 1. Instead of
            // hiding just LGA775 items, the whole list is cleared and then rebuilt from the core
            // toggles alone.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // The count returns to 0, so the next socket selected will clear the list again before
            // showing its items.
            kiekSocketu--;
            // kiekCoru is zeroed before the ifCoreN calls below, so they start from 0 instead of
            // the value left by earlier core selections.
            kiekCoru = 0;
            // Each core toggle that is currently on gets its ifCoreN method called once, in a
            // fixed order. Toggles that are off are skipped.
            if (core1.isOn)
            { ifCore1(); }
            if (core2.isOn)
            { ifCore2(); }
            if (core4.isOn)
            { ifCore4(); }
            if (core8.isOn)
            { ifCore8(); }
            if (core3.isOn)
            { ifCore3(); }
            if (core6.isOn)
            { ifCore6(); }
            if (core10.isOn)
            { ifCore10(); }
            if (core12.isOn)
            { ifCore12(); }
            if (core14.isOn)
            { ifCore14(); }
            if (core16.isOn)
            { ifCore16(); }
            if (core18.isOn)
            { ifCore18(); }
            if (core20.isOn)
            { ifCore20(); }
        }
        else if (LGA775.isOn == false && kiekSocketu == 1 && kiekCoru == 0)
        {
            // The last socket is removed and kiekCoru is 0, so no filter of either kind is left.
            // Every item from 0 to x-1 becomes visible again and the count returns to 0.
            for (int i = 0; i < x; i++)
            { Inventory[i].SetActive(true); }
            kiekSocketu--;
        }
    }
    /// <summary>
    /// Handles the LGA1356 toggle and the "LGA1356" socket value with the same steps as if775,
    /// except that its rebuild calls ifCore3 last. Example: LGA775 is already selected (kiekSocketu
    /// 1) and no core toggle is on. Turning LGA1356 on skips the clearing step, shows LGA1356 items
    /// beside the LGA775 ones and raises the count to 2.
    /// </summary>
    public void if1356()
    {
        // Clearing happens only for the first socket selected. With another socket already
        // counted, the list is left as it is.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++) { Inventory[i].SetActive(false); }
        }
        // Socket on with no core toggle on reveals every item whose socket matches, whatever its
        // core count.
        if (LGA1356.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // The match is exact on "LGA1356"; an item whose socket value is spelled any other
                // way is never shown by this toggle.
                if (socket1 == "LGA1356")
                { Inventory[i].SetActive(true); }
            }
            kiekSocketu++;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // Core toggles are on here, so the socket filter is combined with the core filter
            // instead of replacing it.
            if (LGA1356.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (socket1 == "LGA1356")
                    {
                        // Core matching is an equality test on ProcessorInfo.Cores. A core count
                        // without its own toggle, such as 5, can never be shown through this
                        // branch.
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        { Inventory[i].SetActive(true); }
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        { Inventory[i].SetActive(true); }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        { Inventory[i].SetActive(true); }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        { Inventory[i].SetActive(true); }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        { Inventory[i].SetActive(true); }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        { Inventory[i].SetActive(true); }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        { Inventory[i].SetActive(true); }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        { Inventory[i].SetActive(true); }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        { Inventory[i].SetActive(true); }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        { Inventory[i].SetActive(true); }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        { Inventory[i].SetActive(true); }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        { Inventory[i].SetActive(true); }
                    }
                }
                // One increment per selection, whether or not core toggles are on.
                kiekSocketu++;
            }
        }
        // Removal while other sockets remain hides only LGA1356 items. Items of the other counted
        // sockets keep their visibility.
        if (LGA1356.isOn == false && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (socket1 == "LGA1356")
                { Inventory[i].SetActive(false); }
            }
            kiekSocketu--;
        }
        else if (LGA1356.isOn == false && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Reached only with kiekSocketu at exactly 1 and kiekCoru at least 1. The list is
            // emptied so that only the core filters decide what reappears.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekSocketu--;
            // Reset before the ifCoreN calls so they start from a zero count.
            kiekCoru = 0;
            // Replays the core toggles that are still on. This method calls ifCore3 last, after
            // ifCore20.
            if (core1.isOn)
            { ifCore1(); }
            if (core2.isOn)
            { ifCore2(); }
            if (core4.isOn)
            { ifCore4(); }
            if (core8.isOn)
            { ifCore8(); }
            if (core6.isOn)
            { ifCore6(); }
            if (core10.isOn)
            { ifCore10(); }
            if (core12.isOn)
            { ifCore12(); }
            if (core14.isOn)
            { ifCore14(); }
            if (core16.isOn)
            { ifCore16(); }
            if (core18.isOn)
            { ifCore18(); }
            if (core20.isOn)
            { ifCore20(); }
            if (core3.isOn)
            { ifCore3(); }
        }
        else if (LGA1356.isOn == false && kiekSocketu == 1 && kiekCoru == 0)
        {
            // Neither a socket nor a core filter remains, so every entry is shown again.
            for (int i = 0; i < x; i++)
            { Inventory[i].SetActive(true); }
            kiekSocketu--;
        }
    }
    /// <summary>
    /// Handles the LGA2066 toggle and socket value. Example: with LGA2066 and LGA1150 selected
    /// (kiekSocketu 2), turning LGA2066 off takes the first removal branch, hides LGA2066 items and
    /// leaves kiekSocketu at 1 with the LGA1150 items still shown.
    /// </summary>
    public void if2066()
    {
        // Empties the view only when no socket has been counted yet.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++) { Inventory[i].SetActive(false); }
        }
        // All twelve core toggles must be off for this socket-only branch to run.
        if (LGA2066.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // The item must report exactly "LGA2066" to be revealed.
                if (socket1 == "LGA2066")
                { Inventory[i].SetActive(true); }
            }
            kiekSocketu++;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // With core toggles on but LGA2066 off, nothing is revealed and the count does not
            // change.
            if (LGA2066.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (socket1 == "LGA2066")
                    {
                        // An item is shown if its core count equals any enabled toggle's value.
                        // Showing an item that is already visible has no further effect, so
                        // overlapping matches are harmless.
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        { Inventory[i].SetActive(true); }
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        { Inventory[i].SetActive(true); }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        { Inventory[i].SetActive(true); }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        { Inventory[i].SetActive(true); }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        { Inventory[i].SetActive(true); }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        { Inventory[i].SetActive(true); }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        { Inventory[i].SetActive(true); }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        { Inventory[i].SetActive(true); }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        { Inventory[i].SetActive(true); }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        { Inventory[i].SetActive(true); }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        { Inventory[i].SetActive(true); }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        { Inventory[i].SetActive(true); }
                    }
                }
                // Raised once per call in which the socket toggle is on.
                kiekSocketu++;
            }
        }
        // With more than one socket counted, removal hides only this socket's items.
        if (LGA2066.isOn == false && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (socket1 == "LGA2066")
                { Inventory[i].SetActive(false); }
            }
            kiekSocketu--;
        }
        else if (LGA2066.isOn == false && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Clears all items before rebuilding from the core filters, because no socket filter
            // is left after this call.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekSocketu--;
            // kiekCoru is zeroed here, and the ifCoreN calls that follow run with that zero value.
            kiekCoru = 0;
            if (core1.isOn)
            { ifCore1(); }
            if (core2.isOn)
            { ifCore2(); }
            if (core4.isOn)
            { ifCore4(); }
            if (core8.isOn)
            { ifCore8(); }
            if (core6.isOn)
            { ifCore6(); }
            if (core10.isOn)
            { ifCore10(); }
            if (core12.isOn)
            { ifCore12(); }
            if (core14.isOn)
            { ifCore14(); }
            if (core16.isOn)
            { ifCore16(); }
            if (core18.isOn)
            { ifCore18(); }
            if (core20.isOn)
            { ifCore20(); }
            if (core3.isOn)
            { ifCore3(); }
        }
        else if (LGA2066.isOn == false && kiekSocketu == 1 && kiekCoru == 0)
        {
            // With nothing left to filter by, the full list from 0 to x-1 reappears.
            for (int i = 0; i < x; i++)
            { Inventory[i].SetActive(true); }
            kiekSocketu--;
        }
    }
    /// <summary>
    /// Handles the TR4 toggle; unlike the other methods, the socket value it matches has no LGA
    /// prefix. Example: with TR4 selected alone and kiekCoru at 0, turning it off takes the last
    /// branch, shows every item and sets kiekSocketu back to 0.
    /// </summary>
    public void ifTR4()
    {
        // With no socket counted, the list starts empty so TR4 narrows instead of adds.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++) { Inventory[i].SetActive(false); }
        }
        if (TR4.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // Matches only the exact value "TR4".
                if (socket1 == "TR4")
                { Inventory[i].SetActive(true); }
            }
            kiekSocketu++;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // The core-filtered reveal runs only if TR4 itself is on.
            if (TR4.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (socket1 == "TR4")
                    {
                        // Items are revealed only if they are on TR4 and have a core count whose
                        // toggle is on. Example: with core8 on, an 8-core TR4 item shows and a
                        // 16-core one does not.
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        { Inventory[i].SetActive(true); }
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        { Inventory[i].SetActive(true); }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        { Inventory[i].SetActive(true); }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        { Inventory[i].SetActive(true); }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        { Inventory[i].SetActive(true); }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        { Inventory[i].SetActive(true); }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        { Inventory[i].SetActive(true); }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        { Inventory[i].SetActive(true); }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        { Inventory[i].SetActive(true); }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        { Inventory[i].SetActive(true); }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        { Inventory[i].SetActive(true); }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        { Inventory[i].SetActive(true); }
                    }
                }
                kiekSocketu++;
            }
        }
        // Socket off while other sockets are still counted hides only TR4 items.
        if (TR4.isOn == false && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (socket1 == "TR4")
                { Inventory[i].SetActive(false); }
            }
            kiekSocketu--;
        }
        else if (TR4.isOn == false && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Runs when TR4 was the last socket and kiekCoru is at least 1, so the core toggles
            // alone decide what reappears.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // Brings kiekSocketu back to 0 so a later socket selection starts by clearing the
            // list.
            kiekSocketu--;
            kiekCoru = 0;
            if (core1.isOn)
            { ifCore1(); }
            if (core2.isOn)
            { ifCore2(); }
            if (core4.isOn)
            { ifCore4(); }
            if (core8.isOn)
            { ifCore8(); }
            if (core6.isOn)
            { ifCore6(); }
            if (core10.isOn)
            { ifCore10(); }
            if (core12.isOn)
            { ifCore12(); }
            if (core14.isOn)
            { ifCore14(); }
            if (core16.isOn)
            { ifCore16(); }
            if (core18.isOn)
            { ifCore18(); }
            if (core20.isOn)
            { ifCore20(); }
            if (core3.isOn)
            { ifCore3(); }
        }
        else if (TR4.isOn == false && kiekSocketu == 1 && kiekCoru == 0)
        {
            // No filters remain, so every item is shown and the count returns to 0.
            for (int i = 0; i < x; i++)
            { Inventory[i].SetActive(true); }
            kiekSocketu--;
        }
    }
    /// <summary>
    /// Handles the LGA1155 toggle and socket value with the same add, remove and rebuild steps as
    /// the other socket methods.
    /// </summary>
    public void if1155()
    {
        // The first socket selected starts from an empty view.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++) { Inventory[i].SetActive(false); }
        }
        if (LGA1155.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // Matches only items whose socket value is exactly "LGA1155".
                if (socket1 == "LGA1155")
                { Inventory[i].SetActive(true); }
            }
            kiekSocketu++;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // Core toggles are on, so the reveal is limited to LGA1155 items with an enabled core
            // count.
            if (LGA1155.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (socket1 == "LGA1155")
                    {
                        // A 4-core LGA1155 item shows only when core4 is on; the other toggles
                        // leave it untouched.
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        { Inventory[i].SetActive(true); }
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        { Inventory[i].SetActive(true); }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        { Inventory[i].SetActive(true); }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        { Inventory[i].SetActive(true); }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        { Inventory[i].SetActive(true); }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        { Inventory[i].SetActive(true); }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        { Inventory[i].SetActive(true); }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        { Inventory[i].SetActive(true); }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        { Inventory[i].SetActive(true); }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        { Inventory[i].SetActive(true); }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        { Inventory[i].SetActive(true); }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        { Inventory[i].SetActive(true); }
                    }
                }
                kiekSocketu++;
            }
        }
        // More than one socket counted: hide this socket's items only.
        if (LGA1155.isOn == false && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (socket1 == "LGA1155")
                { Inventory[i].SetActive(false); }
            }
            kiekSocketu--;
        }
        else if (LGA1155.isOn == false && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Last socket gone with kiekCoru at least 1: the list is cleared, then rebuilt from
            // the core toggles below.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekSocketu--;
            kiekCoru = 0;
            // Only the core toggles still on are replayed, one ifCoreN call each.
            if (core1.isOn)
            { ifCore1(); }
            if (core2.isOn)
            { ifCore2(); }
            if (core4.isOn)
            { ifCore4(); }
            if (core8.isOn)
            { ifCore8(); }
            if (core6.isOn)
            { ifCore6(); }
            if (core10.isOn)
            { ifCore10(); }
            if (core12.isOn)
            { ifCore12(); }
            if (core14.isOn)
            { ifCore14(); }
            if (core16.isOn)
            { ifCore16(); }
            if (core18.isOn)
            { ifCore18(); }
            if (core20.isOn)
            { ifCore20(); }
            if (core3.isOn)
            { ifCore3(); }
        }
        else if (LGA1155.isOn == false && kiekSocketu == 1 && kiekCoru == 0)
        {
            // Restores the full list when no filters remain.
            for (int i = 0; i < x; i++)
            { Inventory[i].SetActive(true); }
            kiekSocketu--;
        }
    }
    /// <summary>
    /// One toggle, LGA2011, covers three socket values: "LGA2011", "LGA2011-v1" and "LGA2011-v3".
    /// Each step that matches a socket checks all three, so items with any of these values are
    /// shown and hidden together.
    /// </summary>
    public void if2011()
    {
        // Clears the view only when this is the first socket selected.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++) { Inventory[i].SetActive(false); }
        }
        if (LGA2011.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // An item shows if its Socket equals any of the three LGA2011 values; any other
                // spelling is left hidden.
                if (socket1 == "LGA2011-v3" || socket1 == "LGA2011-v1" || socket1 == "LGA2011")
                { Inventory[i].SetActive(true); }
            }
            kiekSocketu++;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // Combined socket and core filtering runs only if the LGA2011 toggle is on.
            if (LGA2011.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    // The same three-value test as the socket-only branch, so the core filter
                    // applies to all LGA2011 variants alike.
                    if (socket1 == "LGA2011-v3" || socket1 == "LGA2011-v1" || socket1 == "LGA2011")
                    {
                        // Within the variants, only items whose core count has an enabled toggle
                        // are revealed.
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        { Inventory[i].SetActive(true); }
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        { Inventory[i].SetActive(true); }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        { Inventory[i].SetActive(true); }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        { Inventory[i].SetActive(true); }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        { Inventory[i].SetActive(true); }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        { Inventory[i].SetActive(true); }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        { Inventory[i].SetActive(true); }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        { Inventory[i].SetActive(true); }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        { Inventory[i].SetActive(true); }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        { Inventory[i].SetActive(true); }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        { Inventory[i].SetActive(true); }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        { Inventory[i].SetActive(true); }
                    }
                }
                kiekSocketu++;
            }
        }
        if (LGA2011.isOn == false && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // Removal hides all three LGA2011 variants, matching the set this toggle revealed.
                if (socket1 == "LGA2011-v3" || socket1 == "LGA2011-v1" || socket1 == "LGA2011")
                { Inventory[i].SetActive(false); }
            }
            kiekSocketu--;
        }
        else if (LGA2011.isOn == false && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Clears the view before rebuilding from the core toggles, since LGA2011 was the last
            // socket counted.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekSocketu--;
            // Reset so the ifCoreN calls start from a zero count.
            kiekCoru = 0;
            if (core1.isOn)
            { ifCore1(); }
            if (core2.isOn)
            { ifCore2(); }
            if (core4.isOn)
            { ifCore4(); }
            if (core8.isOn)
            { ifCore8(); }
            if (core6.isOn)
            { ifCore6(); }
            if (core10.isOn)
            { ifCore10(); }
            if (core12.isOn)
            { ifCore12(); }
            if (core14.isOn)
            { ifCore14(); }
            if (core16.isOn)
            { ifCore16(); }
            if (core18.isOn)
            { ifCore18(); }
            if (core20.isOn)
            { ifCore20(); }
            if (core3.isOn)
            { ifCore3(); }
        }
        else if (LGA2011.isOn == false && kiekSocketu == 1 && kiekCoru == 0)
        {
            // No socket or core filter is left, so every item is shown.
            for (int i = 0; i < x; i++)
            { Inventory[i].SetActive(true); }
            kiekSocketu--;
        }
    }
    /// <summary>
    /// Handles the LGA1150 toggle and socket value with the same add, remove and rebuild steps as
    /// the other socket methods.
    /// </summary>
    public void if1150()
    {
        // Empties the list when no socket filter has been counted yet.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++) { Inventory[i].SetActive(false); }
        }
        // Socket-only case: LGA1150 on and every core toggle off.
        if (LGA1150.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn &&   !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                // Requires the exact socket value "LGA1150".
                if (socket1 == "LGA1150")
                { Inventory[i].SetActive(true); }
            }
            kiekSocketu++;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn   || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // Core toggles are on, so LGA1150 items must also have an enabled core count.
            if (LGA1150.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (socket1 == "LGA1150")
                    {
                        // Example: with core6 and core12 on, 6-core and 12-core LGA1150 items are
                        // shown and the others stay as they were.
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        { Inventory[i].SetActive(true); }
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        { Inventory[i].SetActive(true); }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        { Inventory[i].SetActive(true); }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        { Inventory[i].SetActive(true); }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        { Inventory[i].SetActive(true); }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        { Inventory[i].SetActive(true); }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        { Inventory[i].SetActive(true); }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        { Inventory[i].SetActive(true); }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        { Inventory[i].SetActive(true); }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        { Inventory[i].SetActive(true); }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        { Inventory[i].SetActive(true); }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        { Inventory[i].SetActive(true); }
                    }
                }
                // Raised once for this selection.
                kiekSocketu++;
            }
        }
        // Other sockets remain counted, so only LGA1150 items are hidden.
        if (LGA1150.isOn == false && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket1 = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (socket1 == "LGA1150")
                { Inventory[i].SetActive(false); }
            }
            kiekSocketu--;
        }
        else if (LGA1150.isOn == false && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // LGA1150 was the last socket and kiekCoru is at least 1: clear everything before the
            // core rebuild.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekSocketu--;
            // kiekCoru is zeroed before the ifCoreN calls below.
            kiekCoru = 0;
            if (core1.isOn)
            { ifCore1(); }
            if (core2.isOn)
            { ifCore2(); }
            if (core4.isOn)
            { ifCore4(); }
            if (core8.isOn)
            { ifCore8(); }
            if (core6.isOn)
            { ifCore6(); }
            if (core10.isOn)
            { ifCore10(); }
            if (core12.isOn)
            { ifCore12(); }
            if (core14.isOn)
            { ifCore14(); }
            if (core16.isOn)
            { ifCore16(); }
            if (core18.isOn)
            { ifCore18(); }
            if (core20.isOn)
            { ifCore20(); }
            if (core3.isOn)
            { ifCore3(); }
        }
        else if (LGA1150.isOn == false && kiekSocketu == 1 && kiekCoru == 0)
        {
            // Nothing is filtered any more, so the whole list from 0 to x-1 is shown and the count
            // returns to 0.
            for (int i = 0; i < x; i++)
            { Inventory[i].SetActive(true); }
            kiekSocketu--;
        }
    }
}
