/*
 * Drives part of the parts-browser screen. Three button handlers open and close option panels and
 * move a layout grid by changing its top padding. A price handler hides Inventory entries whose
 * Price falls outside the bracket chosen by pric. Four core-count handlers show or hide processor
 * entries by their ProcessorInfo core count, combined with any ticked socket toggles. The core
 * handlers share the counters kiekCoru and kiekSocketu to decide whether to start from an empty
 * list, add to it, remove one core count, rebuild from the socket filters, or restore every entry.
 * Every change is made with SetActive on Inventory entries, so most calls narrow or widen whatever
 * the earlier calls left visible.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{

    //Top Left buttons
    public void cpus()
    {
        // The CPU and core panels are never open together: if the core panel is open it is closed
        // and its flag cleared before the CPU panel is flipped. Padding is not reset here because
        // one of the two branches below always sets it.
        if (isCoreon)
        {

            coress.SetActive(false);
            isCoreon = false;

        }
        // The panel state and its flag are flipped together, so isCPUon must always match cpuss's
        // active state for the next click to open or close it correctly.
        cpuss.SetActive(!isCPUon);
        isCPUon = !isCPUon;

        // An open CPU panel pushes the grid down to a top padding of 1060, and closing it returns
        // the padding to 815. MarkLayoutForRebuild on rect makes the GridLayoutGroup reposition
        // its children with the new padding on the next layout pass.
        if (isCPUon)
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 1060;
            LayoutRebuilder.MarkLayoutForRebuild(rect);
        }
        else
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 815;
            LayoutRebuilder.MarkLayoutForRebuild(rect);
        }
    }


    /// <summary>
    /// Mirror of cpus. It closes the CPU panel first if it is open, then flips the core panel. For
    /// example, with the CPU panel open at padding 1060, a click here hides cpuss, opens coress and
    /// sets the padding to 1009.
    /// </summary>
    public void cores()
    {
        if (isCPUon)
        {

            cpuss.SetActive(false);
            isCPUon = false;

        }
        // The flag is flipped after SetActive uses its old value, so both end up describing the
        // new state.
        coress.SetActive(!isCoreon);
        isCoreon = !isCoreon;
        if (isCoreon)
        {
            // The core panel uses a smaller offset (1009) than the CPU panel (1060). Both return
            // to 815 when closed.
            grid.GetComponent<GridLayoutGroup>().padding.top = 1009;
            LayoutRebuilder.MarkLayoutForRebuild(rect);
        }
        else
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 815;
            LayoutRebuilder.MarkLayoutForRebuild(rect);
        }
    }

    /// <summary>
    /// Flips the motherboard panel on its own. It does not close the CPU or core panels, and it
    /// writes the same paddings as the CPU panel: 1060 when open, 815 when closed.
    /// </summary>
    public void mobos()
    {
        moboss.SetActive(!isMoboon);
        isMoboon = !isMoboon;
        if (isMoboon)
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 1060;
            LayoutRebuilder.MarkLayoutForRebuild(rect);
        }
        else
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 815;
            LayoutRebuilder.MarkLayoutForRebuild(rect);
        }
    }
    //when Price Range change 
    public void priceRange()
    {
        // Each case only hides entries whose Price lies outside the bracket and never re-activates
        // any, so a bracket narrows whatever is already visible. A pric value outside 1 to 6
        // changes nothing. The kaina field is overwritten on every iteration and serves only as a
        // holder for the current entry's Price.
        switch (pric)
        {

            //Price below 100
            case 1:
                // Walks Inventory indices 0 to x-1 and reads the Price component from each entry
                // or its children.
                for (int i = 0; i < x; i++)
                {
                    kaina = Inventory[i].GetComponentInChildren<Price>();
                    double ka = kaina.price;
                    // Bracket 1 keeps prices strictly below 100, so an entry priced exactly 100 is
                    // hidden here but kept by bracket 2.
                    if (ka >= 100)
                    {
                        Inventory[i].SetActive(false);
                    }
                }
                break;
            //Price between 100-200
            case 2:
                for (int i = 0; i < x; i++)
                {
                    kaina = Inventory[i].GetComponentInChildren<Price>();
                    double ka = kaina.price;
                    // The brackets are half-open, with the lower bound kept and the upper bound
                    // excluded: 100 is kept and 200 is hidden, so a price of 200 belongs to
                    // bracket 3.
                    if (ka < 100 || ka >= 200)
                    {
                        Inventory[i].SetActive(false);
                    }
                }
                break;

            //Price between 200-300
            case 3:
                for (int i = 0; i < x; i++)
                {
                    kaina = Inventory[i].GetComponentInChildren<Price>();
                    double ka = kaina.price;
                    // Keeps prices from 200 up to just under 300. For example, 299.99 stays
                    // visible and 300 is hidden.
                    if (ka < 200 || ka >= 300)
                    {
                        Inventory[i].SetActive(false);
                    }
                }
                break;

            //Price between 300-500
            case 4:
                for (int i = 0; i < x; i++)
                {
                    kaina = Inventory[i].GetComponentInChildren<Price>();
                    double ka = kaina.price;
                    // This bracket is 200 wide (300 up to 500), unlike the 100-wide brackets
                    // before it.
                    if (ka < 300 || ka >= 500)
                    {
                        Inventory[i].SetActive(false);
                    }
                }
                break;

            //Price between 500-700
            case 5:
                for (int i = 0; i < x; i++)
                {
                    kaina = Inventory[i].GetComponentInChildren<Price>();
                    double ka = kaina.price;
                    // Keeps prices from 500 up to just under 700. A price of 700 belongs to
                    // bracket 6.
                    if (ka < 500 || ka >= 700)
                    {
                        Inventory[i].SetActive(false);
                    }
                }
                break;

            //Price 700 and above
            case 6:
                for (int i = 0; i < x; i++)
                {
                    kaina = Inventory[i].GetComponentInChildren<Price>();
                    double ka = kaina.price;
                    // The top bracket has no upper limit. It hides only prices below 700.
                    if (ka < 700)
                    {
                        Inventory[i].SetActive(false);
                    }
                }
                break;

        }

    }


        //Core change


    public void ifCore1()
    {
        // When no core filter has been applied yet (kiekCoru is 0), every entry is hidden first,
        // so the show-only-matching steps below start from an empty list instead of adding to the
        // full one. This blanket hide runs on any call made while the counter is 0, whatever the
        // state of core1.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(false);

            }
        }
        // Core-only case: core1 is ticked and none of the 18 socket toggles are. Entries with
        // exactly one core are shown. Nothing is hidden here, so entries shown by other ticked
        // core filters stay visible and the filters combine as a union.
        if (core1.isOn == true && !LGA1150.isOn && !LGA1151.isOn && !LGA775.isOn && !Socket754.isOn && !Socket939.isOn && !AM2.isOn && !AM3Plus.isOn && !AM4.isOn && !LGA1155.isOn && !LGA2011.isOn && !LGA1356.isOn && !LGA1366.isOn && !LGA1156.isOn && !LGA1567.isOn && !AM3.isOn && !AM2Plus.isOn && !LGA2066.isOn && !TR4.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // Assumes every Inventory entry has a ProcessorInfo component on itself or a
                // child. The core count is compared for exact equality.
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 1)
                {
                    Inventory[i].SetActive(true);

                }

            }
            // One more core filter is now applied. The removal branches below read this count to
            // tell the last core filter from one of several.
            kiekCoru++;

        }
        else if (LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // Combined case: at least one socket toggle is ticked. A one-core entry is shown only
            // if its ProcessorInfo.Socket string exactly matches a ticked socket toggle. The
            // checks are independent ifs, so an entry is activated once for every toggle that
            // matches it.
            if (core1.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (k == 1)
                    {
                        // Socket strings are compared with exact, case-sensitive equality, so a
                        // value such as "lga1150" or one with trailing spaces would not match.
                        if (LGA1150.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }

                        if (LGA1155.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }

                        // The LGA2011 toggle is the only one that accepts several socket strings:
                        // "LGA2011", "LGA2011-v1" and "LGA2011-v3" all match it.
                        if (LGA2011.isOn == true)
                        {
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);

                        }
                        if (LGA1151.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA775.isOn == true && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA775")
                        {

                            Inventory[i].SetActive(true);
                        }
                        // The Socket754 and Socket939 toggles compare against the bare numbers
                        // "754" and "939", with no prefix.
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
                // The counter is raised only when core1 is ticked. A call in this branch with
                // core1 unticked leaves it unchanged and falls through to the removal checks
                // below.
                kiekCoru++;
            }
        }

        // Removal is tried in order. If another core filter is still applied (kiekCoru above 1),
        // only the one-core entries are hidden and the rest of the view stays. For example, with
        // core1 and core2 ticked (kiekCoru 2), unticking core1 hides the one-core entries, leaves
        // the two-core entries and drops the count to 1.
        if (core1.isOn == false && kiekCoru > 1)
        {

            for (int i = 0; i < x; i++)
            {
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 1)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekCoru--;
        }

        else if (core1.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            // The last core filter is removed while socket filters remain: the view is cleared and
            // then rebuilt from the socket filters alone. For example, with core1 and AM4 ticked,
            // unticking core1 hides everything, sets kiekCoru to 0, and then calls ifAM4.
            for (int i = 0; i < x; i++)
            {


                Inventory[i].SetActive(false);

            }
            kiekCoru--;
            // kiekSocketu is set to 0 here before the socket filters run again; each of those
            // filters raises it again for its own ticked toggle while rebuilding.
            kiekSocketu = 0;

            // Each ticked socket toggle has its filter method called again, in a fixed order that
            // differs from the order of the checks above. All of these calls happen after the
            // counters were reset.
            if (AM2.isOn)
            { ifAM2(); }
            if (AM2Plus.isOn)
            { ifAM2Plus(); }

            if (AM3.isOn)
            { ifAM3(); }

            if (LGA1150.isOn)
            { if1150(); }

            if (LGA1567.isOn)
            { if1567(); }
            if (LGA1156.isOn)
            { if1156(); }
            if (LGA1366.isOn)
            { if1366(); }
            if (LGA1356.isOn)
            { if1356(); }
            if (AM3Plus.isOn)
            { ifAM3Plus(); }
            if (LGA1151.isOn)
            { if1151(); }
            if (AM4.isOn)
            { ifAM4(); }
            if (Socket754.isOn)
            { if754(); }
            if (Socket939.isOn)
            { if939(); }
            if (LGA775.isOn)
            { if775(); }
            if (LGA1155.isOn)
            { if1155(); }
            if (LGA2011.isOn)
            { if2011(); }
            if (LGA2066.isOn)
            { if2066(); }
            if (TR4.isOn)
            { ifTR4(); }
        }

        else if (core1.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // The last core filter is removed and no socket filter is applied, so every Inventory
            // entry is re-activated and the counter returns to 0. This is the state the blanket
            // hide at the top checks for.
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(true);

            }
            kiekCoru--;
        }
    }

    /// <summary>
    /// Same logic as ifCore1, keyed on core2 and entries with exactly two cores. It shares kiekCoru
    /// and kiekSocketu with the other core handlers, so the counts reflect every core filter
    /// together.
    /// </summary>
    public void ifCore2()
    {

        // The first core filter applied hides the full list before showing its matches.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(false);

            }
        }
        // With no socket toggle ticked, two-core entries are shown and added to anything already
        // visible.
        if (core2.isOn == true && !LGA1150.isOn && !LGA1151.isOn && !LGA775.isOn && !Socket754.isOn && !Socket939.isOn && !AM2.isOn && !AM3Plus.isOn && !AM4.isOn && !LGA1155.isOn && !LGA2011.isOn && !LGA1356.isOn && !LGA1366.isOn && !LGA1156.isOn && !LGA1567.isOn && !AM3.isOn && !AM2Plus.isOn && !LGA2066.isOn && !TR4.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 2)
                {
                    Inventory[i].SetActive(true);

                }

            }
            kiekCoru++;

        }
        else if (LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // With socket toggles ticked, a two-core entry must also match a ticked socket string
            // to be shown.
            if (core2.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (k == 2)
                    {
                        if (LGA1150.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }

                        if (LGA1155.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }

                        // LGA2011 again accepts the three string variants "LGA2011", "LGA2011-v1"
                        // and "LGA2011-v3".
                        if (LGA2011.isOn == true)
                        {
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);

                        }
                        if (LGA1151.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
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
                kiekCoru++;
            }
        }
        // If other core filters remain, only the two-core entries are hidden.
        if (core2.isOn == false && kiekCoru > 1)
        {

            for (int i = 0; i < x; i++)
            {
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 2)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekCoru--;
        }
        else if (core2.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            // As the last core filter with sockets still ticked, everything is hidden, both
            // counters are lowered or reset, and the ticked socket filters are run again.
            for (int i = 0; i < x; i++)
            {


                Inventory[i].SetActive(false);

            }

            kiekCoru--;
            // Reset before the socket filter calls below, so they start counting from 0.
            kiekSocketu = 0;

            if (AM2.isOn)
            { ifAM2(); }
            if (AM2Plus.isOn)
            { ifAM2Plus(); }

            if (AM3.isOn)
            { ifAM3(); }

            if (LGA1150.isOn)
            { if1150(); }

            if (LGA1567.isOn)
            { if1567(); }
            if (LGA1156.isOn)
            { if1156(); }
            if (LGA1366.isOn)
            { if1366(); }
            if (LGA1356.isOn)
            { if1356(); }
            if (AM3Plus.isOn)
            { ifAM3Plus(); }
            if (LGA1151.isOn)
            { if1151(); }
            if (AM4.isOn)
            { ifAM4(); }
            if (Socket754.isOn)
            { if754(); }
            if (Socket939.isOn)
            { if939(); }
            if (LGA775.isOn)
            { if775(); }
            if (LGA1155.isOn)
            { if1155(); }
            if (LGA2011.isOn)
            { if2011(); }
            if (LGA2066.isOn)
            { if2066(); }
            if (TR4.isOn)
            { ifTR4(); }
        }

        else if (core2.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // As the last core filter with no sockets ticked, every entry is shown again and
            // kiekCoru reaches 0.
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(true);

            }
            kiekCoru--;
        }
    }


    /// <summary>
    /// Same logic as ifCore1, keyed on core3 and entries reporting exactly three cores.
    /// </summary>
    public void ifCore3()
    {
        // Empty-start step, shared by all core handlers through kiekCoru.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(false);

            }
        }
        // Core-only case: three-core entries are shown and added to whatever is already active.
        if (core3.isOn == true && !LGA1150.isOn && !LGA1151.isOn && !LGA775.isOn && !Socket754.isOn && !Socket939.isOn && !AM2.isOn && !AM3Plus.isOn && !AM4.isOn && !LGA1155.isOn && !LGA2011.isOn && !LGA1356.isOn && !LGA1366.isOn && !LGA1156.isOn && !LGA1567.isOn && !AM3.isOn && !AM2Plus.isOn && !LGA2066.isOn && !TR4.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 3)
                {
                    Inventory[i].SetActive(true);

                }

            }
            kiekCoru++;

        }
        else if (LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // Socket case: a three-core entry is shown once for every ticked toggle whose socket
            // string it matches exactly.
            if (core3.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (k == 3)
                    {
                        if (LGA1150.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }

                        if (LGA1155.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }

                        if (LGA2011.isOn == true)
                        {
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);

                        }
                        if (LGA1151.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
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
                kiekCoru++;
            }
        }

        // Unticking core3 while another core filter remains hides only the three-core entries. For
        // example, core3 and core4 ticked gives kiekCoru 2, and unticking core3 leaves the
        // four-core entries visible with kiekCoru 1.
        if (core3.isOn == false && kiekCoru > 1)
        {

            for (int i = 0; i < x; i++)
            {
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 3)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekCoru--;
        }
        else if (core3.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            // Rebuild path: clear everything, then let each ticked socket filter show its entries
            // again.
            for (int i = 0; i < x; i++)
            {


                Inventory[i].SetActive(false);

            }
            kiekCoru--;
            // Set to 0 before the socket filters below run, like the other rebuild branches.
            kiekSocketu = 0;

            if (AM2.isOn)
            { ifAM2(); }
            if (AM2Plus.isOn)
            { ifAM2Plus(); }

            if (AM3.isOn)
            { ifAM3(); }

            if (LGA1150.isOn)
            { if1150(); }

            if (LGA1567.isOn)
            { if1567(); }
            if (LGA1156.isOn)
            { if1156(); }
            if (LGA1366.isOn)
            { if1366(); }
            if (LGA1356.isOn)
            { if1356(); }
            if (AM3Plus.isOn)
            { ifAM3Plus(); }
            if (LGA1151.isOn)
            { if1151(); }
            if (AM4.isOn)
            { ifAM4(); }
            if (Socket754.isOn)
            { if754(); }
            if (Socket939.isOn)
            { if939(); }
            if (LGA775.isOn)
            { if775(); }
            if (LGA1155.isOn)
            { if1155(); }
            if (LGA2011.isOn)
            { if2011(); }
            if (LGA2066.isOn)
            { if2066(); }
            if (TR4.isOn)
            { ifTR4(); }
        }

        else if (core3.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // Restores the full, unfiltered list once no core or socket filter is applied.
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(true);

            }
            kiekCoru--;
        }
    }

    /// <summary>
    /// Same logic as ifCore1, keyed on core4 and entries reporting exactly four cores.
    /// </summary>
    public void ifCore4()
    {

        // If this is the first core filter (kiekCoru 0), the list is emptied first.
        if (kiekCoru == 0)
        {
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(false);

            }
        }
        // Core-only case: four-core entries are shown and kiekCoru is raised.
        if (core4.isOn == true && !LGA1150.isOn && !LGA1151.isOn && !LGA775.isOn && !Socket754.isOn && !Socket939.isOn && !AM2.isOn && !AM3Plus.isOn && !AM4.isOn && !LGA1155.isOn && !LGA2011.isOn && !LGA1356.isOn && !LGA1366.isOn && !LGA1156.isOn && !LGA1567.isOn && !AM3.isOn && !AM2Plus.isOn && !LGA2066.isOn && !TR4.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 4)
                {
                    Inventory[i].SetActive(true);

                }

            }
            kiekCoru++;

        }
        else if (LGA1150.isOn || LGA1151.isOn || LGA775.isOn || Socket754.isOn || Socket939.isOn || AM2.isOn || AM3Plus.isOn || AM4.isOn || LGA1155.isOn || LGA2011.isOn || LGA1356.isOn || LGA1366.isOn || LGA1156.isOn || LGA1567.isOn || AM3.isOn || AM2Plus.isOn || LGA2066.isOn || TR4.isOn)
        {
            // Socket case: only four-core entries on a ticked socket are shown. The counter is
            // raised only while core4 is ticked.
            if (core4.isOn == true)
            {
                for (int i = 0; i < x; i++)
                {
                    int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                    if (k == 4)
                    {
                        if (LGA1150.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1150")
                        {
                            Inventory[i].SetActive(true);
                        }

                        if (LGA1155.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1155")
                        {
                            Inventory[i].SetActive(true);
                        }

                        if (LGA2011.isOn == true)
                        {
                            // The single LGA2011 toggle covers the three 2011 socket strings.
                            if (Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v3" || Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA2011-v1")
                            {
                                Inventory[i].SetActive(true);
                            }
                        }
                        if (AM2Plus.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM2+")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (AM3.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "AM3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1356.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1356")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1366.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1366")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1156.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1156")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (LGA1567.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1567")
                        {
                            Inventory[i].SetActive(true);

                        }
                        if (LGA1151.isOn && Inventory[i].GetComponentInChildren<ProcessorInfo>().Socket == "LGA1151")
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
                kiekCoru++;
            }
        }

        // Several core filters are applied, so unticking core4 removes only the four-core entries.
        if (core4.isOn == false && kiekCoru > 1)
        {

            for (int i = 0; i < x; i++)
            {
                int k = Inventory[i].GetComponentInChildren<ProcessorInfo>().Cores;
                if (k == 4)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekCoru--;
        }
        else if (core4.isOn == false && kiekCoru >= 1 && kiekSocketu >= 1)
        {
            // This was the last core filter but sockets are ticked: clear, reset the counters, and
            // re-run the ticked socket filters in the fixed order below.
            for (int i = 0; i < x; i++)
            {


                Inventory[i].SetActive(false);

            }

            kiekCoru--;
            // Reset here so that the socket filter calls below start counting from 0.
            kiekSocketu = 0;

            if (AM2.isOn)
            { ifAM2(); }
            if (AM2Plus.isOn)
            { ifAM2Plus(); }

            if (AM3.isOn)
            { ifAM3(); }

            if (LGA1150.isOn)
            { if1150(); }

            if (LGA1567.isOn)
            { if1567(); }
            if (LGA1156.isOn)
            { if1156(); }
            if (LGA1366.isOn)
            { if1366(); }
            if (LGA1356.isOn)
            { if1356(); }
            if (AM3Plus.isOn)
            { ifAM3Plus(); }
            if (LGA1151.isOn)
            { if1151(); }
            if (AM4.isOn)
            { ifAM4(); }
            if (Socket754.isOn)
            { if754(); }
            if (Socket939.isOn)
            { if939(); }
            if (LGA775.isOn)
            { if775(); }
            if (LGA1155.isOn)
            { if1155(); }
            if (LGA2011.isOn)
            { if2011(); }
            if (LGA2066.isOn)
            { if2066(); }
            if (TR4.isOn)
            { ifTR4(); }
        }

        else if (core4.isOn == false && kiekCoru == 1 && kiekSocketu == 0)
        {
            // No filter of either kind remains, so all entries are re-activated.
            for (int i = 0; i < x; i++)
            {

                Inventory[i].SetActive(true);

            }
            // Back to 0, so the next core toggle starts again from the empty-list step at the top
            // of any core handler.
            kiekCoru--;
        }
    }

}
