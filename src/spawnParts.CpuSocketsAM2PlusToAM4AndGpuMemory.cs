/*
 * Filters a parts inventory by CPU socket and by graphics-card memory type, showing or hiding the
 * first x Inventory entries with SetActive. The four socket methods share the counter kiekSocketu
 * and the core toggles. The four memory methods share kiekGPURAM and the gb size toggles. Each
 * method raises its counter when its own toggle is on and lowers it when the toggle is off. While
 * a counter is zero, the next call hides everything first, so matching items are then added as a
 * union. Turning off the last counted filter either shows every item again or, if kiekCoru or
 * kiekVRAM is above zero, clears the view and replays the ifCore or ifVRAM methods to rebuild it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Applies the AM2Plus toggle to the visible processors. When the toggle is on, AM2+ parts are
    /// shown, narrowed by any core toggles that are on, and kiekSocketu goes up by one. When it is
    /// off, kiekSocketu goes down and the view is rebuilt from the filters that remain. The counter
    /// moves once per call, so it equals the number of socket toggles that are on only if each call
    /// follows exactly one change of AM2Plus.
    /// </summary>
    public void ifAM2Plus()
    {
        // With no socket filter counted, the inventory starts empty, so the steps below show only
        // matching parts instead of adding to a full list. Example: the first socket is turned on,
        // the counter is 0, all items are hidden, the AM2+ ones are shown, and the counter becomes
        // 1.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }
        }
        // Socket-only case: no core toggle is on, so every AM2+ item is shown whatever its core
        // count. Items already shown by other socket filters stay on, which gives a union across
        // sockets.
        if (AM2Plus.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {

                // Socket is read from the ProcessorInfo on the entry or one of its children with
                // no null check, so each of the first x Inventory entries must carry one. The test
                // is an exact, case-sensitive ordinal string compare, so a value like "am2+" does
                // not match.
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM2+")
                {
                    Inventory[i].SetActive(true);
                }

            }
            // Counts this socket as one more active socket filter. The off branches below use this
            // count to tell whether any other socket is still selected.
            kiekSocketu++;

        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // Reached when at least one core toggle is on. Nothing happens unless AM2Plus is also
            // on, so the counter is raised only for a socket toggle that is on.
            if (AM2Plus.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    // Combined filter: an AM2+ item is shown if its Cores equals any count whose
                    // toggle is on. Example: with core4 and core8 on, an AM2+ part with 8 cores is
                    // shown and one with 6 cores is left as it was. A count with no toggle, such
                    // as 5, never matches. This branch only turns items on and never hides them,
                    // so earlier matches stay visible.
                    string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (s == "AM2+")
                    {
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        {
                            Inventory[i].SetActive(true);
                        }

                    }


                }
                // Raised once per call, after the loop, however many items matched, including
                // none.
                kiekSocketu++;
            }
        }

        // Off case while other sockets are still counted (counter 2 or more): only AM2+ items are
        // hidden, so the other sockets' matches stay visible. Example: AM2+ and AM3 are on and the
        // counter is 2; turning AM2+ off hides the AM2+ parts and leaves the counter at 1. None of
        // the three off branches matches a counter of 0, so a call with the toggle off and nothing
        // counted runs only the opening step.
        if (!AM2Plus.isOn && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {


                // The socket test here ignores Cores, so AM2+ items that were shown through a core
                // match are hidden as well.
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM2+")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekSocketu--;

        }
        else if (!AM2Plus.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {

            // Reached when AM2+ was the last counted socket (counter 1, since larger values took
            // the branch above) and kiekCoru is above zero. The whole view is cleared so it can be
            // rebuilt from the core toggles alone.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }

            kiekSocketu--;
            // kiekCoru is zeroed before the ifCore calls, so they run against a zero count, the
            // same state as when a first core filter is chosen, rather than the old total.
            kiekCoru = 0;

            // Replays each core method whose toggle is on, in the order 1, 2, 4, 8, 6, 10, 12, 14,
            // 16, 18, 20, 3. A core method whose toggle is off is not called.
            if (core1.isOn)
            {
                ifCore1();
            }
            if (core2.isOn)
            {

                ifCore2();
            }
            if (core4.isOn)
            {

                ifCore4();
            }
            if (core8.isOn)
            {
                ifCore8();
            }
            if (core6.isOn)
            {

                ifCore6();
            }
            if (core10.isOn)
            {
                ifCore10();
            }
            if (core12.isOn)
            {

                ifCore12();
            }
            if (core14.isOn)
            {
                ifCore14();
            }
            if (core16.isOn)
            {
                ifCore16();
            }
            if (core18.isOn)
            {

                ifCore18();
            }
            if (core20.isOn)
            {

                ifCore20();
            }
            if (core3.isOn)
            {
                ifCore3();
            }



        }
        else if (!AM2Plus.isOn && kiekSocketu == 1 && kiekCoru == 0)
        {
            // No socket and no core filter remains, so all of the first x entries are shown again
            // and the counter returns to 0. Example: only AM2+ was on with no cores (counter 1,
            // kiekCoru 0); switching AM2+ off restores the full list.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);

            }
            kiekSocketu--;

        }

    }

    /// <summary>
    /// Same counting scheme as ifAM2Plus, keyed on the AM3 toggle and the exact socket string AM3.
    /// It shares kiekSocketu and kiekCoru with the other socket methods, so AM3 parts join or leave
    /// a union with the other sockets' matches.
    /// </summary>
    public void ifAM3()
    {
        // A zero count means no socket is selected yet, so the list is emptied before AM3 matches
        // are added.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }
        }
        // Every core toggle must be off for this branch, so every AM3 item is shown regardless of
        // Cores.
        if (AM3.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // Needs a ProcessorInfo on each of the first x entries or their children, because
                // Socket is read without a null check.
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM3")
                {
                    Inventory[i].SetActive(true);
                }
            }
            // One more socket is counted; the off branches compare this total against 1 to choose
            // between hiding only AM3 parts and rebuilding the whole view.
            kiekSocketu++;

        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // With a core toggle on but AM3 off, this block does nothing and the counter is not
            // raised.
            if (AM3.isOn)
            {
                for (int i = 0; i < x; i++)
                {

                    string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (s == "AM3")
                    {
                        // An AM3 item is shown when its Cores equals a count whose toggle is on,
                        // checked for all twelve counts in turn. Example: with core6 on, a
                        // six-core AM3 part is shown and a four-core one keeps its current state.
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        {
                            Inventory[i].SetActive(true);
                        }

                    }


                }
                // Incremented once after the loop, even if no AM3 part matched the chosen core
                // counts.
                kiekSocketu++;
            }
        }

        // AM3 turned off while another socket is still counted: only AM3 parts are hidden and the
        // counter drops by one.
        if (!AM3.isOn && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM3")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekSocketu--;

        }
        else if (!AM3.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {

            // AM3 was the only counted socket and core filters are in use, so the whole list is
            // cleared and the core filters are replayed on their own.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }

            kiekSocketu--;
            // Zeroed before the replay so the ifCore methods start from a zero count rather than
            // the stale one.
            kiekCoru = 0;

            // Each core method runs only if its toggle is on, with core3 called last.
            if (core1.isOn)
            {
                ifCore1();
            }
            if (core2.isOn)
            {

                ifCore2();
            }
            if (core4.isOn)
            {

                ifCore4();
            }
            if (core8.isOn)
            {
                ifCore8();
            }
            if (core6.isOn)
            {

                ifCore6();
            }
            if (core10.isOn)
            {
                ifCore10();
            }
            if (core12.isOn)
            {

                ifCore12();
            }
            if (core14.isOn)
            {
                ifCore14();
            }
            if (core16.isOn)
            {
                ifCore16();
            }
            if (core18.isOn)
            {

                ifCore18();
            }
            if (core20.isOn)
            {

                ifCore20();
            }
            if (core3.isOn)
            {
                ifCore3();
            }



        }
        else if (!AM3.isOn && kiekSocketu == 1 && kiekCoru == 0)
        {
            // Last socket removed with no core filter counted, so every one of the first x entries
            // becomes visible and the counter returns to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekSocketu--;
        }
    }

    /// <summary>
    /// Applies the AM3Plus toggle with the same steps as the other socket methods, matching the
    /// exact string AM3+. Its result depends on kiekSocketu and kiekCoru as left by earlier calls
    /// to any socket or core method.
    /// </summary>
    public void ifAM3Plus()
    {
        // Empties the view when no socket is counted, so that only AM3+ parts appear after the
        // step below.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }
        }
        // Only the socket toggle is on, so AM3+ parts of every core count are shown.
        if (AM3Plus.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {

                // A missing ProcessorInfo on any of the first x entries would break this read,
                // since the result is used directly.
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM3+")
                {
                    Inventory[i].SetActive(true);
                }

            }
            // Counted as an active socket filter.
            kiekSocketu++;

        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // The socket toggle must be on for the core-based filter to run; otherwise the counter
            // is left unchanged.
            if (AM3Plus.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (s == "AM3+")
                    {
                        // Shows an AM3+ part whose Cores equals any count with its toggle on.
                        // Example: with core8 and core16 on, 8-core and 16-core AM3+ parts are
                        // shown and a 12-core one is not.
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        {
                            Inventory[i].SetActive(true);
                        }

                    }


                }
                // Raised once after scanning, whatever the number of matches.
                kiekSocketu++;
            }
        }
        // With other sockets still selected, removing AM3+ hides just the AM3+ parts.
        if (!AM3Plus.isOn && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM3+")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekSocketu--;

        }
        else if (!AM3Plus.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {

            // AM3+ was the last counted socket while core filters are counted: clear all, then
            // rebuild from the core toggles.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }

            kiekSocketu--;
            // Reset before the replay so the ifCore calls start from zero.
            kiekCoru = 0;
            // Calls the core method of each core toggle that is on, with core3 last.
            if (core1.isOn)
            {
                ifCore1();
            }
            if (core2.isOn)
            {

                ifCore2();
            }
            if (core4.isOn)
            {

                ifCore4();
            }
            if (core8.isOn)
            {
                ifCore8();
            }
            if (core6.isOn)
            {

                ifCore6();
            }
            if (core10.isOn)
            {
                ifCore10();
            }
            if (core12.isOn)
            {

                ifCore12();
            }
            if (core14.isOn)
            {
                ifCore14();
            }
            if (core16.isOn)
            {
                ifCore16();
            }
            if (core18.isOn)
            {

                ifCore18();
            }
            if (core20.isOn)
            {

                ifCore20();
            }
            if (core3.isOn)
            {
                ifCore3();
            }


        }
        else if (!AM3Plus.isOn && kiekSocketu == 1 && kiekCoru == 0)
        {
            // No filters remain, so the full list of x items is shown and the counter is brought
            // back to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekSocketu--;

        }

    }

    /// <summary>
    /// Applies the AM4 toggle with the same steps as the other socket methods, matching the exact
    /// socket string AM4 and sharing their counters.
    /// </summary>
    public void ifAM4()
    {
        // Starts from an empty view when no socket filter is counted yet.
        if (kiekSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // Socket-only branch: no core toggle is on, so every AM4 part is shown.
        if (AM4.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn && !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn && !core16.isOn && !core18.isOn && !core20.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // Each of the first x entries needs a ProcessorInfo on itself or a child for this
                // read to succeed.
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM4")
                {
                    Inventory[i].SetActive(true);
                }

            }
            // AM4 now counts as an active socket filter.
            kiekSocketu++;

        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn || core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn || core18.isOn || core20.isOn)
        {
            // Core filters are in use; AM4 must also be on for anything to be shown or counted.
            if (AM4.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                    if (s == "AM4")
                    {
                        // An AM4 part is shown when its Cores matches any core toggle that is on.
                        // Example: with core12 on, a 12-core AM4 part is shown and a 16-core one
                        // is not.
                        if (core3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 3)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core1.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 1)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core2.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 2)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core4.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 4)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core8.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 8)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core6.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 6)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core10.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 10)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core12.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 12)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core14.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 14)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core16.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 16)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core18.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 18)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (core20.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores == 20)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // Counted once per call after the loop.
                kiekSocketu++;
            }
        }

        // Other sockets remain counted, so only AM4 parts are hidden and one is taken off the
        // count.
        if (!AM4.isOn && kiekSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string s = Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket;
                if (s == "AM4")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekSocketu--;

        }
        else if (!AM4.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // AM4 was the only counted socket and core filters are counted, so the view is cleared
            // before the core filters rebuild it.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }
            kiekSocketu--;
            // Zeroed so the replayed ifCore calls see a zero count.
            kiekCoru = 0;
            // Replays each core method whose toggle is on.
            if (core1.isOn)
            {
                ifCore1();
            }
            if (core2.isOn)
            {

                ifCore2();
            }
            if (core4.isOn)
            {

                ifCore4();
            }
            if (core8.isOn)
            {
                ifCore8();
            }
            if (core6.isOn)
            {

                ifCore6();
            }
            if (core10.isOn)
            {
                ifCore10();
            }
            if (core12.isOn)
            {

                ifCore12();
            }
            if (core14.isOn)
            {
                ifCore14();
            }
            if (core16.isOn)
            {
                ifCore16();
            }
            if (core18.isOn)
            {

                ifCore18();
            }
            if (core20.isOn)
            {

                ifCore20();
            }
            if (core3.isOn)
            {
                ifCore3();
            }
        }
        else if (!AM4.isOn && kiekSocketu == 1 && kiekCoru == 0)
        {
            // Nothing is filtered any more, so all x entries are shown and the counter returns to
            // 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekSocketu--;
        }
    }

    /// <summary>
    /// Applies the gddr2 toggle to graphics cards. It follows the socket methods' scheme, with
    /// kiekGPURAM counting memory-type filters, kiekVRAM counting size filters and the gb toggles
    /// selecting VRAM ranges. It reads GraphicsCardInfo from the same Inventory entries the socket
    /// methods read ProcessorInfo from.
    /// </summary>
    public void ifgddr2()
    {
        // No memory type is counted yet, so the list is emptied and only GDDR2 matches are added
        // below.
        if (kiekGPURAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // Memory-type only: no gb toggle is on, so every card whose MemoryType is exactly GDDR2 is
        // shown.
        if (gddr2.isOn && !gb1.isOn && !gb2.isOn && !gb4.isOn && !gb6.isOn && !gb8.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // MemoryType comes from a GraphicsCardInfo on the entry or a child, read without a
                // null check, so each of the first x entries must carry one when this runs.
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "GDDR2")
                {
                    Inventory[i].SetActive(true);
                }

            }
            // Counts GDDR2 as an active memory-type filter; the off branches compare this total
            // against 1.
            kiekGPURAM++;

        }
        else if (gb1.isOn || gb2.isOn || gb4.isOn || gb6.isOn || gb8.isOn)
        {
            // A gb toggle is on; GDDR2 cards are shown only if the gddr2 toggle is also on and
            // their VRAM falls in a selected range.
            if (gddr2.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                    if (s == "GDDR2")
                    {
                        // gb1 has no lower bound: any VRAM below 1555 passes, so 1024 or 0 both
                        // match.
                        if (gb1.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 1555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        // gb2 takes values strictly between 1555 and 2555. Example: 2048 passes,
                        // while exactly 1555 fits neither gb1 nor gb2.
                        if (gb2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 1555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 2555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        // gb4 starts above 3555, so values from 2555 through 3555, such as 3072,
                        // match no size toggle. Example: 4096 passes here.
                        if (gb4.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 3555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 4555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        // gb6 takes values strictly between 5555 and 6555, such as 6144.
                        if (gb6.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 5555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 6555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        // gb8 takes values strictly between 7555 and 8555, such as 8192. Anything
                        // at or above 8555 matches none of the ranges in this file.
                        if (gb8.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 7555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 8555)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }


                }
                // Raised once after the loop, even when no GDDR2 card fell in a chosen range.
                kiekGPURAM++;
            }
        }

        // Other memory types are still counted, so only GDDR2 cards are hidden, whatever their
        // VRAM.
        if (!gddr2.isOn && kiekGPURAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "GDDR2")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekGPURAM--;

        }
        else if (!gddr2.isOn && kiekGPURAM >= 1 && kiekVRAM >= 1)
        {

            // GDDR2 was the last counted memory type (count 1) and size filters are counted, so
            // the list is cleared for a rebuild from the gb toggles.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // kiekVRAM is zeroed before the ifVRAM calls, so they run against a zero count instead
            // of the old total.
            kiekVRAM = 0;
            kiekGPURAM--;

            // Calls the size method of each gb toggle that is on, in order 1, 2, 4, 6, 8.
            if (gb1.isOn)
            {
                ifVRAM1();
            }
            if (gb2.isOn)
            {

                ifVRAM2();
            }
            if (gb4.isOn)
            {

                ifVRAM4();
            }
            if (gb6.isOn)
            {
                ifVRAM6();
            }
            if (gb8.isOn)
            {

                ifVRAM8();
            }

        }
        else if (!gddr2.isOn && kiekGPURAM == 1 && kiekVRAM == 0)
        {
            // No memory type or size filter remains, so every one of the first x entries is shown
            // and kiekGPURAM returns to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekGPURAM--;
        }
    }

    /// <summary>
    /// Applies the ddr3 toggle using the exact MemoryType string DDR3 and the shared kiekGPURAM and
    /// kiekVRAM counters, so DDR3 cards join or leave a union with the other memory types.
    /// </summary>
    public void ifddr3()
    {
        // Empties the view when no memory type is counted yet.
        if (kiekGPURAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }
        }
        // No size toggle is on, so every DDR3 card is shown whatever its VRAM.
        if (ddr3.isOn && !gb1.isOn && !gb2.isOn && !gb4.isOn && !gb6.isOn && !gb8.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // Requires a GraphicsCardInfo on each of the first x entries or their children.
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "DDR3")
                {
                    Inventory[i].SetActive(true);
                }

            }
            // DDR3 is counted as an active memory-type filter.
            kiekGPURAM++;
        }
        else if (gb1.isOn || gb2.isOn || gb4.isOn || gb6.isOn || gb8.isOn)
        {
            // With a gb toggle on, DDR3 cards are shown only while ddr3 is on; otherwise nothing
            // changes and nothing is counted.
            if (ddr3.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                    if (s == "DDR3")
                    {
                        // Same VRAM ranges as the other memory methods. Example: a DDR3 card with
                        // VRAM 1024 and gb1 on is shown; with only gb2 on it is not.
                        if (gb1.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 1555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 1555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 2555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb4.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 3555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 4555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb6.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 5555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 6555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb8.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 7555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 8555)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }


                }
                // Counted once per call after the scan.
                kiekGPURAM++;
            }
        }

        // DDR3 turned off while another type is counted: only DDR3 cards are hidden.
        if (!ddr3.isOn && kiekGPURAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "DDR3")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekGPURAM--;

        }
        else if (!ddr3.isOn && kiekGPURAM >= 1 && kiekVRAM >= 1)
        {

            // DDR3 was the last counted type and kiekVRAM is above zero, so the list is cleared
            // and rebuilt from the size toggles.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }

            // Reset so the replayed ifVRAM calls start from zero.
            kiekVRAM = 0;
            kiekGPURAM--;

            // Each size method runs only if its gb toggle is on.
            if (gb1.isOn)
            {
                ifVRAM1();
            }
            if (gb2.isOn)
            {

                ifVRAM2();
            }
            if (gb4.isOn)
            {

                ifVRAM4();
            }
            if (gb6.isOn)
            {
                ifVRAM6();
            }
            if (gb8.isOn)
            {

                ifVRAM8();
            }

        }
        else if (!ddr3.isOn && kiekGPURAM == 1 && kiekVRAM == 0)
        {
            // Nothing filters the list any more, so all x entries are shown and the counter drops
            // to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekGPURAM--;
        }
    }

    /// <summary>
    /// Applies the gddr3 toggle, matching the exact string GDDR3, with the same counters and gb
    /// ranges as the other memory methods.
    /// </summary>
    public void ifgddr3()
    {
        // No memory type is counted yet, so the view starts empty before GDDR3 cards are added.
        if (kiekGPURAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }
        }
        // Only the type toggle applies, so all GDDR3 cards are shown.
        if (gddr3.isOn && !gb1.isOn && !gb2.isOn && !gb4.isOn && !gb6.isOn && !gb8.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // Each of the first x entries must have a GraphicsCardInfo for this read.
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "GDDR3")
                {
                    Inventory[i].SetActive(true);
                }

            }
            // GDDR3 becomes one more counted memory-type filter.
            kiekGPURAM++;
        }
        else if (gb1.isOn || gb2.isOn || gb4.isOn || gb6.isOn || gb8.isOn)
        {
            // Size toggles are on; gddr3 must also be on before any card is shown or counted.
            if (gddr3.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                    if (s == "GDDR3")
                    {
                        // A GDDR3 card is shown if its VRAM lies in any selected range. Example:
                        // with gb4 and gb8 on, VRAM 4096 and 8192 both pass and 6144 does not.
                        if (gb1.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 1555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 1555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 2555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb4.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 3555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 4555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb6.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 5555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 6555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb8.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 7555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 8555)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }


                }
                // Raised once per call regardless of match count.
                kiekGPURAM++;
            }
        }

        // With other memory types still counted, turning GDDR3 off hides just the GDDR3 cards.
        if (!gddr3.isOn && kiekGPURAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "GDDR3")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekGPURAM--;

        }
        else if (!gddr3.isOn && kiekGPURAM >= 1 && kiekVRAM >= 1)
        {

            // GDDR3 was the only counted type and size filters are counted, so every card is
            // hidden before the gb toggles are replayed.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }

            // Zeroed so the ifVRAM calls start from a zero count.
            kiekVRAM = 0;
            kiekGPURAM--;

            // Replays the size method for each gb toggle that is on.
            if (gb1.isOn)
            {
                ifVRAM1();
            }
            if (gb2.isOn)
            {

                ifVRAM2();
            }
            if (gb4.isOn)
            {

                ifVRAM4();
            }
            if (gb6.isOn)
            {
                ifVRAM6();
            }
            if (gb8.isOn)
            {

                ifVRAM8();
            }

        }
        else if (!gddr3.isOn && kiekGPURAM == 1 && kiekVRAM == 0)
        {
            // With no filter left, all x entries are shown and kiekGPURAM returns to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekGPURAM--;
        }
    }

    /// <summary>
    /// Applies the gddr5 toggle with the exact MemoryType string GDDR5, following the same steps
    /// and shared counters as the other memory methods.
    /// </summary>
    public void ifgddr5()
    {
        // No memory type is counted, so the list is emptied first.
        if (kiekGPURAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // No gb toggle is on, so every GDDR5 card is shown.
        if (gddr5.isOn && !gb1.isOn && !gb2.isOn && !gb4.isOn && !gb6.isOn && !gb8.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // A GraphicsCardInfo must be found on each of the first x entries or their
                // children.
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "GDDR5")
                {
                    Inventory[i].SetActive(true);
                }

            }
            // Counts GDDR5 as an active memory-type filter.
            kiekGPURAM++;
        }
        else if (gb1.isOn || gb2.isOn || gb4.isOn || gb6.isOn || gb8.isOn)
        {
            // Size filters are on; GDDR5 cards are considered only while gddr5 is on.
            if (gddr5.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                    if (s == "GDDR5")
                    {
                        // Shows a GDDR5 card whose VRAM falls in any selected range. Example: with
                        // gb6 on, VRAM 6144 passes, while 5555 or 6555 do not because the bounds
                        // are strict.
                        if (gb1.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 1555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 1555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 2555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb4.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 3555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 4555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb6.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 5555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 6555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb8.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 7555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 8555)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }

                }
                // Raised once after the loop.
                kiekGPURAM++;
            }
        }

        // Other memory types remain counted, so only GDDR5 cards are hidden.
        if (!gddr5.isOn && kiekGPURAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string s = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if (s == "GDDR5")
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekGPURAM--;

        }
        else if (!gddr5.isOn && kiekGPURAM >= 1 && kiekVRAM >= 1)
        {

            // GDDR5 was the last counted type and size filters are counted, so the view is cleared
            // for a rebuild from the gb toggles.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);

            }

            // Reset so the replayed size methods see a zero count.
            kiekVRAM = 0;
            kiekGPURAM--;

            // Calls each size method whose gb toggle is on, in order 1, 2, 4, 6, 8.
            if (gb1.isOn)
            {
                ifVRAM1();
            }
            if (gb2.isOn)
            {

                ifVRAM2();
            }
            if (gb4.isOn)
            {

                ifVRAM4();
            }
            if (gb6.isOn)
            {
                ifVRAM6();
            }
            if (gb8.isOn)
            {

                ifVRAM8();
            }

        }
        else if (!gddr5.isOn && kiekGPURAM == 1 && kiekVRAM == 0)
        {
            // No type or size filter remains, so every one of the first x entries is shown again
            // and kiekGPURAM drops to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekGPURAM--;
        }
    }
}
