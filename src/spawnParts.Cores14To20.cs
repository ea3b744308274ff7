/*
 * Four near-identical handlers narrow a processor list by core count, each tied to one core
 * toggle: 14, 16, 18, and anything above 18 for core20. Each is meant to run after its toggle
 * changes. Every handler walks Inventory entries 0 to x-1, reads Cores and Socket from the
 * ProcessorInfo on each entry or its children, and shows or hides the entry with SetActive. State
 * is shared through the partial class: kiekCoru counts the core filters applied, kiekSocketu is
 * tested and zeroed here, and the socket toggles decide whether a core filter is intersected with
 * sockets. When the last core filter goes off, the view falls back to the whole list or to a
 * re-run of the handlers for every socket toggle that is on.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Runs when core14 changes. With core14 on, it adds 14-core entries to the view, filtered by
    /// socket if any socket toggle is on, and raises kiekCoru. With core14 off, it removes those
    /// entries or restores a fallback view. It reads the toggle's current isOn rather than a passed
    /// value, so it must run after the toggle has changed. It must also run exactly once per
    /// change, because each call made with core14 on adds one to kiekCoru.
    /// </summary>
    public void ifCore14()
    {
        // No core filter is applied yet, so the list is emptied before this filter shows its
        // matches; without this the matches would just be added to the full list. When kiekCoru is
        // already 1 or more, entries shown by other core filters stay visible, so core toggles
        // combine as a union. For example, with core16 on (kiekCoru 1), turning core14 on keeps
        // the 16-core entries and adds the 14-core ones.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // core14 is on and none of the eighteen socket options tested here is on. Every 14-core
        // entry is shown, whatever its socket.
        if (core14.isOn == true && LGA1150.isOn == false && LGA1151.isOn == false && LGA775.isOn == false && Socket754.isOn == false && Socket939.isOn == false && AM2.isOn == false && AM3Plus.isOn == false && AM4.isOn == false && LGA1155.isOn == false && LGA2011.isOn == false && LGA1356.isOn == false && LGA1366.isOn == false && LGA1156.isOn == false && LGA1567.isOn == false && AM3.isOn == false && AM2Plus.isOn == false && LGA2066.isOn == false && TR4.isOn == false)
        {
            for (int i = 0; i < x; i++)
            {
                // Every entry in 0..x-1 needs a ProcessorInfo on itself or a child; if
                // GetComponentInChildren returns null, reading Cores throws.
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (kiekIsCoru == 14)
                {
                    Inventory[i].SetActive(true);
                }
            }
            // Counted once per call, not once per matched entry, so kiekCoru stays a count of
            // applied core toggles even when no 14-core entry exists.
            kiekCoru++;
        }
        else if (LGA1150.isOn == true || LGA1151.isOn == true || LGA775.isOn == true || Socket754.isOn == true || Socket939.isOn == true || AM2.isOn == true || AM3Plus.isOn == true || AM4.isOn == true || LGA1155.isOn == true || LGA2011.isOn == true || LGA1356.isOn == true || LGA1366.isOn == true || LGA1156.isOn == true || LGA1567.isOn == true || AM3.isOn == true || AM2Plus.isOn == true || LGA2066.isOn == true || TR4.isOn == true)
        {
            // At least one socket toggle is on here, so 14-core entries are intersected with
            // sockets: an entry becomes visible only when its Socket string equals the name tied
            // to an on toggle. Each socket test is independent, so several on sockets act as a
            // union. Nothing is hidden in this pass; entries that don't match keep whatever state
            // they already had.
            if (core14.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (kiekIsCoru == 14)
                    {
                        if (LGA1150.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1155.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }
                        // The LGA2011 toggle accepts three Socket spellings: LGA2011, LGA2011-v3
                        // and LGA2011-v1. A string with any other suffix doesn't match.
                        if (LGA2011.isOn == true)
                        {
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1151.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA775.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775")
                        {
                            Inventory[i].SetActive(true);
                        }
                        // Socket754 and Socket939 compare against the bare strings 754 and 939,
                        // with no prefix, unlike the LGA names.
                        if (Socket754.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "754")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (Socket939.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "939")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM2.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM4")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA2066.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (TR4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "TR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // Raised only when core14 is on. If this branch is reached with core14 off, the
                // view and the count are left untouched.
                kiekCoru++;
            }
        }
        // The off side runs after the on side in the same call, but each of its branches needs
        // core14 off, so at most one side acts per call. With other core filters still applied
        // (kiekCoru above 1), only the 14-core entries are hidden. Example: core14 and core16 on
        // gives kiekCoru 2; turning core14 off hides the 14-core entries and leaves kiekCoru at 1.
        if (core14.isOn == false && kiekCoru > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (kiekIsCoru == 14)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekCoru--;
        }
        else if (core14.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            // Because the branch above takes every kiekCoru above 1, this runs only when kiekCoru
            // is exactly 1. That means the last core filter is being removed while kiekSocketu is
            // at least 1. The whole list is hidden first, so the socket handlers below start from
            // an empty view.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekCoru--;
            // kiekSocketu is zeroed before any socket handler is called, so those handlers start
            // from 0.
            kiekSocketu = 0;
            // Only socket toggles that are still on get a handler call, in a fixed order from AM2
            // to TR4. An off socket gets no call, so its entries stay hidden after the clear
            // above.
            if (AM2.isOn == true)
            {
                ifAM2();
            }
            if (AM2Plus.isOn == true)
            {
                ifAM2Plus();
            }
            if (AM3.isOn == true)
            {
                ifAM3();
            }
            if (LGA1150.isOn == true)
            {
                if1150();
            }
            if (LGA1567.isOn == true)
            {
                if1567();
            }
            if (LGA1156.isOn == true)
            {
                if1156();
            }
            if (LGA1366.isOn == true)
            {
                if1366();
            }
            if (LGA1356.isOn == true)
            {
                if1356();
            }
            if (AM3Plus.isOn == true)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn == true)
            {
                if1151();
            }
            if (AM4.isOn == true)
            {
                ifAM4();
            }
            if (Socket754.isOn == true)
            {
                if754();
            }
            if (Socket939.isOn == true)
            {
                if939();
            }
            if (LGA775.isOn == true)
            {
                if775();
            }
            if (LGA1155.isOn == true)
            {
                if1155();
            }
            if (LGA2011.isOn == true)
            {
                if2011();
            }
            if (LGA2066.isOn == true)
            {
                if2066();
            }
            if (TR4.isOn == true)
            {
                ifTR4();
            }
        }
        else if (core14.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // The last core filter is being removed and no socket filter is counted. Every entry
            // in 0..x-1 is made visible again, which returns the list to its unfiltered state.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            // Once kiekCoru is back to 0, the next core handler that runs with its toggle on
            // starts by hiding the whole list.
            kiekCoru--;
        }
    }

    /// <summary>
    /// Same flow as ifCore14, but for entries whose Cores is exactly 16. An entry with 15 or 17
    /// cores is matched by none of the handlers in this file, since they test 14, 16, 18 and above
    /// 18.
    /// </summary>
    public void ifCore16()
    {
        // Emptying the list only while kiekCoru is 0 means the first core toggle switched on
        // replaces the current view, and later ones add to it. Example: with only AM4 on and no
        // core filter, turning core16 on hides the AM4 list, then the socket branch below shows
        // only the 16-core AM4 entries.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // 16-core entries are shown regardless of socket, because none of the eighteen socket
        // options tested here is on.
        if (core16.isOn == true && LGA1150.isOn == false && LGA1151.isOn == false && LGA775.isOn == false && Socket754.isOn == false && Socket939.isOn == false && AM2.isOn == false && AM3Plus.isOn == false && AM4.isOn == false && LGA1155.isOn == false && LGA2011.isOn == false && LGA1356.isOn == false && LGA1366.isOn == false && LGA1156.isOn == false && LGA1567.isOn == false && AM3.isOn == false && AM2Plus.isOn == false && LGA2066.isOn == false && TR4.isOn == false)
        {
            for (int i = 0; i < x; i++)
            {
                // Entries with other core counts are not touched here. Hiding them depends on the
                // clear above or on an earlier filter.
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (kiekIsCoru == 16)
                {
                    Inventory[i].SetActive(true);
                }
            }
            // One step per activation. The off side steps kiekCoru back down by one, so the count
            // only stays in balance when on and off calls pair up.
            kiekCoru++;
        }
        else if (LGA1150.isOn == true || LGA1151.isOn == true || LGA775.isOn == true || Socket754.isOn == true || Socket939.isOn == true || AM2.isOn == true || AM3Plus.isOn == true || AM4.isOn == true || LGA1155.isOn == true || LGA2011.isOn == true || LGA1356.isOn == true || LGA1366.isOn == true || LGA1156.isOn == true || LGA1567.isOn == true || AM3.isOn == true || AM2Plus.isOn == true || LGA2066.isOn == true || TR4.isOn == true)
        {
            // Any on socket restricts the 16-core entries to matching sockets. With core16 off,
            // this block does nothing and the off side below acts instead.
            if (core16.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (kiekIsCoru == 16)
                    {
                        if (LGA1150.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1155.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }
                        // LGA2011 is the only socket toggle that matches more than one Socket
                        // string.
                        if (LGA2011.isOn == true)
                        {
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1151.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA775.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775")
                        {
                            Inventory[i].SetActive(true);
                        }
                        // Numeric socket names: Socket754 matches the string 754 and Socket939
                        // matches 939, compared exactly.
                        if (Socket754.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "754")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (Socket939.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "939")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM2.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM4")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA2066.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (TR4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "TR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // kiekCoru is raised even if no 16-core entry had an on socket, so the filter
                // still counts as applied with an empty result.
                kiekCoru++;
            }
        }
        // Other core filters remain, so only the 16-core entries are hidden and the rest of the
        // view is kept. Example: with core14, core16 and core18 on, kiekCoru is 3; turning core16
        // off hides the 16-core entries and leaves kiekCoru at 2.
        if (core16.isOn == false && kiekCoru > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (kiekIsCoru == 16)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekCoru--;
        }
        else if (core16.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            // This was the only core filter and socket filters are counted, so the view is cleared
            // and handed to the socket handlers. Example: core16 plus LGA2066 on, then core16
            // turned off: kiekCoru goes from 1 to 0, and if2066 is called on an empty list.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }

            kiekCoru--;
            // Zeroed before the socket handlers are called, so the value they see starts at 0.
            kiekSocketu = 0;
            // Each socket toggle that is on gets its own handler call, in the same order as in the
            // other core handlers in this file.
            if (AM2.isOn == true)
            {
                ifAM2();
            }
            if (AM2Plus.isOn == true)
            {
                ifAM2Plus();
            }
            if (AM3.isOn == true)
            {
                ifAM3();
            }
            if (LGA1150.isOn == true)
            {
                if1150();
            }
            if (LGA1567.isOn == true)
            {
                if1567();
            }
            if (LGA1156.isOn == true)
            {
                if1156();
            }
            if (LGA1366.isOn == true)
            {
                if1366();
            }
            if (LGA1356.isOn == true)
            {
                if1356();
            }
            if (AM3Plus.isOn == true)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn == true)
            {
                if1151();
            }
            if (AM4.isOn == true)
            {
                ifAM4();
            }
            if (Socket754.isOn == true)
            {
                if754();
            }
            if (Socket939.isOn == true)
            {
                if939();
            }
            if (LGA775.isOn == true)
            {
                if775();
            }
            if (LGA1155.isOn == true)
            {
                if1155();
            }
            if (LGA2011.isOn == true)
            {
                if2011();
            }
            if (LGA2066.isOn == true)
            {
                if2066();
            }
            if (TR4.isOn == true)
            {
                ifTR4();
            }
        }
        else if (core16.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // No core filter is left and kiekSocketu is 0, so all x entries are shown again.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            // kiekCoru returns to 0, so the next core toggle switched on will clear the list
            // before showing its matches.
            kiekCoru--;
        }
    }

    /// <summary>
    /// Handles core18 the same way as the other core handlers, matching entries whose Cores is
    /// exactly 18. Entries above 18 are handled by ifCore20 instead.
    /// </summary>
    public void ifCore18()
    {
        // While kiekCoru is 0, nothing has been narrowed by core count yet, so the list is
        // emptied. Core filters already applied are never cleared by this step.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // core18 is on and all eighteen socket toggles are off, so every 18-core entry is shown
        // without checking Socket.
        if (core18.isOn == true && LGA1150.isOn == false && LGA1151.isOn == false && LGA775.isOn == false && Socket754.isOn == false && Socket939.isOn == false && AM2.isOn == false && AM3Plus.isOn == false && AM4.isOn == false && LGA1155.isOn == false && LGA2011.isOn == false && LGA1356.isOn == false && LGA1366.isOn == false && LGA1156.isOn == false && LGA1567.isOn == false && AM3.isOn == false && AM2Plus.isOn == false && LGA2066.isOn == false && TR4.isOn == false)
        {
            for (int i = 0; i < x; i++)
            {
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                // The test is exactly 18 cores. A 20-core entry is skipped here and is picked up
                // only by the above-18 test in ifCore20.
                if (kiekIsCoru == 18)
                {
                    Inventory[i].SetActive(true);
                }
            }
            // Counts core18 as applied, whether or not any 18-core entry exists.
            kiekCoru++;
        }
        else if (LGA1150.isOn == true || LGA1151.isOn == true || LGA775.isOn == true || Socket754.isOn == true || Socket939.isOn == true || AM2.isOn == true || AM3Plus.isOn == true || AM4.isOn == true || LGA1155.isOn == true || LGA2011.isOn == true || LGA1356.isOn == true || LGA1366.isOn == true || LGA1156.isOn == true || LGA1567.isOn == true || AM3.isOn == true || AM2Plus.isOn == true || LGA2066.isOn == true || TR4.isOn == true)
        {
            // Some socket toggle is on, so 18-core entries are shown only when their Socket
            // matches an on toggle. With core18 off, this whole block is skipped.
            if (core18.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (kiekIsCoru == 18)
                    {
                        if (LGA1150.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1155.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }
                        // Matches LGA2011 and its -v3 and -v1 variants as three separate strings.
                        if (LGA2011.isOn == true)
                        {
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1151.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA775.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (Socket754.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "754")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (Socket939.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "939")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM2.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM4")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA2066.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (TR4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "TR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // Raised only inside the core18-on test, so a call made with core18 off never
                // increments kiekCoru.
                kiekCoru++;
            }
        }
        // With core18 off and more than one core filter counted, only the 18-core entries are
        // hidden. Entries shown by the other core filters stay.
        if (core18.isOn == false && kiekCoru > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (kiekIsCoru == 18)
                {
                    Inventory[i].SetActive(false);
                }
            }
            // kiekCoru was above 1 on entry, so after this step it is still at least 1.
            kiekCoru--;
        }
        else if (core18.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            // kiekCoru is exactly 1 here and socket filters are counted, so removing core18 clears
            // the list and hands it back to the socket handlers.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekCoru--;
            kiekSocketu = 0;
            // Example: with LGA1151 and AM4 on and core18 turned off, the list is cleared, then
            // if1151 runs before ifAM4, because LGA1151 is tested earlier in this chain.
            if (AM2.isOn == true)
            {
                ifAM2();
            }
            if (AM2Plus.isOn == true)
            {
                ifAM2Plus();
            }
            if (AM3.isOn == true)
            {
                ifAM3();
            }
            if (LGA1150.isOn == true)
            {
                if1150();
            }
            if (LGA1567.isOn == true)
            {
                if1567();
            }
            if (LGA1156.isOn == true)
            {
                if1156();
            }
            if (LGA1366.isOn == true)
            {
                if1366();
            }
            if (LGA1356.isOn == true)
            {
                if1356();
            }
            if (AM3Plus.isOn == true)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn == true)
            {
                if1151();
            }
            if (AM4.isOn == true)
            {
                ifAM4();
            }
            if (Socket754.isOn == true)
            {
                if754();
            }
            if (Socket939.isOn == true)
            {
                if939();
            }
            if (LGA775.isOn == true)
            {
                if775();
            }
            if (LGA1155.isOn == true)
            {
                if1155();
            }
            if (LGA2011.isOn == true)
            {
                if2011();
            }
            if (LGA2066.isOn == true)
            {
                if2066();
            }
            if (TR4.isOn == true)
            {
                ifTR4();
            }
        }
        else if (core18.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // The last core filter is being removed and kiekSocketu is 0, so the list falls back
            // to showing every entry. This includes entries hidden by the clear at the top of an
            // earlier call.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            // Leaves kiekCoru at 0, ready for the next core handler to clear the list on its first
            // activation.
            kiekCoru--;
        }
    }

    /// <summary>
    /// Treats core20 as everything above 18 cores: the test is Cores &gt; 18 throughout. So entries
    /// with 19, 20, 24 or 64 cores all match, while exactly 18 is left to ifCore18.
    /// </summary>
    public void ifCore20()
    {
        // The list is cleared only when no core filter is applied yet. With others already
        // applied, entries above 18 cores are added to their view.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // No socket toggle is on, so every entry above 18 cores is shown regardless of its Socket.
        if (core20.isOn == true && LGA1150.isOn == false && LGA1151.isOn == false && LGA775.isOn == false && Socket754.isOn == false && Socket939.isOn == false && AM2.isOn == false && AM3Plus.isOn == false && AM4.isOn == false && LGA1155.isOn == false && LGA2011.isOn == false && LGA1356.isOn == false && LGA1366.isOn == false && LGA1156.isOn == false && LGA1567.isOn == false && AM3.isOn == false && AM2Plus.isOn == false && LGA2066.isOn == false && TR4.isOn == false)
        {
            for (int i = 0; i < x; i++)
            {
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                // Example: Cores 28 passes (28 > 18). Cores 18 fails, so that entry keeps its
                // current state.
                if (kiekIsCoru > 18)
                {
                    Inventory[i].SetActive(true);
                }
            }
            // One increment per call made with core20 on, however many entries matched.
            kiekCoru++;
        }
        else if (LGA1150.isOn == true || LGA1151.isOn == true || LGA775.isOn == true || Socket754.isOn == true || Socket939.isOn == true || AM2.isOn == true || AM3Plus.isOn == true || AM4.isOn == true || LGA1155.isOn == true || LGA2011.isOn == true || LGA1356.isOn == true || LGA1366.isOn == true || LGA1156.isOn == true || LGA1567.isOn == true || AM3.isOn == true || AM2Plus.isOn == true || LGA2066.isOn == true || TR4.isOn == true)
        {
            // Sockets are on, so entries above 18 cores must also match an on socket. With core20
            // off, nothing in this block runs.
            if (core20.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (kiekIsCoru > 18)
                    {
                        if (LGA1150.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1155.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA2011.isOn == true)
                        {
                            // The LGA2011 toggle accepts three Socket spellings.
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1151.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA775.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (Socket754.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "754")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (Socket939.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "939")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM2.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3Plus.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM4")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA2066.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (TR4.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "TR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // kiekCoru rises here even when no entry above 18 cores matched an on socket.
                kiekCoru++;
            }
        }
        // Removing core20 while other core filters remain hides every entry above 18 cores. It
        // uses the same > 18 test as the show step, so exactly that set is taken back out.
        if (core20.isOn == false && kiekCoru > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int kiekIsCoru = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (kiekIsCoru > 18)
                {
                    Inventory[i].SetActive(false);
                }
            }
            // Steps kiekCoru down by one, matching the single increment made when core20 was
            // turned on.
            kiekCoru--;
        }
        else if (core20.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // This is the final core filter (kiekCoru 1) with socket filters counted. After this
            // step kiekCoru is 0.
            kiekCoru--;
            // Reset before the handler calls below, so they start with kiekSocketu at 0.
            kiekSocketu = 0;
            // Only the handlers whose socket toggle is on are called, in the fixed AM2-to-TR4
            // order shared by all core handlers here.
            if (AM2.isOn == true)
            {
                ifAM2();
            }
            if (AM2Plus.isOn == true)
            {
                ifAM2Plus();
            }
            if (AM3.isOn == true)
            {
                ifAM3();
            }
            if (LGA1150.isOn == true)
            {
                if1150();
            }
            if (LGA1567.isOn == true)
            {
                if1567();
            }
            if (LGA1156.isOn == true)
            {
                if1156();
            }
            if (LGA1366.isOn == true)
            {
                if1366();
            }
            if (LGA1356.isOn == true)
            {
                if1356();
            }
            if (AM3Plus.isOn == true)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn == true)
            {
                if1151();
            }
            if (AM4.isOn == true)
            {
                ifAM4();
            }
            if (Socket754.isOn == true)
            {
                if754();
            }
            if (Socket939.isOn == true)
            {
                if939();
            }
            if (LGA775.isOn == true)
            {
                if775();
            }
            if (LGA1155.isOn == true)
            {
                if1155();
            }
            if (LGA2011.isOn == true)
            {
                if2011();
            }
            if (LGA2066.isOn == true)
            {
                if2066();
            }
            if (TR4.isOn == true)
            {
                ifTR4();
            }
        }
        else if (core20.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // Neither a core filter nor a counted socket filter remains, so all x entries are
            // shown again.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            // With kiekCoru at 0, the next core toggle switched on clears the list before showing
            // its matches.
            kiekCoru--;
        }
    }
}
