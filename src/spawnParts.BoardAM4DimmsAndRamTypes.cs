/*
 * Shows or hides the first x GameObjects in Inventory according to checkbox filters. Board entries
 * are matched on the CPUSocket and DIMMType of their MotherboardInfo, and RAM entries on the Type
 * and Capacity of their RAMInfo. Each handler reads its own toggle: when the toggle is on it adds
 * its matches to the shown set, and when it is off it takes them away. The counters
 * kiekMoboSocketu and kiekDDR count the active socket and memory-type board filters, and
 * kiekRAMDimms and kiekRAM do the same for RAM type and capacity. A zero counter makes the first
 * filter empty the list, and clearing the last filter shows everything again. Removing the last
 * filter of one kind while the other kind is active hides everything, resets the other counter and
 * reruns the other kind's handlers, so these handlers call one another.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Filters motherboards by the AM4 socket toggle, crossed with any checked DDR2m, DDR3m or
    /// DDR4m toggles. Example: with both counters at 0, checking AM4 hides all x entries, shows
    /// boards whose CPUSocket is "AM4" and sets kiekMoboSocketu to 1. Unchecking it then finds
    /// kiekMoboSocketu at 1 and kiekDDR at 0, so every entry is shown and the counter returns to 0.
    /// </summary>
    public void iffAM4()
    {
        // With no socket filter counted, the list still shows everything, so it is emptied before
        // the branches below turn on only the matches.
        if (kiekMoboSocketu == 0)
        {
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
        }
        // No memory-type box is checked, so the socket alone decides. Entries are only switched on
        // here, never off, so boards already shown by other active socket filters stay visible and
        // the result is the union of the checked sockets.
        if (AM4m.isOn && !DDR2m.isOn && !DDR3m.isOn && !DDR4m.isOn)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (s == "AM4")
                {
                    Inventory[d].SetActive(true);
                }
            }
            // Records one more active socket filter; the removal checks below read this count to
            // choose between hiding only AM4 boards, rebuilding, or restoring the full list.
            kiekMoboSocketu++;
        }
        else if ((DDR2m.isOn || DDR3m.isOn || DDR4m.isOn))
        {
            // With memory-type boxes checked, a board needs both CPUSocket "AM4" and a checked
            // DIMMType, so the two filter kinds intersect. If AM4 is off, nothing is added and the
            // counter is untouched, leaving the uncheck to the removal checks.
            if (AM4m.isOn)
            {
                for (int d = 0; d < x; d++)
                {
                    string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (s == "AM4")
                    {
                        // The three type tests are independent, so a board is shown when its
                        // DIMMType matches any checked type; with DDR3m and DDR4m on, an AM4 board
                        // with "DDR4" passes only the third test.
                        if (DDR2m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[d].SetActive(true);
                        }
                        if (DDR3m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[d].SetActive(true);
                        }
                        if (DDR4m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[d].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }
        // The removal checks act only while AM4 is off. A count above 1 means other socket filters
        // remain, so only AM4 boards are hidden and the rest of the shown set is kept.
        if (!AM4m.isOn && kiekMoboSocketu > 1)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (s == "AM4")
                {
                    Inventory[d].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (!AM4m.isOn && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // AM4 was the only socket filter and memory-type filters remain, so the list is
            // emptied and then rebuilt from the DDR handlers alone.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
            kiekMoboSocketu--;
            // Zeroing kiekDDR makes the reruns count again from scratch, since each checked
            // handler adds one. Example: with DDR3m and DDR4m checked, ifDDR3 and ifDDR4 each show
            // their boards, and kiekDDR ends at 2.
            kiekDDR = 0;
            if (DDR2m.isOn) { ifDDR2(); }
            if (DDR3m.isOn) { ifDDR3(); }
            if (DDR4m.isOn) { ifDDR4(); }
        }
        else if (!AM4m.isOn && kiekMoboSocketu == 1 && kiekDDR == 0)
        {

            // AM4 was the last filter of either kind, so no filter is left and every entry is
            // shown again.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }
    /// <summary>
    /// Filters motherboards by DIMMType "DDR2", crossed with whichever socket toggles are checked.
    /// It uses kiekDDR the way iffAM4 uses kiekMoboSocketu, and on the last uncheck it rebuilds the
    /// list through the socket handlers.
    /// </summary>
    public void ifDDR2()
    {
        // Same first-filter clearing as in iffAM4, keyed on the memory-type count.
        if (kiekDDR == 0)
        {
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
        }
        // DDR2 is on and no socket toggle is on, so every board whose DIMMType is "DDR2" is shown,
        // on top of boards other memory-type filters already show.
        if (DDR2m.isOn && !LGA1150m.isOn && !LGA1151m.isOn && !LGA775m.isOn && !Socket754m.isOn && !SocketAm.isOn && !Socket939m.isOn && !AM2m.isOn && !AM3Plusm.isOn && !AM4m.isOn && !LGA1155m.isOn && !LGA2011m.isOn && !LGA1356m.isOn && !LGA1366m.isOn && !LGA1156m.isOn && !LGA1567m.isOn && !AM3m.isOn && !AM2Plusm.isOn && !LGA2066m.isOn && !TR4m.isOn)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                if (s == "DDR2")
                {
                    Inventory[d].SetActive(true);
                }
            }
            kiekDDR++;
        }
        else if ((LGA1150m.isOn || LGA1151m.isOn || LGA775m.isOn || Socket754m.isOn || SocketAm.isOn || Socket939m.isOn || AM2m.isOn || AM3Plusm.isOn || AM4m.isOn || LGA1155m.isOn || LGA2011m.isOn || LGA1356m.isOn || LGA1366m.isOn || LGA1156m.isOn || LGA1567m.isOn || AM3m.isOn || AM2Plusm.isOn || LGA2066m.isOn || TR4m.isOn))
        {
            // At least one socket toggle is on, so a DDR2 board is shown only when its CPUSocket
            // matches one of the checked sockets. If DDR2m itself is off, nothing is added and
            // kiekDDR is unchanged.
            if (DDR2m.isOn)
            {
                for (int d = 0; d < x; d++)
                {
                    string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                    if (s == "DDR2")
                    {
                        if (LGA1150m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1150") { Inventory[d].SetActive(true); }
                        if (LGA1155m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1155") { Inventory[d].SetActive(true); }
                        // One LGA2011 toggle covers three socket strings, "LGA2011", "LGA2011-v3"
                        // and "LGA2011-v1", so all three board variants appear together.
                        if (LGA2011m.isOn)
                        {
                            if (Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011" || Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011-v3" || Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011-v1")
                            {
                                Inventory[d].SetActive(true);
                            }
                        }
                        if (AM2Plusm.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM2+") { Inventory[d].SetActive(true); }
                        if (AM3m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM3") { Inventory[d].SetActive(true); }
                        if (LGA1356m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1356") { Inventory[d].SetActive(true); }
                        if (LGA1366m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1366") { Inventory[d].SetActive(true); }
                        if (LGA1156m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1156") { Inventory[d].SetActive(true); }
                        if (LGA1567m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1567") { Inventory[d].SetActive(true); }

                        if (LGA1151m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1151") { Inventory[d].SetActive(true); }
                        if (LGA775m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA775") { Inventory[d].SetActive(true); }
                        // The 754 and 939 toggles compare with the bare strings "754" and "939",
                        // so CPUSocket values must be written without a prefix to match.
                        if (Socket754m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "754") { Inventory[d].SetActive(true); }
                        if (Socket939m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "939") { Inventory[d].SetActive(true); }
                        if (AM2m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM2") { Inventory[d].SetActive(true); }
                        if (AM3Plusm.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM3+") { Inventory[d].SetActive(true); }
                        if (AM4m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM4") { Inventory[d].SetActive(true); }
                        if (LGA2066m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2066") { Inventory[d].SetActive(true); }
                        if (TR4m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "TR4") { Inventory[d].SetActive(true); }
                    }
                }
                kiekDDR++;
            }

        }
        // DDR2 is unchecked but other memory-type filters are still counted, so only DDR2 boards
        // are hidden and those of the remaining checked types stay visible.
        if (!DDR2m.isOn && kiekDDR > 1)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                if (s == "DDR2")
                {
                    Inventory[d].SetActive(false);
                }
            }
            kiekDDR--;
        }
        else if (!DDR2m.isOn && kiekDDR >= 1 && kiekMoboSocketu >= 1)
        {
            // Clearing DDR2 while socket filters are active means the list must be rebuilt.
            // Everything is hidden, kiekDDR is lowered and kiekMoboSocketu set to 0 first, and every
            // checked socket handler runs again. Each rerun sees its own box still on and adds itself back, so
            // the counters return to the number of boxes still checked.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
            kiekDDR--;
            kiekMoboSocketu = 0;
            // Example: with only DDR2m and AM4m checked, both counters are 1. Unchecking DDR2m
            // hides everything and leaves both counters at 0. The iffAM4 rerun then finds no
            // memory-type box checked, so it shows every AM4 board and sets kiekMoboSocketu back
            // to 1.
            if (AM2m.isOn) { iffAM2(); }
            if (AM2Plusm.isOn) { iffAM2Plus(); }
            if (AM3m.isOn) { iffAM3(); }
            if (LGA1150m.isOn) { iff1150(); }
            if (LGA1567m.isOn) { iff1567(); }
            if (LGA1156m.isOn) { iff1156(); }
            if (LGA1366m.isOn) { iff1366(); }
            if (LGA1356m.isOn) { iff1356(); }
            if (AM3Plusm.isOn) { iffAM3Plus(); }
            if (LGA1151m.isOn) { iff1151(); }
            if (AM4m.isOn) { iffAM4(); }
            if (Socket754m.isOn) { iff754(); }
            if (Socket939m.isOn) { iff939(); }
            if (LGA775m.isOn) { iff775(); }
            if (LGA1155m.isOn) { iff1155(); }
            if (LGA2011m.isOn) { iff2011(); }
            if (LGA2066m.isOn) { iffLGA2066(); }
            if (TR4m.isOn) { iffTR4(); }
        }
        else if (!DDR2m.isOn && kiekDDR == 1 && kiekMoboSocketu == 0)
        {

            // DDR2 was the last filter of either kind, so the whole list is restored.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(true);
            }
            kiekDDR--;
        }
    }
    /// <summary>
    /// Same steps as ifDDR2 but for DIMMType "DDR3". It uses the same socket toggles, the same
    /// three-string LGA2011 group and the same rebuild through the socket handlers.
    /// </summary>
    public void ifDDR3()
    {
        if (kiekDDR == 0)
        {
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
        }
        // DDR3 without a socket toggle shows every DDR3 board and counts one more memory-type
        // filter.
        if (DDR3m.isOn && !LGA1150m.isOn && !LGA1151m.isOn && !LGA775m.isOn && !Socket754m.isOn && !SocketAm.isOn && !Socket939m.isOn && !AM2m.isOn && !AM3Plusm.isOn && !AM4m.isOn && !LGA1155m.isOn && !LGA2011m.isOn && !LGA1356m.isOn && !LGA1366m.isOn && !LGA1156m.isOn && !LGA1567m.isOn && !AM3m.isOn && !AM2Plusm.isOn && !LGA2066m.isOn && !TR4m.isOn)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                if (s == "DDR3")
                {
                    Inventory[d].SetActive(true);
                }
            }
            kiekDDR++;
        }
        else if ((LGA1150m.isOn || LGA1151m.isOn || LGA775m.isOn || Socket754m.isOn || SocketAm.isOn || Socket939m.isOn || AM2m.isOn || AM3Plusm.isOn || AM4m.isOn || LGA1155m.isOn || LGA2011m.isOn || LGA1356m.isOn || LGA1366m.isOn || LGA1156m.isOn || LGA1567m.isOn || AM3m.isOn || AM2Plusm.isOn || LGA2066m.isOn || TR4m.isOn))
        {
            // Shows DDR3 boards only where a checked socket also matches. If the DDR3 box is off,
            // nothing is added or counted.
            if (DDR3m.isOn)
            {
                for (int d = 0; d < x; d++)
                {
                    string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                    if (s == "DDR3")
                    {
                        if (LGA1150m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1150") { Inventory[d].SetActive(true); }
                        if (LGA1155m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1155") { Inventory[d].SetActive(true); }
                        if (LGA2011m.isOn)
                        {
                            if (Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011" || Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011-v3" || Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011-v1")
                            {
                                Inventory[d].SetActive(true);
                            }
                        }
                        if (AM2Plusm.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM2+") { Inventory[d].SetActive(true); }
                        if (AM3m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM3") { Inventory[d].SetActive(true); }
                        if (LGA1356m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1356") { Inventory[d].SetActive(true); }
                        if (LGA1366m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1366") { Inventory[d].SetActive(true); }
                        if (LGA1156m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1156") { Inventory[d].SetActive(true); }
                        if (LGA1567m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1567") { Inventory[d].SetActive(true); }

                        if (LGA1151m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1151") { Inventory[d].SetActive(true); }
                        if (LGA775m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA775") { Inventory[d].SetActive(true); }
                        if (Socket754m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "754") { Inventory[d].SetActive(true); }
                        if (Socket939m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "939") { Inventory[d].SetActive(true); }
                        if (AM2m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM2") { Inventory[d].SetActive(true); }
                        if (AM3Plusm.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM3+") { Inventory[d].SetActive(true); }
                        if (AM4m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM4") { Inventory[d].SetActive(true); }
                        if (LGA2066m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2066") { Inventory[d].SetActive(true); }
                        if (TR4m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "TR4") { Inventory[d].SetActive(true); }
                    }
                }
                kiekDDR++;
            }

        }
        // Another memory-type filter remains, so only DDR3 boards are hidden.
        if (!DDR3m.isOn && kiekDDR > 1)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                if (s == "DDR3")
                {
                    Inventory[d].SetActive(false);
                }
            }
            kiekDDR--;
        }
        else if (!DDR3m.isOn && kiekDDR >= 1 && kiekMoboSocketu >= 1)
        {
            // Last memory-type filter gone while sockets remain: empty the list, zero
            // kiekMoboSocketu and rerun each checked socket handler so the socket-only view and
            // its count are rebuilt.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
            kiekDDR--;
            kiekMoboSocketu = 0;
            if (AM2m.isOn) { iffAM2(); }
            if (AM2Plusm.isOn) { iffAM2Plus(); }
            if (AM3m.isOn) { iffAM3(); }
            if (LGA1150m.isOn) { iff1150(); }
            if (LGA1567m.isOn) { iff1567(); }
            if (LGA1156m.isOn) { iff1156(); }
            if (LGA1366m.isOn) { iff1366(); }
            if (LGA1356m.isOn) { iff1356(); }
            if (AM3Plusm.isOn) { iffAM3Plus(); }
            if (LGA1151m.isOn) { iff1151(); }
            if (AM4m.isOn) { iffAM4(); }
            if (Socket754m.isOn) { iff754(); }
            if (Socket939m.isOn) { iff939(); }
            if (LGA775m.isOn) { iff775(); }
            if (LGA1155m.isOn) { iff1155(); }
            if (LGA2011m.isOn) { iff2011(); }
            if (LGA2066m.isOn) { iffLGA2066(); }
            if (TR4m.isOn) { iffTR4(); }
        }
        else if (!DDR3m.isOn && kiekDDR == 1 && kiekMoboSocketu == 0)
        {

            // No filter of either kind remains, so every entry is shown.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(true);
            }
            kiekDDR--;
        }
    }
    /// <summary>
    /// Same steps as ifDDR2 but for DIMMType "DDR4", sharing the same counters, socket tests and
    /// rebuild order.
    /// </summary>
    public void ifDDR4()
    {
        if (kiekDDR == 0)
        {
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
        }
        // DDR4 without a socket toggle shows every DDR4 board and adds one to kiekDDR.
        if (DDR4m.isOn && !LGA1150m.isOn && !LGA1151m.isOn && !LGA775m.isOn && !Socket754m.isOn && !SocketAm.isOn && !Socket939m.isOn && !AM2m.isOn && !AM3Plusm.isOn && !AM4m.isOn && !LGA1155m.isOn && !LGA2011m.isOn && !LGA1356m.isOn && !LGA1366m.isOn && !LGA1156m.isOn && !LGA1567m.isOn && !AM3m.isOn && !AM2Plusm.isOn && !LGA2066m.isOn && !TR4m.isOn)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                if (s == "DDR4")
                {
                    Inventory[d].SetActive(true);
                }
            }
            kiekDDR++;
        }
        else if ((LGA1150m.isOn || LGA1151m.isOn || LGA775m.isOn || Socket754m.isOn || SocketAm.isOn || Socket939m.isOn || AM2m.isOn || AM3Plusm.isOn || AM4m.isOn || LGA1155m.isOn || LGA2011m.isOn || LGA1356m.isOn || LGA1366m.isOn || LGA1156m.isOn || LGA1567m.isOn || AM3m.isOn || AM2Plusm.isOn || LGA2066m.isOn || TR4m.isOn))
        {
            // Only DDR4 boards whose CPUSocket matches a checked socket are shown; with the box
            // off, this branch changes nothing.
            if (DDR4m.isOn)
            {
                for (int d = 0; d < x; d++)
                {
                    string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                    if (s == "DDR4")
                    {
                        if (LGA1150m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1150") { Inventory[d].SetActive(true); }
                        if (LGA1155m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1155") { Inventory[d].SetActive(true); }
                        if (LGA2011m.isOn)
                        {
                            if (Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011" || Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011-v3" || Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2011-v1")
                            {
                                Inventory[d].SetActive(true);
                            }
                        }
                        if (AM2Plusm.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM2+") { Inventory[d].SetActive(true); }
                        if (AM3m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM3") { Inventory[d].SetActive(true); }
                        if (LGA1356m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1356") { Inventory[d].SetActive(true); }
                        if (LGA1366m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1366") { Inventory[d].SetActive(true); }
                        if (LGA1156m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1156") { Inventory[d].SetActive(true); }
                        if (LGA1567m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1567") { Inventory[d].SetActive(true); }

                        if (LGA1151m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA1151") { Inventory[d].SetActive(true); }
                        if (LGA775m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA775") { Inventory[d].SetActive(true); }
                        if (Socket754m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "754") { Inventory[d].SetActive(true); }
                        if (Socket939m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "939") { Inventory[d].SetActive(true); }
                        if (AM2m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM2") { Inventory[d].SetActive(true); }
                        if (AM3Plusm.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM3+") { Inventory[d].SetActive(true); }
                        if (AM4m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "AM4") { Inventory[d].SetActive(true); }
                        if (LGA2066m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "LGA2066") { Inventory[d].SetActive(true); }
                        if (TR4m.isOn && Inventory[d].GetComponentInChildren<MotherboardInfo>().CPUSocket == "TR4") { Inventory[d].SetActive(true); }
                    }
                }
                kiekDDR++;
            }

        }
        // Other memory-type filters are still counted, so hiding DDR4 boards alone leaves the rest
        // of the shown set correct.
        if (!DDR4m.isOn && kiekDDR > 1)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<MotherboardInfo>().DIMMType;
                if (s == "DDR4")
                {
                    Inventory[d].SetActive(false);
                }
            }
            kiekDDR--;
        }
        else if (!DDR4m.isOn && kiekDDR >= 1 && kiekMoboSocketu >= 1)
        {
            // DDR4 was the last memory-type filter, so the board list is rebuilt from the checked
            // socket handlers, starting from kiekMoboSocketu 0.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
            kiekDDR--;
            kiekMoboSocketu = 0;
            if (AM2m.isOn) { iffAM2(); }
            if (AM2Plusm.isOn) { iffAM2Plus(); }
            if (AM3m.isOn) { iffAM3(); }
            if (LGA1150m.isOn) { iff1150(); }
            if (LGA1567m.isOn) { iff1567(); }
            if (LGA1156m.isOn) { iff1156(); }
            if (LGA1366m.isOn) { iff1366(); }
            if (LGA1356m.isOn) { iff1356(); }
            if (AM3Plusm.isOn) { iffAM3Plus(); }
            if (LGA1151m.isOn) { iff1151(); }
            if (AM4m.isOn) { iffAM4(); }
            if (Socket754m.isOn) { iff754(); }
            if (Socket939m.isOn) { iff939(); }
            if (LGA775m.isOn) { iff775(); }
            if (LGA1155m.isOn) { iff1155(); }
            if (LGA2011m.isOn) { iff2011(); }
            if (LGA2066m.isOn) { iffLGA2066(); }
            if (TR4m.isOn) { iffTR4(); }
        }
        else if (!DDR4m.isOn && kiekDDR == 1 && kiekMoboSocketu == 0)
        {

            // DDR4 was the only filter left, so the full list is shown.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(true);
            }
            kiekDDR--;
        }
    }
    /// <summary>
    /// Applies the same counting scheme to RAM modules. The type toggle DDR2, which is separate
    /// from the board toggle DDR2m, is crossed with the capacity toggles ram1, ram2, ram4 and ram8,
    /// matched against RAMInfo.Capacity. kiekRAMDimms counts type filters and kiekRAM counts
    /// capacity filters.
    /// </summary>
    public void ifRAMDDR2()
    {
        // With no RAM type filter counted yet, the list is emptied so that only matches are turned
        // back on.
        if (kiekRAMDimms == 0)
        {
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
        }
        // No capacity box is checked, so every module whose Type is "DDR2" is shown.
        if (DDR2.isOn && !ram1.isOn && !ram2.isOn && !ram4.isOn && !ram8.isOn)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<RAMInfo>().Type;
                if (s == "DDR2")
                {
                    Inventory[d].SetActive(true);
                }
            }
            kiekRAMDimms++;
        }
        else if (ram1.isOn || ram2.isOn || ram4.isOn || ram8.isOn)
        {
            // Capacity boxes are checked, so a DDR2 module is shown only when its Capacity equals
            // a checked size. If the DDR2 box is off, nothing is added or counted.
            if (DDR2.isOn)
            {
                for (int d = 0; d < x; d++)
                {
                    string s = Inventory[d].GetComponentInChildren<RAMInfo>().Type;
                    if (s == "DDR2")
                    {
                        // Capacity is compared exactly with 1, 2, 4 and 8, so this branch does not
                        // show a DDR2 module of any other capacity.
                        if (ram1.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 1) { Inventory[d].SetActive(true); }
                        if (ram2.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 2) { Inventory[d].SetActive(true); }
                        if (ram4.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 4) { Inventory[d].SetActive(true); }
                        if (ram8.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 8) { Inventory[d].SetActive(true); }
                    }
                }
                kiekRAMDimms++;
            }

        }
        // Other RAM type filters are still counted, so only DDR2 modules are hidden.
        if (!DDR2.isOn && kiekRAMDimms > 1)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<RAMInfo>().Type;
                if (s == "DDR2")
                {
                    Inventory[d].SetActive(false);
                }
            }
            kiekRAMDimms--;
        }
        else if (!DDR2.isOn && kiekRAMDimms >= 1 && kiekRAM >= 1)
        {
            // DDR2 was the last type filter while capacity filters remain, so everything is
            // hidden, kiekRAM is zeroed and each checked capacity handler reruns, adding its
            // modules back and counting itself again.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
            kiekRAMDimms--;
            kiekRAM = 0;
            if (ram1.isOn) { ifRAM1(); }
            if (ram2.isOn) { ifRAM2(); }
            if (ram4.isOn) { ifRAM4(); }
            if (ram8.isOn) { ifRAM8(); }
        }
        else if (!DDR2.isOn && kiekRAMDimms == 1 && kiekRAM == 0)
        {

            // No RAM filter of either kind is left, so every entry is shown again.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(true);
            }
            kiekRAMDimms--;
        }
    }
    /// <summary>
    /// Same steps as ifRAMDDR2 but matching RAMInfo.Type "DDR3" and reading the DDR3 toggle, with
    /// the same counters and capacity handlers.
    /// </summary>
    public void ifRAMDDR3()
    {
        if (kiekRAMDimms == 0)
        {
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
        }
        // DDR3 alone, with no capacity box checked, shows every DDR3 module and counts one type
        // filter.
        if (DDR3.isOn && !ram1.isOn && !ram2.isOn && !ram4.isOn && !ram8.isOn)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<RAMInfo>().Type;
                if (s == "DDR3")
                {
                    Inventory[d].SetActive(true);
                }
            }
            kiekRAMDimms++;
        }
        else if (ram1.isOn || ram2.isOn || ram4.isOn || ram8.isOn)
        {
            // Shows DDR3 modules whose Capacity matches a checked size; with the DDR3 box off,
            // nothing changes here.
            if (DDR3.isOn)
            {
                for (int d = 0; d < x; d++)
                {
                    string s = Inventory[d].GetComponentInChildren<RAMInfo>().Type;
                    if (s == "DDR3")
                    {
                        if (ram1.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 1) { Inventory[d].SetActive(true); }
                        if (ram2.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 2) { Inventory[d].SetActive(true); }
                        if (ram4.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 4) { Inventory[d].SetActive(true); }
                        if (ram8.isOn && Inventory[d].GetComponentInChildren<RAMInfo>().Capacity == 8) { Inventory[d].SetActive(true); }
                    }
                }
                kiekRAMDimms++;
            }

        }
        // Another RAM type filter remains, so only DDR3 modules are hidden.
        if (!DDR3.isOn && kiekRAMDimms > 1)
        {
            for (int d = 0; d < x; d++)
            {
                string s = Inventory[d].GetComponentInChildren<RAMInfo>().Type;
                if (s == "DDR3")
                {
                    Inventory[d].SetActive(false);
                }
            }
            kiekRAMDimms--;
        }
        else if (!DDR3.isOn && kiekRAMDimms >= 1 && kiekRAM >= 1)
        {
            // Last type filter gone while capacity filters remain: everything is hidden, kiekRAM
            // is zeroed and the checked capacity handlers rebuild the list and their count.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(false);
            }
            kiekRAMDimms--;
            kiekRAM = 0;
            if (ram1.isOn) { ifRAM1(); }
            if (ram2.isOn) { ifRAM2(); }
            if (ram4.isOn) { ifRAM4(); }
            if (ram8.isOn) { ifRAM8(); }
        }
        else if (!DDR3.isOn && kiekRAMDimms == 1 && kiekRAM == 0)
        {

            // DDR3 was the only RAM filter left, so the full list is shown.
            for (int d = 0; d < x; d++)
            {
                Inventory[d].SetActive(true);
            }
            kiekRAMDimms--;
        }
    }
}
