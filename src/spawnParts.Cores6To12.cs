/*
 * Filters a processor inventory by core count, with one method each for the 6-, 8-, 10- and
 * 12-core toggles, all built to the same pattern. Each method reads its own toggle and eighteen
 * socket toggles, then turns the GameObjects in the first x entries of Inventory on or off by the
 * Cores and Socket values of their ProcessorInfo component. Two shared counters carry state
 * between calls. kiekCoru goes up by one on each call that applies a core filter and down by one
 * on each call that removes one. kiekSocketu is read, and set to zero, when the last core filter
 * goes while socket filters remain. In that case the list is hidden and the class's socket
 * handlers are called again to build it.
 */
using System;
using System.Security.Permissions;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Random = UnityEngine.Random;
using UnityEngine.Purchasing.Extension;


public partial class spawnParts : MonoBehaviour
{

    /// <summary>
    /// Handles a change of the core6 toggle. When the toggle is on, it shows 6-core items: all of
    /// them, or only those on a ticked socket if any socket toggle is on. It then raises kiekCoru
    /// by one. When the toggle is off, it picks one of three undo paths by the values of kiekCoru
    /// and kiekSocketu. The order of the steps matters. The hide-all step for kiekCoru == 0 must
    /// run before any reveal, so that the first core filter narrows a blank list instead of adding
    /// to a full one.
    /// </summary>
    public void ifCore6()
    {
        // A kiekCoru of zero means no core filter is applied yet, so the whole list is hidden
        // before this filter shows its matches.
        if(kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // This branch runs only when core6 is ticked and none of the eighteen sockets named here is
        // ticked. It reveals every 6-core processor without regard to socket.
        if((core6.isOn) && (!LGA1150.isOn)&& (!LGA1151.isOn) && (!LGA775.isOn) && (!Socket754.isOn) && (!Socket939.isOn) && (!AM2.isOn) && (!AM3Plus.isOn) && (!AM4.isOn) && (!LGA1155.isOn) && (!LGA2011.isOn) && (!LGA1356.isOn) && (!LGA1366.isOn) && (!LGA1156.isOn) && (!LGA1567.isOn) && (!AM3.isOn) && (!AM2Plus.isOn) && (!LGA2066.isOn) && (!TR4.isOn))
        {
            // Only SetActive(true) is called in this loop, so items already shown by another
            // ticked core filter stay visible. The view is the union of all ticked core counts.
            for(int j = 0; j < x; j++)
            {
                // Cores is read from the ProcessorInfo on the item or one of its children. Only an
                // exact value of 6 counts, so 4- or 8-core items are left in whatever state they
                // already had.
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                if (coress == 6)
                {
                    Inventory[j].SetActive(true);

                }
            }
            // Counts this filter as applied. Example: ticking core6 and then core8 with no socket
            // ticked leaves kiekCoru at 2. The undo branches below use that value to tell whether
            // other core filters are still active.
            ++kiekCoru;
        }
        else if(LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // When a socket is ticked but core6 is off, nothing happens here and kiekCoru is not
            // changed. The off-handling after this block decides what to do instead.
            if(core6.isOn)
            {
                for (int j = 0; j < x; j++)
                {
                    int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                    // An item is shown only if it has 6 cores and its Socket string equals the
                    // string of a ticked socket toggle. Nothing is hidden in this loop. If two
                    // checks match the same item, it is simply set active twice.
                    if(coress == 6)
                    {
                        if ((LGA1150.isOn)&& (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150"))
                            Inventory[j].SetActive(true);
                        if ((LGA1155.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155"))
                            Inventory[j].SetActive(true);
                        // LGA2011 is the only toggle that accepts more than one string: "LGA2011",
                        // "LGA2011-v1" and "LGA2011-v3" all count as a match.
                        if ((LGA2011.isOn) && ((Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")))
                            Inventory[j].SetActive(true);
                        // Some socket strings differ from the toggle names: AM2Plus matches "AM2+"
                        // and AM3Plus matches "AM3+". Adding a socket needs its exact string here
                        // and in the three sibling methods.
                        if ((AM2Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+"))
                            Inventory[j].SetActive(true);
                        if ((AM3.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3"))
                            Inventory[j].SetActive(true);
                        if ((LGA1356.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356"))
                            Inventory[j].SetActive(true);
                        if ((LGA1366.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366"))
                            Inventory[j].SetActive(true);
                        if ((LGA1156.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156"))
                            Inventory[j].SetActive(true);
                        if ((LGA1567.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567"))
                            Inventory[j].SetActive(true);
                        if ((LGA1151.isOn)  && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151"))
                            Inventory[j].SetActive(true);
                        if ((LGA775.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775"))
                            Inventory[j].SetActive(true);
                        // Socket754 and Socket939 compare against the bare strings "754" and
                        // "939", not against their toggle names.
                        if ((Socket754.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "754"))
                            Inventory[j].SetActive(true);
                        if ((Socket939.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "939"))
                            Inventory[j].SetActive(true);
                        if ((AM2.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2"))
                            Inventory[j].SetActive(true);
                        if ((AM3Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+"))
                            Inventory[j].SetActive(true);
                        if ((AM4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM4"))
                            Inventory[j].SetActive(true);
                        if ((LGA2066.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066"))
                            Inventory[j].SetActive(true);
                        if ((TR4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "TR4"))
                            Inventory[j].SetActive(true);
                    }
                }
                // The count goes up only when core6 is on, so a call that enters the socket branch
                // with core6 off leaves kiekCoru unchanged.
                ++kiekCoru;
            }
        }
        // Undo path one: core6 is turned off while another core filter is still counted. Each item
        // has a single Cores value, so hiding just the 6-core items leaves the other filters'
        // matches in place. Example: core6 and core8 ticked, kiekCoru 2. Unticking core6 hides the
        // 6-core items, leaves the 8-core items shown and brings kiekCoru to 1.
        if((core6.isOn == false) && (kiekCoru > 1))
        {
            for (int j = 0; j < x; j++)
            {
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                if (coress == 6)
                {
                    Inventory[j].SetActive(false);

                }
            }
            // Lowers the count so that the next removal can see whether it is the last core
            // filter.
            kiekCoru--;
        }
        else if((core6.isOn == false) && (kiekCoru >= 1) && (kiekSocketu >= 1))
        {
            // Undo path two: the last core filter is gone but socket filters are counted. Hiding
            // only the 6-core items cannot give back the socket-only view, because items with
            // other core counts on ticked sockets were hidden when the first core filter was
            // applied. So the whole list is hidden and then rebuilt from the socket toggles.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(false);
            }
            // To reach this branch, kiekCoru must be exactly 1, since any value above 1 took the
            // first undo path. After this decrement it is therefore zero when the socket handlers
            // run.
            --kiekCoru;
            // kiekSocketu is set to zero before the socket handlers below run again. After this
            // line its value is whatever those calls set.
            kiekSocketu = 0;
            // The handler of each ticked socket toggle is called once, in this fixed order. Each
            // one starts from an all-hidden list with no core filter counted.
            if (AM2.isOn)
            {
                ifAM2();
            }
            if (AM2Plus.isOn)
            {
                ifAM2Plus();
            }
            if (AM3.isOn)
            {
                ifAM3();
            }
            if (LGA1150.isOn)
            {
                if1150();
            }
            if (LGA1567.isOn)
            {
                if1567();
            }
            if (LGA1156.isOn)
            {
                if1156();
            }
            if (LGA1366.isOn)
            {
                if1366();
            }
            if (LGA1356.isOn)
            {
                if1356();
            }
            if (AM3Plus.isOn)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn)
            {
                if1151();
            }
            if (AM4.isOn)
            {
                ifAM4();
            }
            if (Socket754.isOn)
            {
                if754();
            }
            if (Socket939.isOn)
            {
                if939();
            }
            if (LGA775.isOn)
            {
                if775();
            }
            if (LGA1155.isOn)
            {
                if1155();
            }
            if (LGA2011.isOn)
            {
                if2011();
            }
            if (LGA2066.isOn)
            {
                if2066();
            }
            if (TR4.isOn)
            {
                ifTR4();
            }
        }
        else if((core6.isOn == false) && (kiekCoru == 1) && (kiekSocketu == 0)) 
        {
            // Undo path three: the last core filter is removed and kiekSocketu is zero, so no
            // filter is left and every item is shown again. Example: only core6 ticked, kiekCoru
            // 1. Unticking it shows all x items and sets kiekCoru to 0.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(true);
            }
            kiekCoru--;
        }
    }
    /// <summary>
    /// Runs the same steps as ifCore6, but with the core8 toggle and a Cores value of 8. The two
    /// methods share kiekCoru and kiekSocketu, so ticking and unticking them in any order keeps a
    /// single count of active core filters across both.
    /// </summary>
    public void ifCore8()
    {
        // The list is hidden only when no core filter of any count is active. If core6 is already
        // ticked, kiekCoru is at least 1, so the 6-core items stay visible while 8-core items are
        // added.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // This branch runs only when no socket among the eighteen named here is ticked. It reveals
        // all 8-core items.
        if ((core8.isOn) && (!LGA1150.isOn) && (!LGA1151.isOn) && (!LGA775.isOn) && (!Socket754.isOn) && (!Socket939.isOn) && (!AM2.isOn) && (!AM3Plus.isOn) && (!AM4.isOn) && (!LGA1155.isOn) && (!LGA2011.isOn) && (!LGA1356.isOn) && (!LGA1366.isOn) && (!LGA1156.isOn) && (!LGA1567.isOn) && (!AM3.isOn) && (!AM2Plus.isOn) && (!LGA2066.isOn) && (!TR4.isOn))
        {
            for (int j = 0; j < x; j++)
            {
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                // Matches Cores of exactly 8. A 6-core item shown earlier by ifCore6 is not
                // touched here.
                if (coress == 8)
                {
                    Inventory[j].SetActive(true);

                }
            }
            // Example: with core6 already ticked and no socket, kiekCoru goes from 1 to 2 here.
            ++kiekCoru;
        }
        else if (LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // Inside the socket branch, the reveal needs core8 to be on. If it is off, control
            // falls through to the undo checks below.
            if (core8.isOn)
            {
                for (int j = 0; j < x; j++)
                {
                    int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (coress == 8)
                    {
                        // Each socket check stands on its own. With two sockets ticked, an 8-core
                        // item on either one is shown.
                        if ((LGA1150.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150"))
                            Inventory[j].SetActive(true);
                        if ((LGA1155.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155"))
                            Inventory[j].SetActive(true);
                        // As in ifCore6, the three LGA2011 strings count as one socket. Keep all
                        // four methods in step when this list changes.
                        if ((LGA2011.isOn) && ((Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")))
                            Inventory[j].SetActive(true);
                        if ((AM2Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+"))
                            Inventory[j].SetActive(true);
                        if ((AM3.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3"))
                            Inventory[j].SetActive(true);
                        if ((LGA1356.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356"))
                            Inventory[j].SetActive(true);
                        if ((LGA1366.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366"))
                            Inventory[j].SetActive(true);
                        if ((LGA1156.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156"))
                            Inventory[j].SetActive(true);
                        if ((LGA1567.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567"))
                            Inventory[j].SetActive(true);
                        if ((LGA1151.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151"))
                            Inventory[j].SetActive(true);
                        if ((LGA775.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775"))
                            Inventory[j].SetActive(true);
                        if ((Socket754.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "754"))
                            Inventory[j].SetActive(true);
                        if ((Socket939.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "939"))
                            Inventory[j].SetActive(true);
                        if ((AM2.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2"))
                            Inventory[j].SetActive(true);
                        if ((AM3Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+"))
                            Inventory[j].SetActive(true);
                        if ((AM4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM4"))
                            Inventory[j].SetActive(true);
                        if ((LGA2066.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066"))
                            Inventory[j].SetActive(true);
                        if ((TR4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "TR4"))
                            Inventory[j].SetActive(true);
                    }
                }
                // Raised only on this path, with core8 on and at least one socket ticked.
                ++kiekCoru;
            }
        }
        // If another core filter is still counted, only the 8-core items are hidden. Items matched
        // by the other filters keep their state, including any socket narrowing they had.
        if ((core8.isOn == false) && (kiekCoru > 1))
        {
            for (int j = 0; j < x; j++)
            {
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                if (coress == 8)
                {
                    Inventory[j].SetActive(false);

                }
            }
            kiekCoru--;
        }
        else if ((core8.isOn == false) && (kiekCoru >= 1) && (kiekSocketu >= 1))
        {
            // Everything is hidden first, so the rebuilt view comes only from the socket handlers
            // called below.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(false);
            }
            --kiekCoru;
            // Set to zero before the socket handlers run, in the same order of steps as in
            // ifCore6.
            kiekSocketu = 0;
            if (AM2.isOn)
            {
                ifAM2();
            }
            if (AM2Plus.isOn)
            {
                ifAM2Plus();
            }
            if (AM3.isOn)
            {
                ifAM3();
            }
            if (LGA1150.isOn)
            {
                if1150();
            }
            if (LGA1567.isOn)
            {
                if1567();
            }
            if (LGA1156.isOn)
            {
                if1156();
            }
            if (LGA1366.isOn)
            {
                if1366();
            }
            if (LGA1356.isOn)
            {
                if1356();
            }
            if (AM3Plus.isOn)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn)
            {
                if1151();
            }
            if (AM4.isOn)
            {
                ifAM4();
            }
            if (Socket754.isOn)
            {
                if754();
            }
            if (Socket939.isOn)
            {
                if939();
            }
            if (LGA775.isOn)
            {
                if775();
            }
            if (LGA1155.isOn)
            {
                if1155();
            }
            if (LGA2011.isOn)
            {
                if2011();
            }
            if (LGA2066.isOn)
            {
                if2066();
            }
            if (TR4.isOn)
            {
                ifTR4();
            }
        }
        else if ((core8.isOn == false) && (kiekCoru == 1) && (kiekSocketu == 0))
        {
            // With kiekCoru at 1 and no socket counted, removing core8 leaves no filter, so all
            // items are shown and the count returns to 0.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(true);
            }
            kiekCoru--;
        }
    }
    /// <summary>
    /// Applies the 10-core filter with the same branches and shared counters as ifCore6 and
    /// ifCore8, comparing Cores against 10.
    /// </summary>
    public void ifCore10()
    {
        // Hides every item only when this is the first core filter applied. Otherwise the current
        // matches stay and the 10-core items are added to them.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // This branch runs only when no socket among the eighteen named here is ticked. It reveals
        // all 10-core items.
        if ((core10.isOn) && (!LGA1150.isOn) && (!LGA1151.isOn) && (!LGA775.isOn) && (!Socket754.isOn) && (!Socket939.isOn) && (!AM2.isOn) && (!AM3Plus.isOn) && (!AM4.isOn) && (!LGA1155.isOn) && (!LGA2011.isOn) && (!LGA1356.isOn) && (!LGA1366.isOn) && (!LGA1156.isOn) && (!LGA1567.isOn) && (!AM3.isOn) && (!AM2Plus.isOn) && (!LGA2066.isOn) && (!TR4.isOn))
        {
            for (int j = 0; j < x; j++)
            {
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                // Only items whose Cores equals exactly 10 are shown. Other counts keep whatever
                // state they had.
                if (coress == 10)
                {
                    Inventory[j].SetActive(true);

                }
            }
            // Example: with no filter active, ticking core10 hides all items, shows the 10-core
            // ones and leaves kiekCoru at 1.
            ++kiekCoru;
        }
        else if (LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // The reveal here needs core10 to be on. An off-call with sockets ticked does nothing
            // in this block.
            if (core10.isOn)
            {
                for (int j = 0; j < x; j++)
                {
                    int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (coress == 10)
                    {
                        if ((LGA1150.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150"))
                            Inventory[j].SetActive(true);
                        if ((LGA1155.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155"))
                            Inventory[j].SetActive(true);
                        // LGA2011 again covers three strings, while every other toggle matches a
                        // single string.
                        if ((LGA2011.isOn) && ((Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")))
                            Inventory[j].SetActive(true);
                        if ((AM2Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+"))
                            Inventory[j].SetActive(true);
                        if ((AM3.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3"))
                            Inventory[j].SetActive(true);
                        if ((LGA1356.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356"))
                            Inventory[j].SetActive(true);
                        if ((LGA1366.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366"))
                            Inventory[j].SetActive(true);
                        if ((LGA1156.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156"))
                            Inventory[j].SetActive(true);
                        if ((LGA1567.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567"))
                            Inventory[j].SetActive(true);
                        if ((LGA1151.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151"))
                            Inventory[j].SetActive(true);
                        if ((LGA775.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775"))
                            Inventory[j].SetActive(true);
                        // The Socket754 and Socket939 toggles match the strings "754" and "939".
                        if ((Socket754.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "754"))
                            Inventory[j].SetActive(true);
                        if ((Socket939.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "939"))
                            Inventory[j].SetActive(true);
                        if ((AM2.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2"))
                            Inventory[j].SetActive(true);
                        if ((AM3Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+"))
                            Inventory[j].SetActive(true);
                        if ((AM4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM4"))
                            Inventory[j].SetActive(true);
                        if ((LGA2066.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066"))
                            Inventory[j].SetActive(true);
                        if ((TR4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "TR4"))
                            Inventory[j].SetActive(true);
                    }
                }
                // Counts the 10-core filter as applied under socket narrowing. The undo checks
                // below read the same counter.
                ++kiekCoru;
            }
        }
        // With more than one core filter counted, unticking core10 hides only the 10-core items
        // and lowers the count by one.
        if ((core10.isOn == false) && (kiekCoru > 1))
        {
            for (int j = 0; j < x; j++)
            {
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                if (coress == 10)
                {
                    Inventory[j].SetActive(false);

                }
            }
            kiekCoru--;
        }
        else if ((core10.isOn == false) && (kiekCoru >= 1) && (kiekSocketu >= 1))
        {
            // Reached with kiekCoru at 1 and a socket count above zero. The list is hidden and
            // rebuilt by the socket handlers, with kiekCoru dropping to 0 and kiekSocketu set to
            // zero first.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(false);
            }
            --kiekCoru;
            kiekSocketu = 0;
            if (AM2.isOn)
            {
                ifAM2();
            }
            if (AM2Plus.isOn)
            {
                ifAM2Plus();
            }
            if (AM3.isOn)
            {
                ifAM3();
            }
            if (LGA1150.isOn)
            {
                if1150();
            }
            if (LGA1567.isOn)
            {
                if1567();
            }
            if (LGA1156.isOn)
            {
                if1156();
            }
            if (LGA1366.isOn)
            {
                if1366();
            }
            if (LGA1356.isOn)
            {
                if1356();
            }
            if (AM3Plus.isOn)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn)
            {
                if1151();
            }
            if (AM4.isOn)
            {
                ifAM4();
            }
            if (Socket754.isOn)
            {
                if754();
            }
            if (Socket939.isOn)
            {
                if939();
            }
            if (LGA775.isOn)
            {
                if775();
            }
            if (LGA1155.isOn)
            {
                if1155();
            }
            if (LGA2011.isOn)
            {
                if2011();
            }
            if (LGA2066.isOn)
            {
                if2066();
            }
            if (TR4.isOn)
            {
                ifTR4();
            }
        }
        else if ((core10.isOn == false) && (kiekCoru == 1) && (kiekSocketu == 0))
        {
            // With no socket counted, removing the only core filter brings back the full list of x
            // items.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(true);
            }
            kiekCoru--;
        }
    }
    /// <summary>
    /// Applies the 12-core filter in the same way as the other three methods. Because they all
    /// share kiekCoru, any mix of 6-, 8-, 10- and 12-core toggles adds up to one count that decides
    /// which undo path runs.
    /// </summary>
    public void ifCore12()
    {
        // First core filter: the list is hidden before the 12-core items are shown, so only they
        // remain visible.
        if (kiekCoru == 0)
        {
          for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // This branch runs only when no socket among the eighteen named here is ticked. It reveals
        // all 12-core items.
        if ((core12.isOn) && (!LGA1150.isOn) && (!LGA1151.isOn) && (!LGA775.isOn) && (!Socket754.isOn) && (!Socket939.isOn) && (!AM2.isOn) && (!AM3Plus.isOn) && (!AM4.isOn) && (!LGA1155.isOn) && (!LGA2011.isOn) && (!LGA1356.isOn) && (!LGA1366.isOn) && (!LGA1156.isOn) && (!LGA1567.isOn) && (!AM3.isOn) && (!AM2Plus.isOn) && (!LGA2066.isOn) && (!TR4.isOn))
        {
            for (int j = 0; j < x; j++)
            {
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                // Matches Cores of exactly 12.
                if (coress == 12)
                {
                    Inventory[j].SetActive(true);

                }
            }
            // Raised once per on-call. Example: with core6 and core8 ticked, ticking core12 takes
            // kiekCoru from 2 to 3.
            ++kiekCoru;
        }
        else if (LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // The 12-core reveal under socket filters runs only when core12 is on.
            if (core12.isOn)
            {
                for (int j = 0; j < x; j++)
                {
                    int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (coress == 12)
                    {
                        if ((LGA1150.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150"))
                            Inventory[j].SetActive(true);
                        if ((LGA1155.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155"))
                            Inventory[j].SetActive(true);
                        // An item on any of the three LGA2011 strings is shown when the LGA2011
                        // toggle is on and the item has 12 cores.
                        if ((LGA2011.isOn) && ((Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3") || (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")))
                            Inventory[j].SetActive(true);
                        if ((AM2Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+"))
                            Inventory[j].SetActive(true);
                        if ((AM3.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3"))
                            Inventory[j].SetActive(true);
                        if ((LGA1356.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356"))
                            Inventory[j].SetActive(true);
                        if ((LGA1366.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366"))
                            Inventory[j].SetActive(true);
                        if ((LGA1156.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156"))
                            Inventory[j].SetActive(true);
                        if ((LGA1567.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567"))
                            Inventory[j].SetActive(true);
                        if ((LGA1151.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151"))
                            Inventory[j].SetActive(true);
                        if ((LGA775.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775"))
                            Inventory[j].SetActive(true);
                        if ((Socket754.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "754"))
                            Inventory[j].SetActive(true);
                        if ((Socket939.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "939"))
                            Inventory[j].SetActive(true);
                        if ((AM2.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM2"))
                            Inventory[j].SetActive(true);
                        if ((AM3Plus.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM3+"))
                            Inventory[j].SetActive(true);
                        if ((AM4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "AM4"))
                            Inventory[j].SetActive(true);
                        if ((LGA2066.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2066"))
                            Inventory[j].SetActive(true);
                        // The last socket check. An item on a socket with no toggle here is never
                        // shown by this loop.
                        if ((TR4.isOn) && (Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket == "TR4"))
                            Inventory[j].SetActive(true);
                    }
                }
                // Counts this filter once, however many sockets matched.
                ++kiekCoru;
            }
        }
        // Example: kiekCoru 3 with core6, core8 and core12 ticked. Unticking core12 hides the
        // 12-core items and leaves kiekCoru at 2.
        if ((core12.isOn == false) && (kiekCoru > 1))
        {
            for (int j = 0; j < x; j++)
            {
                int coress = Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores;
                if (coress == 12)
                {
                    Inventory[j].SetActive(false);

                }
            }
            kiekCoru--;
        }
        else if ((core12.isOn == false) && (kiekCoru >= 1) && (kiekSocketu >= 1))
        {
            // The last core filter is leaving while sockets are counted, so the list is hidden
            // before the socket handlers build the socket-only view again.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(false);
            }
            --kiekCoru;
            // kiekSocketu is set to zero just before the handler calls below, as in the other
            // three methods.
            kiekSocketu = 0;
            // The same fixed order of socket handlers as in the sibling methods. Only the handlers
            // of ticked toggles are called.
            if (AM2.isOn)
            {
                ifAM2();
            }
            if (AM2Plus.isOn)
            {
                ifAM2Plus();
            }
            if (AM3.isOn)
            {
                ifAM3();
            }
            if (LGA1150.isOn)
            {
                if1150();
            }
            if (LGA1567.isOn)
            {
                if1567();
            }
            if (LGA1156.isOn)
            {
                if1156();
            }
            if (LGA1366.isOn)
            {
                if1366();
            }
            if (LGA1356.isOn)
            {
                if1356();
            }
            if (AM3Plus.isOn)
            {
                ifAM3Plus();
            }
            if (LGA1151.isOn)
            {
                if1151();
            }
            if (AM4.isOn)
            {
                ifAM4();
            }
            if (Socket754.isOn)
            {
                if754();
            }
            if (Socket939.isOn)
            {
                if939();
            }
            if (LGA775.isOn)
            {
                if775();
            }
            if (LGA1155.isOn)
            {
                if1155();
            }
            if (LGA2011.isOn)
            {
                if2011();
            }
            if (LGA2066.isOn)
            {
                if2066();
            }
            if (TR4.isOn)
            {
                ifTR4();
            }
        }
        else if ((core12.isOn == false) && (kiekCoru == 1) && (kiekSocketu == 0))
        {
            // No core or socket filter is left, so every item in the first x entries is made
            // visible.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(true);
            }
            // Returns kiekCoru to 0, so the next core filter applied starts by hiding the full
            // list.
            kiekCoru--;
        }
    }
}
