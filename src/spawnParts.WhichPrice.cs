/*
 * Filters the shown parts by a price bracket chosen by index, and combines it with whichever
 * part-category filter is active. Each call stores the index in pric and then takes one of three
 * paths. On the narrowing path, before isAlready is set, items outside the bracket are hidden. On
 * the rebuild paths, every one of the first x Inventory entries is hidden. The view is then
 * rebuilt from price alone, or from the first active category re-applied through its helper
 * methods, followed by a price trim. Every handled case ends by setting isAlready, so while it
 * stays true, later calls take the rebuild paths.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour {

    /// <summary>
    /// Applies the bracket selected by ind. Index 0 has no price limit, 1 means under 100, 2 to 5
    /// are the ranges noted on their cases, and 6 is 700 and above. An index outside 0 to 6 matches
    /// no case, so the call only overwrites pric and leaves visibility and isAlready untouched.
    /// Every loop indexes Inventory from 0 to x - 1, so x must not exceed the length of Inventory.
    /// Each item's price is read from the component returned by
    /// GetComponentInChildren&lt;Price&gt;.
    /// </summary>
    public void whichPrice(int ind)
    {
        // The index is stored before the switch runs, so pric holds the latest request even when
        // ind matches no case below.
        pric = ind;
       // Each case picks its path from isAlready, the kiek counters and the ssd and hdd toggles.
       // The category cascade is the same in every case; only the price comparisons differ.
       switch(ind)
        {
            // Case 0 drops the price limit. It never reads prices and never checks isAlready, so
            // it either shows every item or rebuilds the view from the active category alone.
            case 0:
                // This is the all-clear test: every counter is zero and neither storage toggle is
                // on. kiekMoboRam, kiekhdd and kiekssd are tested here, but the cascade below has
                // no branch keyed on them. With only kiekMoboRam at 2, for example, this test
                // fails, every item is hidden, and no branch below runs any helper.
                if (kiekSocketu == 0 && kiekCoru == 0 && kiekMoboSocketu==0 && kiekDDR == 0 && kiekMoboRam == 0 && kiekVRAM == 0
                    && kiekGPURAM == 0 && kiekRAM == 0 && kiekRAMDimms == 0 && kiekhdd == 0 && kiekssd == 0 && !ssd.isOn
                    && !hdd.isOn && kiekpsu == 0)
                {
                    // With nothing active, all of the first x items are turned on. This also
                    // undoes any earlier bracket narrowing, because visibility is set without
                    // looking at price.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(true);
                    }
                }
                else
                {
                    // A filter is active, so the view is cleared first. Whatever the cascade below
                    // re-applies then starts from an empty view, and no item left visible by an
                    // earlier bracket survives.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }

                    // Only the first branch of this else-if chain whose test passes is re-applied.
                    // The order is kiekSocketu, kiekCoru, kiekpsu, the hdd toggle, the ssd toggle,
                    // kiekMoboSocketu, kiekDDR, kiekVRAM, kiekGPURAM, kiekRAM, then kiekRAMDimms.
                    // For example, with kiekSocketu = 1 and kiekCoru = 2, only the AM and LGA
                    // toggle helpers run, and kiekCoru keeps its value of 2 after the call.
                    if (kiekSocketu > 0)
                    {
                        // The counter is zeroed before its helpers run. Whatever value it holds
                        // after this block therefore comes only from what those calls do, not from
                        // the count that was there before.
                        kiekSocketu = 0;
                        // Every toggle in this group that is on gets its helper called, in the
                        // order written, so several can be re-applied in one pass. If kiekSocketu
                        // was positive but no toggle is on, no helper runs, the counter stays at
                        // zero, and the view stays empty.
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
                    else if (kiekCoru > 0)
                    {
                        // This branch is reached only when kiekSocketu is zero. The counter is
                        // reset before its helpers for the same reason as the one above.
                        kiekCoru = 0;
                        // The core toggles are tested in the order written, with core3 and core6
                        // after core8 rather than in numeric order. Each toggle that is on calls
                        // its own ifCore method, so three enabled toggles mean three calls in that
                        // sequence.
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
                        if (core3.isOn)
                        {
                            ifCore3();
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
                    }
                    else if (kiekpsu > 0)
                    {
                        // An active kiekpsu is handled before either storage toggle. With kiekpsu
                        // = 1 and hdd on, only the p toggles are consulted, and the hdd branch is
                        // skipped for this call.
                        kiekpsu = 0;
                        // The p300, p500, p700, p1000 and p1500 toggles each map to their own
                        // ifPSU helper. Two toggles on means two helper calls, in this order.
                        if (p300.isOn)
                        {
                            ifPSU300();
                        }
                        if (p500.isOn)
                        {
                            ifPSU500();
                        }
                        if (p700.isOn)
                        {
                            ifPSU700();
                        }
                        if (p1000.isOn)
                        {
                            ifPSU1000();
                        }
                        if (p1500.isOn)
                        {
                            ifPSU1500();
                        }
                    }
                    else if (hdd.isOn)
                    {
                        // This branch is keyed on the hdd toggle itself, not on kiekhdd. ifHDD
                        // runs once here, before kiekhdd is zeroed.
                        ifHDD();
                        // The reset comes after that first call, so any value the call left in
                        // kiekhdd is overwritten with zero before the remaining calls.
                        kiekhdd = 0;
                        // hdd.isOn is tested again after the reset. Unless the first ifHDD call
                        // switched the toggle off, ifHDD runs a second time here, and only then
                        // are gb500, hddtb1 and hddtb2 checked.
                        if (hdd.isOn)
                        {
                            ifHDD();
                        }
                        if (gb500.isOn)
                        {
                            ifHDD500();
                        }
                        if (hddtb1.isOn)
                        {
                            ifHDD1();
                        }
                        if (hddtb2.isOn)
                        {
                            ifHDD2();
                        }
                    }
                    else if (ssd.isOn)
                    {
                        // ifSSD runs before kiekssd is zeroed. Unlike the hdd branch it is not
                        // repeated after the reset, so the gb128, gb256, gb512 and ssdtb1 helpers
                        // all run with kiekssd at zero.
                        ifSSD();
                        kiekssd = 0;
                        if (gb128.isOn)
                        {
                            ifSSD128();
                        }
                        if (gb256.isOn)
                        {
                            ifSSD256();
                        }
                        if (gb512.isOn)
                        {
                            ifSSD512();
                        }
                        if (ssdtb1.isOn)
                        {
                            ifSSD1TB();
                        }

                    }
                    else if (kiekMoboSocketu > 0)
                    {
                        // Reached only when every counter tested above is zero and both storage
                        // toggles are off. This group reads the toggles ending in m and calls the
                        // iff helpers; it is separate from the AM and LGA toggles checked at the
                        // top of the cascade.
                        kiekMoboSocketu = 0;
                        if (AM2m.isOn)
                        {
                            iffAM2();
                        }
                        if (AM2Plusm.isOn)
                        {
                            iffAM2Plus();
                        }
                        if (AM3m.isOn)
                        {
                            iffAM3();
                        }
                        if (LGA1150m.isOn)
                        {
                            iff1150();
                        }
                        if (LGA1567m.isOn)
                        {
                            iff1567();
                        }
                        if (LGA1156m.isOn)
                        {
                            iff1156();
                        }
                        if (LGA1366m.isOn)
                        {
                            iff1366();
                        }
                        if (LGA1356m.isOn)
                        {
                            iff1356();
                        }
                        if (AM3Plusm.isOn)
                        {
                            iffAM3Plus();
                        }
                        if (LGA1151m.isOn)
                        {
                            iff1151();
                        }
                        if (AM4m.isOn)
                        {
                            iffAM4();
                        }
                        if (Socket754m.isOn)
                        {
                            iff754();
                        }
                        if (Socket939m.isOn)
                        {
                            iff939();
                        }
                        if (LGA775m.isOn)
                        {
                            iff775();
                        }
                        if (LGA1155m.isOn)
                        {
                            iff1155();
                        }
                        if (LGA2011m.isOn)
                        {
                            iff2011();
                        }
                        if (LGA2066m.isOn)
                        {
                            // LGA2066m calls iffLGA2066, while every other toggle in this group
                            // calls a helper without the LGA prefix. Keep that name if the call is
                            // moved or copied.
                            iffLGA2066();
                        }
                        if (TR4m.isOn)
                        {
                            iffTR4();
                        }

                    } else if (kiekDDR > 0)
                    {
                        // kiekDDR reads DDR2m, DDR3m and DDR4m, which are different toggles from
                        // the DDR2, DDR3 and DDR4 that kiekRAMDimms reads further down. Editing
                        // one group does not affect the other.
                        kiekDDR = 0;
                        if (DDR2m.isOn)
                        {
                            ifDDR2();
                        }
                        if (DDR3m.isOn)
                        {
                            ifDDR3();
                        }
                        if (DDR4m.isOn)
                        {
                            ifDDR4();
                        }
                    }
                    else if (kiekVRAM > 0)
                    {
                        // The gb1 to gb8 toggles belong to kiekVRAM only. gb500, gb128, gb256 and
                        // gb512 are read by the hdd and ssd branches instead, despite the similar
                        // prefix.
                        kiekVRAM = 0;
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
                    else if (kiekGPURAM > 0)
                    {
                        // The GPU memory group includes a lowercase ddr3 toggle that calls ifddr3.
                        // It is distinct from DDR3 and DDR3m, so each group has its own DDR3-like
                        // toggle that must be set separately.
                        kiekGPURAM = 0;
                        if (gddr2.isOn)
                        {
                            ifgddr2();
                        }
                        if (ddr3.isOn)
                        {
                            ifddr3();
                        }
                        if (gddr3.isOn)
                        {
                            ifgddr3();
                        }
                        if (gddr5.isOn)
                        {
                            ifgddr5();
                        }
                        if (gddr5x.isOn)
                        {
                            ifgddr5x();
                        }
                    }
                    else if (kiekRAM > 0)
                    {
                        // kiekRAM sits near the end of the chain, so it is re-applied only when
                        // every counter and toggle checked before it is inactive.
                        kiekRAM = 0;
                        if (ram1.isOn)
                        {
                            ifRAM1();
                        }
                        if (ram2.isOn)
                        {
                            ifRAM2();
                        }
                        if (ram4.isOn)
                        {
                            ifRAM4();
                        }
                        if (ram8.isOn)
                        {
                            ifRAM8();
                        }
                    }
                    else if (kiekRAMDimms > 0)
                    {
                        // kiekRAMDimms is last in the chain and has the lowest priority. With
                        // kiekRAM = 1 and kiekRAMDimms = 1, only the ram toggles are re-applied,
                        // and kiekRAMDimms stays at 1. A later call will keep picking kiekRAM for
                        // as long as it is positive.
                        kiekRAMDimms = 0;
                        if (DDR2.isOn)
                        {
                            ifRAMDDR2();
                        }
                        if (DDR3.isOn)
                        {
                            ifRAMDDR3();
                        }
                        if (DDR4.isOn)
                        {
                            ifRAMDDR4();
                        }
                    }
                }
                // isAlready is set even when case 0 simply shows everything. The next bracket call
                // then goes to a rebuild path instead of narrowing.
                isAlready = true;
                break;
            // Case 1 keeps items priced under 100. Like the cases after it, it narrows on the
            // first call, rebuilds from price alone when no filter is active, or rebuilds from the
            // active category and then trims by price.
            case 1: //(0, 100)
                // Before isAlready is set, this path only hides items and never shows any. An item
                // already hidden stays hidden, so the result is the overlap of the current view
                // with the bracket.
                if (!isAlready)
                {
                    for (int i = 0; i < x; i++)
                    {
                        // kaina is a class field reused as scratch for each item's Price
                        // component. After the loop it refers to the component of the last item
                        // read.
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        // The price is widened to double before comparing, so fractional prices
                        // are compared exactly against the whole-number limits. For example, 99.99
                        // counts as under 100.
                        double z = kaina.price;
                        // An item at 100 or more is hidden; one at 99.5 keeps whatever state it
                        // already had.
                        if (z >= 100)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                else if (isAlready && kiekSocketu == 0 && kiekCoru == 0 && kiekMoboSocketu == 0 && kiekDDR == 0
                    && kiekMoboRam == 0 && kiekVRAM == 0 && kiekGPURAM == 0 && kiekRAM == 0 && kiekRAMDimms == 0
                    && kiekhdd == 0 && kiekssd == 0 && !ssd.isOn && !hdd.isOn && kiekpsu == 0)
                {
                    // Reached when isAlready is true, every counter is zero and both storage
                    // toggles are off. The view is rebuilt from price alone, starting with all
                    // items hidden.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }
                    // Two loops are needed because the second one only turns items on. Without the
                    // clearing pass, an item priced 350 left visible by an earlier call would stay
                    // visible here.
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // This test is inclusive at 100, unlike the hide tests in the other two
                        // paths. An item priced exactly 100 is shown here, but the narrowing and
                        // filtered paths hide it.
                        if (z <= 100)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                else
                {
                    // This plain else takes every remaining state, including one where a counter
                    // is negative. The later cases use an explicit condition here, which a
                    // negative counter does not meet.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }

                    // A trace of the cascade: with kiekVRAM = 1, gb4 on, and every counter and
                    // toggle tested before it inactive, control passes each earlier test. It
                    // reaches the kiekVRAM branch, zeroes the counter and calls ifVRAM4, and the
                    // loop after the cascade then hides anything priced 100 or above.
                    if (kiekSocketu > 0)
                    {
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
                    else if (kiekCoru > 0)
                    {
                        kiekCoru = 0;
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
                        if (core3.isOn)
                        {
                            ifCore3();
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
                    }
                    else if (kiekpsu > 0)
                    {
                        kiekpsu = 0;
                        if (p300.isOn)
                        {
                            ifPSU300();
                        }
                        if (p500.isOn)
                        {
                            ifPSU500();
                        }
                        if (p700.isOn)
                        {
                            ifPSU700();
                        }
                        if (p1000.isOn)
                        {
                            ifPSU1000();
                        }
                        if (p1500.isOn)
                        {
                            ifPSU1500();
                        }
                    }
                    else if (hdd.isOn)
                    {
                        // The storage branches come after kiekpsu. With kiekpsu at zero and hdd
                        // on, ifHDD runs, kiekhdd is cleared, and ifHDD runs again if the toggle
                        // is still on.
                        ifHDD();
                        kiekhdd = 0;
                        if (hdd.isOn)
                        {
                            ifHDD();
                        }
                        if (gb500.isOn)
                        {
                            ifHDD500();
                        }
                        if (hddtb1.isOn)
                        {
                            ifHDD1();
                        }
                        if (hddtb2.isOn)
                        {
                            ifHDD2();
                        }
                    }
                    else if (ssd.isOn)
                    {
                        ifSSD();
                        kiekssd = 0;
                        if (gb128.isOn)
                        {
                            ifSSD128();
                        }
                        if (gb256.isOn)
                        {
                            ifSSD256();
                        }
                        if (gb512.isOn)
                        {
                            ifSSD512();
                        }
                        if (ssdtb1.isOn)
                        {
                            ifSSD1TB();
                        }

                    }
                    else if (kiekMoboSocketu > 0)
                    {
                        kiekMoboSocketu = 0;
                        if (AM2m.isOn)
                        {
                            iffAM2();
                        }
                        if (AM2Plusm.isOn)
                        {
                            iffAM2Plus();
                        }
                        if (AM3m.isOn)
                        {
                            iffAM3();
                        }
                        if (LGA1150m.isOn)
                        {
                            iff1150();
                        }
                        if (LGA1567m.isOn)
                        {
                            iff1567();
                        }
                        if (LGA1156m.isOn)
                        {
                            iff1156();
                        }
                        if (LGA1366m.isOn)
                        {
                            iff1366();
                        }
                        if (LGA1356m.isOn)
                        {
                            iff1356();
                        }
                        if (AM3Plusm.isOn)
                        {
                            iffAM3Plus();
                        }
                        if (LGA1151m.isOn)
                        {
                            iff1151();
                        }
                        if (AM4m.isOn)
                        {
                            iffAM4();
                        }
                        if (Socket754m.isOn)
                        {
                            iff754();
                        }
                        if (Socket939m.isOn)
                        {
                            iff939();
                        }
                        if (LGA775m.isOn)
                        {
                            iff775();
                        }
                        if (LGA1155m.isOn)
                        {
                            iff1155();
                        }
                        if (LGA2011m.isOn)
                        {
                            iff2011();
                        }
                        if (LGA2066m.isOn)
                        {
                            iffLGA2066();
                        }
                        if (TR4m.isOn)
                        {
                            iffTR4();
                        }

                    } else if (kiekDDR > 0)
                    {
                        kiekDDR = 0;
                        if (DDR2m.isOn)
                        {
                            ifDDR2();
                        }
                        if (DDR3m.isOn)
                        {
                            ifDDR3();
                        }
                        if (DDR4m.isOn)
                        {
                            ifDDR4();
                        }
                    }
                    else if (kiekVRAM > 0)
                    {
                        kiekVRAM = 0;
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
                    else if (kiekGPURAM > 0)
                    {
                        kiekGPURAM = 0;
                        if (gddr2.isOn)
                        {
                            ifgddr2();
                        }
                        if (ddr3.isOn)
                        {
                            ifddr3();
                        }
                        if (gddr3.isOn)
                        {
                            ifgddr3();
                        }
                        if (gddr5.isOn)
                        {
                            ifgddr5();
                        }
                        if (gddr5x.isOn)
                        {
                            ifgddr5x();
                        }
                    }
                    else if (kiekRAM > 0)
                    {
                        kiekRAM = 0;
                        if (ram1.isOn)
                        {
                            ifRAM1();
                        }
                        if (ram2.isOn)
                        {
                            ifRAM2();
                        }
                        if (ram4.isOn)
                        {
                            ifRAM4();
                        }
                        if (ram8.isOn)
                        {
                            ifRAM8();
                        }
                    }
                    else if (kiekRAMDimms > 0)
                    {
                        kiekRAMDimms = 0;
                        if (DDR2.isOn)
                        {
                            ifRAMDDR2();
                        }
                        if (DDR3.isOn)
                        {
                            ifRAMDDR3();
                        }
                        if (DDR4.isOn)
                        {
                            ifRAMDDR4();
                        }
                    }

                    // The price trim must come after the cascade. Hiding first and then calling
                    // the helpers would leave any item they turn on unchecked against the bracket.
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Matches the narrowing path: an item at 100 is hidden here, although the
                        // no-filter rebuild would show it.
                        if (z >= 100)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                // From here on, choosing any bracket rebuilds the view instead of narrowing it,
                // for as long as isAlready stays true.
                isAlready = true;
                break;
            // Case 2 keeps the range from 100 up to but not including 200 on the narrowing and
            // filtered paths. On the no-filter path it keeps 100 to 200 with both ends included.
            case 2: //(100, 200)
                // On the first call this only hides. An item at 150 that an earlier category
                // filter already hid is not shown again.
                if (!isAlready)
                {
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // The test hides anything outside [100, 200): an item at 99 or at 200 is
                        // hidden, and one at 150 is left as it was.
                        if (z < 100 || z >= 200)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                else if (isAlready && kiekSocketu == 0 && kiekCoru == 0 && kiekMoboSocketu == 0 && kiekDDR == 0
                    && kiekMoboRam == 0 && kiekVRAM == 0 && kiekGPURAM == 0 && kiekRAM == 0 && kiekRAMDimms == 0
                    && kiekhdd == 0 && kiekssd == 0 && !ssd.isOn && !hdd.isOn && kiekpsu == 0)
                {
                    // The view is cleared before the range is shown, so leftovers from the
                    // previous bracket do not mix with this one.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Both ends are inclusive here. An item priced exactly 200 is therefore
                        // shown by this path, and also by the matching no-filter path of case 3.
                        if (z >= 100 && z <= 200)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                else if (
                    (isAlready && kiekSocketu >= 1) ||
                    (isAlready && kiekCoru >= 1) ||
                    (isAlready && kiekMoboSocketu >= 1) ||
                    (isAlready && kiekDDR >= 1) ||
                    (isAlready && kiekMoboRam >= 1) ||
                    (isAlready && kiekVRAM >= 1) ||
                    (isAlready && kiekGPURAM >= 1) ||
                    (isAlready && kiekRAM >= 1) ||
                    (isAlready && kiekRAMDimms >= 1) ||
                    (isAlready && kiekhdd >= 1) ||
                    (isAlready && kiekssd >= 1) ||
                    (isAlready && ssd.isOn) ||
                    (isAlready && hdd.isOn) ||
                    (isAlready && kiekpsu >= 1))
                {
                    // This path has an explicit condition that mirrors the all-clear test: some
                    // counter is at least 1, or a storage toggle is on. A negative counter fails
                    // both this test and the previous one, so such a call only sets isAlready and
                    // leaves visibility alone. With only kiekhdd at 1 and hdd off, all items end
                    // up hidden, since no cascade branch checks kiekhdd.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }

                    // kiekSocketu is checked first and has the highest priority in the cascade,
                    // exactly as in case 0.
                    if (kiekSocketu > 0)
                    {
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
                    else if (kiekCoru > 0)
                    {
                        // A trace: with kiekSocketu at zero, kiekCoru = 3, and core4 and core8 on,
                        // control lands here. kiekCoru becomes zero, ifCore4 runs and then
                        // ifCore8, and the trim below leaves only items in [100, 200).
                        kiekCoru = 0;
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
                        if (core3.isOn)
                        {
                            ifCore3();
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
                    }
                    else if (kiekpsu > 0)
                    {
                        kiekpsu = 0;
                        if (p300.isOn)
                        {
                            ifPSU300();
                        }
                        if (p500.isOn)
                        {
                            ifPSU500();
                        }
                        if (p700.isOn)
                        {
                            ifPSU700();
                        }
                        if (p1000.isOn)
                        {
                            ifPSU1000();
                        }
                        if (p1500.isOn)
                        {
                            ifPSU1500();
                        }
                    }
                    else if (hdd.isOn)
                    {
                        // With hdd and gb500 on and no counter ahead of it active, the order is:
                        // ifHDD, then kiekhdd is set to 0, then ifHDD again, then ifHDD500.
                        ifHDD();
                        kiekhdd = 0;
                        if (hdd.isOn)
                        {
                            ifHDD();
                        }
                        if (gb500.isOn)
                        {
                            ifHDD500();
                        }
                        if (hddtb1.isOn)
                        {
                            ifHDD1();
                        }
                        if (hddtb2.isOn)
                        {
                            ifHDD2();
                        }
                    }
                    else if (ssd.isOn)
                    {
                        ifSSD();
                        kiekssd = 0;
                        if (gb128.isOn)
                        {
                            ifSSD128();
                        }
                        if (gb256.isOn)
                        {
                            ifSSD256();
                        }
                        if (gb512.isOn)
                        {
                            ifSSD512();
                        }
                        if (ssdtb1.isOn)
                        {
                            ifSSD1TB();
                        }
                    }
                    else if (kiekMoboSocketu > 0)
                    {
                        kiekMoboSocketu = 0;
                        if (AM2m.isOn)
                        {
                            iffAM2();
                        }
                        if (AM2Plusm.isOn)
                        {
                            iffAM2Plus();
                        }
                        if (AM3m.isOn)
                        {
                            iffAM3();
                        }
                        if (LGA1150m.isOn)
                        {
                            iff1150();
                        }
                        if (LGA1567m.isOn)
                        {
                            iff1567();
                        }
                        if (LGA1156m.isOn)
                        {
                            iff1156();
                        }
                        if (LGA1366m.isOn)
                        {
                            iff1366();
                        }
                        if (LGA1356m.isOn)
                        {
                            iff1356();
                        }
                        if (AM3Plusm.isOn)
                        {
                            iffAM3Plus();
                        }
                        if (LGA1151m.isOn)
                        {
                            iff1151();
                        }
                        if (AM4m.isOn)
                        {
                            iffAM4();
                        }
                        if (Socket754m.isOn)
                        {
                            iff754();
                        }
                        if (Socket939m.isOn)
                        {
                            iff939();
                        }
                        if (LGA775m.isOn)
                        {
                            iff775();
                        }
                        if (LGA1155m.isOn)
                        {
                            iff1155();
                        }
                        if (LGA2011m.isOn)
                        {
                            iff2011();
                        }
                        if (LGA2066m.isOn)
                        {
                            iffLGA2066();
                        }
                        if (TR4m.isOn)
                        {
                            iffTR4();
                        }

                    }
                    else if (kiekDDR > 0)
                    {
                        kiekDDR = 0;
                        if (DDR2m.isOn)
                        {
                            ifDDR2();
                        }
                        if (DDR3m.isOn)
                        {
                            ifDDR3();
                        }
                        if (DDR4m.isOn)
                        {
                            ifDDR4();
                        }
                    }
                    else if (kiekVRAM > 0)
                    {
                        kiekVRAM = 0;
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
                    else if (kiekGPURAM > 0)
                    {
                        kiekGPURAM = 0;
                        if (gddr2.isOn)
                        {
                            ifgddr2();
                        }
                        if (ddr3.isOn)
                        {
                            ifddr3();
                        }
                        if (gddr3.isOn)
                        {
                            ifgddr3();
                        }
                        if (gddr5.isOn)
                        {
                            ifgddr5();
                        }
                        if (gddr5x.isOn)
                        {
                            ifgddr5x();
                        }
                    }
                    else if (kiekRAM > 0)
                    {
                        kiekRAM = 0;
                        if (ram1.isOn)
                        {
                            ifRAM1();
                        }
                        if (ram2.isOn)
                        {
                            ifRAM2();
                        }
                        if (ram4.isOn)
                        {
                            ifRAM4();
                        }
                        if (ram8.isOn)
                        {
                            ifRAM8();
                        }
                    }
                    else if (kiekRAMDimms > 0)
                    {
                        kiekRAMDimms = 0;
                        if (DDR2.isOn)
                        {
                            ifRAMDDR2();
                        }
                        if (DDR3.isOn)
                        {
                            ifRAMDDR3();
                        }
                        if (DDR4.isOn)
                        {
                            ifRAMDDR4();
                        }
                    }

                    // This trim runs after the category helpers, narrowing their result to [100,
                    // 200). An item at 180 that they showed stays visible; one at 250 is hidden.
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // The same boundary as the narrowing path, so 200 is excluded here even
                        // though the no-filter path includes it.
                        if (z < 100 || z >= 200)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                // Set after every path, including the one that changes nothing for a negative
                // counter.
                isAlready = true;
                break;
            // Case 3 keeps the range from 200 up to but not including 300, or 200 to 300 inclusive
            // when no category filter is active.
            case 3: //(200, 300)
                // On the narrowing path the bracket is laid over whatever is visible. Calling case
                // 2 and then case 3 before isAlready was set would not happen, though, since the
                // first call sets it.
                if (!isAlready)
                {
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Hides items under 200 or at 300 and above, so 199.5 and 300 are both
                        // hidden and 250 is untouched.
                        if (z < 200 || z >= 300)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                else if (isAlready && kiekSocketu == 0 && kiekCoru == 0 && kiekMoboSocketu == 0 && kiekDDR == 0
                && kiekMoboRam == 0 && kiekVRAM == 0 && kiekGPURAM == 0 && kiekRAM == 0 && kiekRAMDimms == 0
                && kiekhdd == 0 && kiekssd == 0 && !ssd.isOn && !hdd.isOn && kiekpsu == 0)
                {
                    // Clears all x items so that the show loop below decides visibility purely by
                    // price.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Inclusive at both ends: 200 and 300 are shown here, while the narrowing
                        // and filtered paths of this case hide 300.
                        if (z >= 200 && z <= 300)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                else if (
                    (isAlready && kiekSocketu >= 1) ||
                    (isAlready && kiekCoru >= 1) ||
                    (isAlready && kiekMoboSocketu >= 1) ||
                    (isAlready && kiekDDR >= 1) ||
                    (isAlready && kiekMoboRam >= 1) ||
                    (isAlready && kiekVRAM >= 1) ||
                    (isAlready && kiekGPURAM >= 1) ||
                    (isAlready && kiekRAM >= 1) ||
                    (isAlready && kiekRAMDimms >= 1) ||
                    (isAlready && kiekhdd >= 1) ||
                    (isAlready && kiekssd >= 1) ||
                    (isAlready && ssd.isOn) ||
                    (isAlready && hdd.isOn) ||
                    (isAlready && kiekpsu >= 1))
                {
                    // Entered when a counter is at least 1 or a storage toggle is on. All items
                    // are hidden first, so only what the cascade re-applies can pass to the price
                    // trim.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }

                    // A trace: with kiekSocketu = 2 and both AM4 and LGA1151 on, the counter is
                    // zeroed and then if1151 runs before ifAM4, because LGA1151 is tested first in
                    // this list.
                    if (kiekSocketu > 0)
                    {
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
                    else if (kiekCoru > 0)
                    {
                        kiekCoru = 0;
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
                        if (core3.isOn)
                        {
                            ifCore3();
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
                    }
                    else if (kiekpsu > 0)
                    {
                        // A trace: with kiekpsu = 1 and p700 and p1000 on, ifPSU700 runs and then
                        // ifPSU1000, and the trim then drops anything outside [200, 300).
                        kiekpsu = 0;
                        if (p300.isOn)
                        {
                            ifPSU300();
                        }
                        if (p500.isOn)
                        {
                            ifPSU500();
                        }
                        if (p700.isOn)
                        {
                            ifPSU700();
                        }
                        if (p1000.isOn)
                        {
                            ifPSU1000();
                        }
                        if (p1500.isOn)
                        {
                            ifPSU1500();
                        }
                    }
                    else if (hdd.isOn)
                    {
                        ifHDD();
                        kiekhdd = 0;
                        if (hdd.isOn)
                        {
                            ifHDD();
                        }
                        if (gb500.isOn)
                        {
                            ifHDD500();
                        }
                        if (hddtb1.isOn)
                        {
                            ifHDD1();
                        }
                        if (hddtb2.isOn)
                        {
                            ifHDD2();
                        }
                    }
                    else if (ssd.isOn)
                    {
                        // A trace: with ssd and gb256 on, hdd off, and kiekSocketu, kiekCoru and
                        // kiekpsu at zero, ifSSD runs, kiekssd is zeroed, and ifSSD256 follows.
                        ifSSD();
                        kiekssd = 0;
                        if (gb128.isOn)
                        {
                            ifSSD128();
                        }
                        if (gb256.isOn)
                        {
                            ifSSD256();
                        }
                        if (gb512.isOn)
                        {
                            ifSSD512();
                        }
                        if (ssdtb1.isOn)
                        {
                            ifSSD1TB();
                        }
                    }
                    else if (kiekMoboSocketu > 0)
                    {
                        kiekMoboSocketu = 0;
                        if (AM2m.isOn)
                        {
                            iffAM2();
                        }
                        if (AM2Plusm.isOn)
                        {
                            iffAM2Plus();
                        }
                        if (AM3m.isOn)
                        {
                            iffAM3();
                        }
                        if (LGA1150m.isOn)
                        {
                            iff1150();
                        }
                        if (LGA1567m.isOn)
                        {
                            iff1567();
                        }
                        if (LGA1156m.isOn)
                        {
                            iff1156();
                        }
                        if (LGA1366m.isOn)
                        {
                            iff1366();
                        }
                        if (LGA1356m.isOn)
                        {
                            iff1356();
                        }
                        if (AM3Plusm.isOn)
                        {
                            iffAM3Plus();
                        }
                        if (LGA1151m.isOn)
                        {
                            iff1151();
                        }
                        if (AM4m.isOn)
                        {
                            iffAM4();
                        }
                        if (Socket754m.isOn)
                        {
                            iff754();
                        }
                        if (Socket939m.isOn)
                        {
                            iff939();
                        }
                        if (LGA775m.isOn)
                        {
                            iff775();
                        }
                        if (LGA1155m.isOn)
                        {
                            iff1155();
                        }
                        if (LGA2011m.isOn)
                        {
                            iff2011();
                        }
                        if (LGA2066m.isOn)
                        {
                            iffLGA2066();
                        }
                        if (TR4m.isOn)
                        {
                            iffTR4();
                        }

                    }
                    else if (kiekDDR > 0)
                    {
                        kiekDDR = 0;
                        if (DDR2m.isOn)
                        {
                            ifDDR2();
                        }
                        if (DDR3m.isOn)
                        {
                            ifDDR3();
                        }
                        if (DDR4m.isOn)
                        {
                            ifDDR4();
                        }
                    }
                    else if (kiekVRAM > 0)
                    {
                        kiekVRAM = 0;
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
                    else if (kiekGPURAM > 0)
                    {
                        kiekGPURAM = 0;
                        if (gddr2.isOn)
                        {
                            ifgddr2();
                        }
                        if (ddr3.isOn)
                        {
                            ifddr3();
                        }
                        if (gddr3.isOn)
                        {
                            ifgddr3();
                        }
                        if (gddr5.isOn)
                        {
                            ifgddr5();
                        }
                        if (gddr5x.isOn)
                        {
                            ifgddr5x();
                        }
                    }
                    else if (kiekRAM > 0)
                    {
                        kiekRAM = 0;
                        if (ram1.isOn)
                        {
                            ifRAM1();
                        }
                        if (ram2.isOn)
                        {
                            ifRAM2();
                        }
                        if (ram4.isOn)
                        {
                            ifRAM4();
                        }
                        if (ram8.isOn)
                        {
                            ifRAM8();
                        }
                    }
                    else if (kiekRAMDimms > 0)
                    {
                        kiekRAMDimms = 0;
                        if (DDR2.isOn)
                        {
                            ifRAMDDR2();
                        }
                        if (DDR3.isOn)
                        {
                            ifRAMDDR3();
                        }
                        if (DDR4.isOn)
                        {
                            ifRAMDDR4();
                        }
                    }

                    // Narrows the rebuilt view to [200, 300). The helpers only choose which items
                    // of the active category come back; the bracket is enforced here.
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // An item at 300 is hidden here, as it is by the narrowing path of this
                        // case.
                        if (z < 200 || z >= 300)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                // Marks the bracket as applied, so the next call of any case rebuilds from
                // scratch.
                isAlready = true;
                break;
            // Case 4 spans 300 to 500, twice as wide as the brackets before it. The open end is at
            // 500 on the narrowing and filtered paths; on the no-filter path both ends are
            // inclusive.
            case 4: //(300,500)
                // First-call narrowing. Like the other cases, it assumes the current view is what
                // should be narrowed, and it reveals nothing.
                if (!isAlready)
                {
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Hides anything under 300 or from 500 up. An item at 499.99 stays as it
                        // is, and one at 500 is hidden.
                        if (z < 300 || z >= 500)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                else if (isAlready && kiekSocketu == 0 && kiekCoru == 0 && kiekMoboSocketu == 0 && kiekDDR == 0
                     && kiekMoboRam == 0 && kiekVRAM == 0 && kiekGPURAM == 0 && kiekRAM == 0 && kiekRAMDimms == 0
                     && kiekhdd == 0 && kiekssd == 0 && !ssd.isOn && !hdd.isOn && kiekpsu == 0)
                {
                    // Clearing pass before the range is shown. The show loop never hides anything,
                    // so without this pass earlier results would remain.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // An item at exactly 300 is shown by both case 3 and case 4 on their
                        // no-filter paths, because each includes that end.
                        if (z >= 300 && z <= 500)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                else if (
                    (isAlready && kiekSocketu >= 1) ||
                    (isAlready && kiekCoru >= 1) ||
                    (isAlready && kiekMoboSocketu >= 1) ||
                    (isAlready && kiekDDR >= 1) ||
                    (isAlready && kiekMoboRam >= 1) ||
                    (isAlready && kiekVRAM >= 1) ||
                    (isAlready && kiekGPURAM >= 1) ||
                    (isAlready && kiekRAM >= 1) ||
                    (isAlready && kiekRAMDimms >= 1) ||
                    (isAlready && kiekhdd >= 1) ||
                    (isAlready && kiekssd >= 1) ||
                    (isAlready && ssd.isOn) ||
                    (isAlready && hdd.isOn) ||
                    (isAlready && kiekpsu >= 1))
                {
                    // Same rebuild as the other cases: clear, re-apply the first active category,
                    // then trim to this bracket.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }

                    if (kiekSocketu > 0)
                    {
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
                    else if (kiekCoru > 0)
                    {
                        // kiekCoru is taken only when kiekSocketu is not positive. Having both
                        // counters set means the core toggles are ignored for this call.
                        kiekCoru = 0;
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
                        if (core3.isOn)
                        {
                            ifCore3();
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
                    }
                    else if (kiekpsu > 0)
                    {
                        kiekpsu = 0;
                        if (p300.isOn)
                        {
                            ifPSU300();
                        }
                        if (p500.isOn)
                        {
                            ifPSU500();
                        }
                        if (p700.isOn)
                        {
                            ifPSU700();
                        }
                        if (p1000.isOn)
                        {
                            ifPSU1000();
                        }
                        if (p1500.isOn)
                        {
                            ifPSU1500();
                        }
                    }
                    else if (hdd.isOn)
                    {
                        ifHDD();
                        kiekhdd = 0;
                        if (hdd.isOn)
                        {
                            ifHDD();
                        }
                        if (gb500.isOn)
                        {
                            ifHDD500();
                        }
                        if (hddtb1.isOn)
                        {
                            ifHDD1();
                        }
                        if (hddtb2.isOn)
                        {
                            ifHDD2();
                        }
                    }
                    else if (ssd.isOn)
                    {
                        ifSSD();
                        kiekssd = 0;
                        if (gb128.isOn)
                        {
                            ifSSD128();
                        }
                        if (gb256.isOn)
                        {
                            ifSSD256();
                        }
                        if (gb512.isOn)
                        {
                            ifSSD512();
                        }
                        if (ssdtb1.isOn)
                        {
                            ifSSD1TB();
                        }
                    }
                    else if (kiekMoboSocketu > 0)
                    {
                        // A trace: with every counter and toggle before it inactive,
                        // kiekMoboSocketu = 1 and AM3m on, the counter is zeroed, iffAM3 runs, and
                        // the trim keeps only its items priced from 300 to below 500.
                        kiekMoboSocketu = 0;
                        if (AM2m.isOn)
                        {
                            iffAM2();
                        }
                        if (AM2Plusm.isOn)
                        {
                            iffAM2Plus();
                        }
                        if (AM3m.isOn)
                        {
                            iffAM3();
                        }
                        if (LGA1150m.isOn)
                        {
                            iff1150();
                        }
                        if (LGA1567m.isOn)
                        {
                            iff1567();
                        }
                        if (LGA1156m.isOn)
                        {
                            iff1156();
                        }
                        if (LGA1366m.isOn)
                        {
                            iff1366();
                        }
                        if (LGA1356m.isOn)
                        {
                            iff1356();
                        }
                        if (AM3Plusm.isOn)
                        {
                            iffAM3Plus();
                        }
                        if (LGA1151m.isOn)
                        {
                            iff1151();
                        }
                        if (AM4m.isOn)
                        {
                            iffAM4();
                        }
                        if (Socket754m.isOn)
                        {
                            iff754();
                        }
                        if (Socket939m.isOn)
                        {
                            iff939();
                        }
                        if (LGA775m.isOn)
                        {
                            iff775();
                        }
                        if (LGA1155m.isOn)
                        {
                            iff1155();
                        }
                        if (LGA2011m.isOn)
                        {
                            iff2011();
                        }
                        if (LGA2066m.isOn)
                        {
                            iffLGA2066();
                        }
                        if (TR4m.isOn)
                        {
                            iffTR4();
                        }

                    }
                    else if (kiekDDR > 0)
                    {
                        // A trace: with kiekDDR = 1 and DDR3m and DDR4m on, both ifDDR3 and ifDDR4
                        // run. This holds even if DDR3, the kiekRAMDimms toggle, is off.
                        kiekDDR = 0;
                        if (DDR2m.isOn)
                        {
                            ifDDR2();
                        }
                        if (DDR3m.isOn)
                        {
                            ifDDR3();
                        }
                        if (DDR4m.isOn)
                        {
                            ifDDR4();
                        }
                    }
                    else if (kiekVRAM > 0)
                    {
                        kiekVRAM = 0;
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
                    else if (kiekGPURAM > 0)
                    {
                        kiekGPURAM = 0;
                        if (gddr2.isOn)
                        {
                            ifgddr2();
                        }
                        if (ddr3.isOn)
                        {
                            ifddr3();
                        }
                        if (gddr3.isOn)
                        {
                            ifgddr3();
                        }
                        if (gddr5.isOn)
                        {
                            ifgddr5();
                        }
                        if (gddr5x.isOn)
                        {
                            ifgddr5x();
                        }
                    }
                    else if (kiekRAM > 0)
                    {
                        kiekRAM = 0;
                        if (ram1.isOn)
                        {
                            ifRAM1();
                        }
                        if (ram2.isOn)
                        {
                            ifRAM2();
                        }
                        if (ram4.isOn)
                        {
                            ifRAM4();
                        }
                        if (ram8.isOn)
                        {
                            ifRAM8();
                        }
                    }
                    else if (kiekRAMDimms > 0)
                    {
                        kiekRAMDimms = 0;
                        if (DDR2.isOn)
                        {
                            ifRAMDDR2();
                        }
                        if (DDR3.isOn)
                        {
                            ifRAMDDR3();
                        }
                        if (DDR4.isOn)
                        {
                            ifRAMDDR4();
                        }
                    }

                    // Trims whatever the cascade restored to [300, 500). If no cascade branch
                    // matched, nothing is visible and this loop changes nothing that shows.
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Shares its boundary with the narrowing path, so 500 is hidden here and
                        // 300 is kept.
                        if (z < 300 || z >= 500)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                // Set after every path so later calls rebuild the view.
                isAlready = true;
                break;
            // Case 5 keeps the range from 500 up to but not including 700, or 500 to 700 inclusive
            // when no filter is active.
            case 5: //(500, 700)
                // The narrowing path only hides items, so visible items from 500 up to but not
                // including 700 remain and hidden ones stay hidden.
                if (!isAlready)
                {
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // 499 and 700 are both hidden here; 600 keeps its current state.
                        if (z < 500 || z >= 700)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                else if (isAlready && kiekSocketu == 0 && kiekCoru == 0 && kiekMoboSocketu == 0 && kiekDDR == 0
                  && kiekMoboRam == 0 && kiekVRAM == 0 && kiekGPURAM == 0 && kiekRAM == 0 && kiekRAMDimms == 0
                  && kiekhdd == 0 && kiekssd == 0 && !ssd.isOn && !hdd.isOn && kiekpsu == 0)
                {
                    // All x items are turned off before those in range are turned back on.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Inclusive at 700, so an item priced exactly 700 is shown both here and
                        // by case 6.
                        if (z >= 500 && z <= 700)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                else if (
                    (isAlready && kiekSocketu >= 1) ||
                    (isAlready && kiekCoru >= 1) ||
                    (isAlready && kiekMoboSocketu >= 1) ||
                    (isAlready && kiekDDR >= 1) ||
                    (isAlready && kiekMoboRam >= 1) ||
                    (isAlready && kiekVRAM >= 1) ||
                    (isAlready && kiekGPURAM >= 1) ||
                    (isAlready && kiekRAM >= 1) ||
                    (isAlready && kiekRAMDimms >= 1) ||
                    (isAlready && kiekhdd >= 1) ||
                    (isAlready && kiekssd >= 1) ||
                    (isAlready && ssd.isOn) ||
                    (isAlready && hdd.isOn) ||
                    (isAlready && kiekpsu >= 1))
                {
                    // A counter of at least 1 or an active storage toggle sends control here. A
                    // state with every counter zero and both toggles off takes the previous path
                    // instead.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }

                    if (kiekSocketu > 0)
                    {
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
                    else if (kiekCoru > 0)
                    {
                        kiekCoru = 0;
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
                        if (core3.isOn)
                        {
                            ifCore3();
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
                    }
                    else if (kiekpsu > 0)
                    {
                        // kiekpsu outranks both storage toggles. With kiekpsu = 1 and ssd on, only
                        // the p toggles are used.
                        kiekpsu = 0;
                        if (p300.isOn)
                        {
                            ifPSU300();
                        }
                        if (p500.isOn)
                        {
                            ifPSU500();
                        }
                        if (p700.isOn)
                        {
                            ifPSU700();
                        }
                        if (p1000.isOn)
                        {
                            ifPSU1000();
                        }
                        if (p1500.isOn)
                        {
                            ifPSU1500();
                        }
                    }
                    else if (hdd.isOn)
                    {
                        ifHDD();
                        kiekhdd = 0;
                        if (hdd.isOn)
                        {
                            ifHDD();
                        }
                        if (gb500.isOn)
                        {
                            ifHDD500();
                        }
                        if (hddtb1.isOn)
                        {
                            ifHDD1();
                        }
                        if (hddtb2.isOn)
                        {
                            ifHDD2();
                        }
                    }
                    else if (ssd.isOn)
                    {
                        ifSSD();
                        kiekssd = 0;
                        if (gb128.isOn)
                        {
                            ifSSD128();
                        }
                        if (gb256.isOn)
                        {
                            ifSSD256();
                        }
                        if (gb512.isOn)
                        {
                            ifSSD512();
                        }
                        if (ssdtb1.isOn)
                        {
                            ifSSD1TB();
                        }
                    }
                    else if (kiekMoboSocketu > 0)
                    {
                        kiekMoboSocketu = 0;
                        if (AM2m.isOn)
                        {
                            iffAM2();
                        }
                        if (AM2Plusm.isOn)
                        {
                            iffAM2Plus();
                        }
                        if (AM3m.isOn)
                        {
                            iffAM3();
                        }
                        if (LGA1150m.isOn)
                        {
                            iff1150();
                        }
                        if (LGA1567m.isOn)
                        {
                            iff1567();
                        }
                        if (LGA1156m.isOn)
                        {
                            iff1156();
                        }
                        if (LGA1366m.isOn)
                        {
                            iff1366();
                        }
                        if (LGA1356m.isOn)
                        {
                            iff1356();
                        }
                        if (AM3Plusm.isOn)
                        {
                            iffAM3Plus();
                        }
                        if (LGA1151m.isOn)
                        {
                            iff1151();
                        }
                        if (AM4m.isOn)
                        {
                            iffAM4();
                        }
                        if (Socket754m.isOn)
                        {
                            iff754();
                        }
                        if (Socket939m.isOn)
                        {
                            iff939();
                        }
                        if (LGA775m.isOn)
                        {
                            iff775();
                        }
                        if (LGA1155m.isOn)
                        {
                            iff1155();
                        }
                        if (LGA2011m.isOn)
                        {
                            iff2011();
                        }
                        if (LGA2066m.isOn)
                        {
                            iffLGA2066();
                        }
                        if (TR4m.isOn)
                        {
                            iffTR4();
                        }

                    }
                    else if (kiekDDR > 0)
                    {
                        kiekDDR = 0;
                        if (DDR2m.isOn)
                        {
                            ifDDR2();
                        }
                        if (DDR3m.isOn)
                        {
                            ifDDR3();
                        }
                        if (DDR4m.isOn)
                        {
                            ifDDR4();
                        }
                    }
                    else if (kiekVRAM > 0)
                    {
                        // A trace: with kiekVRAM = 3 and gb6 and gb8 on, the counter goes to zero
                        // and ifVRAM6 and ifVRAM8 run in that order, before the trim keeps only
                        // items from 500 up to but not including 700.
                        kiekVRAM = 0;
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
                    else if (kiekGPURAM > 0)
                    {
                        // A trace: with kiekGPURAM = 2, gddr5 and gddr5x on, and every earlier
                        // counter and toggle inactive, the counter is zeroed and ifgddr5 runs
                        // before ifgddr5x.
                        kiekGPURAM = 0;
                        if (gddr2.isOn)
                        {
                            ifgddr2();
                        }
                        if (ddr3.isOn)
                        {
                            ifddr3();
                        }
                        if (gddr3.isOn)
                        {
                            ifgddr3();
                        }
                        if (gddr5.isOn)
                        {
                            ifgddr5();
                        }
                        if (gddr5x.isOn)
                        {
                            ifgddr5x();
                        }
                    }
                    else if (kiekRAM > 0)
                    {
                        kiekRAM = 0;
                        if (ram1.isOn)
                        {
                            ifRAM1();
                        }
                        if (ram2.isOn)
                        {
                            ifRAM2();
                        }
                        if (ram4.isOn)
                        {
                            ifRAM4();
                        }
                        if (ram8.isOn)
                        {
                            ifRAM8();
                        }
                    }
                    else if (kiekRAMDimms > 0)
                    {
                        kiekRAMDimms = 0;
                        if (DDR2.isOn)
                        {
                            ifRAMDDR2();
                        }
                        if (DDR3.isOn)
                        {
                            ifRAMDDR3();
                        }
                        if (DDR4.isOn)
                        {
                            ifRAMDDR4();
                        }
                    }

                    // Trims the rebuilt view to [500, 700). It runs even when the cascade restored
                    // nothing, which costs one pass over x items.
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // 700 is excluded here; case 6 is the one that keeps it.
                        if (z < 500 || z >= 700)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                // Ends case 5 with isAlready set, the same as every other handled case.
                isAlready = true;
                break;
            // Case 6 has no upper bound. Every path uses the same limit of 700, so the three paths
            // agree on which prices qualify.
            case 6:// 700+
                // First-call narrowing, which hides only items priced under 700.
                if (!isAlready)
                {
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // An item at 699.99 is hidden; one at 700 or 5000 keeps its current state.
                        if (z < 700)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                else if (isAlready && kiekSocketu == 0 && kiekCoru == 0 && kiekMoboSocketu == 0 && kiekDDR == 0
                  && kiekMoboRam == 0 && kiekVRAM == 0 && kiekGPURAM == 0 && kiekRAM == 0 && kiekRAMDimms == 0
                  && kiekhdd == 0 && kiekssd == 0 && !ssd.isOn && !hdd.isOn && kiekpsu == 0)
                {
                    // Clears every item before showing the high-priced ones, so no cheaper
                    // leftovers remain.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // Unlike the lower brackets, this show test uses the same boundary as the
                        // hide tests, so an item at 700 is treated alike on all three paths.
                        if (z >= 700)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                else if (
                    (isAlready && kiekSocketu >= 1) ||
                    (isAlready && kiekCoru >= 1) ||
                    (isAlready && kiekMoboSocketu >= 1) ||
                    (isAlready && kiekDDR >= 1) ||
                    (isAlready && kiekMoboRam >= 1) ||
                    (isAlready && kiekVRAM >= 1) ||
                    (isAlready && kiekGPURAM >= 1) ||
                    (isAlready && kiekRAM >= 1) ||
                    (isAlready && kiekRAMDimms >= 1) ||
                    (isAlready && kiekhdd >= 1) ||
                    (isAlready && kiekssd >= 1) ||
                    (isAlready && ssd.isOn) ||
                    (isAlready && hdd.isOn) ||
                    (isAlready && kiekpsu >= 1))
                {
                    // The rebuild path with an active category, reached under the same condition
                    // as in cases 2 to 5.
                    for (int i = 0; i < x; i++)
                    {
                        Inventory[i].SetActive(false);
                    }

                    if (kiekSocketu > 0)
                    {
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
                    else if (kiekCoru > 0)
                    {
                        // Cores come second in the priority order, after kiekSocketu and before
                        // kiekpsu.
                        kiekCoru = 0;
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
                        if (core3.isOn)
                        {
                            ifCore3();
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
                    }
                    else if (kiekpsu > 0)
                    {
                        kiekpsu = 0;
                        if (p300.isOn)
                        {
                            ifPSU300();
                        }
                        if (p500.isOn)
                        {
                            ifPSU500();
                        }
                        if (p700.isOn)
                        {
                            ifPSU700();
                        }
                        if (p1000.isOn)
                        {
                            ifPSU1000();
                        }
                        if (p1500.isOn)
                        {
                            ifPSU1500();
                        }
                    }
                    else if (hdd.isOn)
                    {
                        ifHDD();
                        kiekhdd = 0;
                        if (hdd.isOn)
                        {
                            ifHDD();
                        }
                        if (gb500.isOn)
                        {
                            ifHDD500();
                        }
                        if (hddtb1.isOn)
                        {
                            ifHDD1();
                        }
                        if (hddtb2.isOn)
                        {
                            ifHDD2();
                        }
                    }
                    else if (ssd.isOn)
                    {
                        ifSSD();
                        kiekssd = 0;
                        if (gb128.isOn)
                        {
                            ifSSD128();
                        }
                        if (gb256.isOn)
                        {
                            ifSSD256();
                        }
                        if (gb512.isOn)
                        {
                            ifSSD512();
                        }
                        if (ssdtb1.isOn)
                        {
                            ifSSD1TB();
                        }
                    }
                    else if (kiekMoboSocketu > 0)
                    {
                        kiekMoboSocketu = 0;
                        if (AM2m.isOn)
                        {
                            iffAM2();
                        }
                        if (AM2Plusm.isOn)
                        {
                            iffAM2Plus();
                        }
                        if (AM3m.isOn)
                        {
                            iffAM3();
                        }
                        if (LGA1150m.isOn)
                        {
                            iff1150();
                        }
                        if (LGA1567m.isOn)
                        {
                            iff1567();
                        }
                        if (LGA1156m.isOn)
                        {
                            iff1156();
                        }
                        if (LGA1366m.isOn)
                        {
                            iff1366();
                        }
                        if (LGA1356m.isOn)
                        {
                            iff1356();
                        }
                        if (AM3Plusm.isOn)
                        {
                            iffAM3Plus();
                        }
                        if (LGA1151m.isOn)
                        {
                            iff1151();
                        }
                        if (AM4m.isOn)
                        {
                            iffAM4();
                        }
                        if (Socket754m.isOn)
                        {
                            iff754();
                        }
                        if (Socket939m.isOn)
                        {
                            iff939();
                        }
                        if (LGA775m.isOn)
                        {
                            iff775();
                        }
                        if (LGA1155m.isOn)
                        {
                            iff1155();
                        }
                        if (LGA2011m.isOn)
                        {
                            iff2011();
                        }
                        if (LGA2066m.isOn)
                        {
                            iffLGA2066();
                        }
                        if (TR4m.isOn)
                        {
                            iffTR4();
                        }

                    }
                    else if (kiekDDR > 0)
                    {
                        kiekDDR = 0;
                        if (DDR2m.isOn)
                        {
                            ifDDR2();
                        }
                        if (DDR3m.isOn)
                        {
                            ifDDR3();
                        }
                        if (DDR4m.isOn)
                        {
                            ifDDR4();
                        }
                    }
                    else if (kiekVRAM > 0)
                    {
                        kiekVRAM = 0;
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
                    else if (kiekGPURAM > 0)
                    {
                        kiekGPURAM = 0;
                        if (gddr2.isOn)
                        {
                            ifgddr2();
                        }
                        if (ddr3.isOn)
                        {
                            ifddr3();
                        }
                        if (gddr3.isOn)
                        {
                            ifgddr3();
                        }
                        if (gddr5.isOn)
                        {
                            ifgddr5();
                        }
                        if (gddr5x.isOn)
                        {
                            ifgddr5x();
                        }
                    }
                    else if (kiekRAM > 0)
                    {
                        // A trace: with kiekRAM = 1, ram8 on, and every earlier counter zero with
                        // both storage toggles off, kiekRAM is zeroed and ifRAM8 runs. Items
                        // priced under 700 are then hidden.
                        kiekRAM = 0;
                        if (ram1.isOn)
                        {
                            ifRAM1();
                        }
                        if (ram2.isOn)
                        {
                            ifRAM2();
                        }
                        if (ram4.isOn)
                        {
                            ifRAM4();
                        }
                        if (ram8.isOn)
                        {
                            ifRAM8();
                        }
                    }
                    else if (kiekRAMDimms > 0)
                    {
                        // A trace: with kiekRAMDimms = 1, kiekRAM at zero and DDR4 on, ifRAMDDR4
                        // runs. DDR4m, the kiekDDR toggle, plays no part in this branch.
                        kiekRAMDimms = 0;
                        if (DDR2.isOn)
                        {
                            ifRAMDDR2();
                        }
                        if (DDR3.isOn)
                        {
                            ifRAMDDR3();
                        }
                        if (DDR4.isOn)
                        {
                            ifRAMDDR4();
                        }
                    }

                    // Trims the rebuilt view to 700 and above. Any item the helpers showed below
                    // that price is hidden here.
                    for (int i = 0; i < x; i++)
                    {
                        kaina = Inventory[i].GetComponentInChildren<Price>();
                        double z = kaina.price;
                        // The same test as the narrowing path: only prices under 700 are hidden.
                        if (z < 700)
                        {
                            Inventory[i].SetActive(false);
                        }
                    }
                }
                // The last handled case also sets isAlready. Whichever case ran, the next call in
                // 0 to 6 follows the rebuild logic.
                isAlready = true;
                break;
        }
    }
}
