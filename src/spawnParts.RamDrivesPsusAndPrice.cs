/*
 * Filters a parts list in place by switching the first x Inventory GameObjects on or off. The
 * switches are RAM type and capacity toggles, an HDD/SSD choice with size bands, PSU wattage bands
 * and a price step. Each handler reads its toggle's current isOn and each item's RAMInfo, DATAInfo
 * or PSUInfo, so it must run after the toggle has changed. Counters kiekRAMDimms, kiekRAM,
 * kiekhdd, kiekssd and kiekpsu track how many filters of a group are on: the first narrows the
 * list, later ones add their matches, and removing the last restores it. When one RAM group
 * empties while the other still has filters, the two groups' handlers call each other to rebuild
 * the list.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Applies or removes the DDR4 type filter, deciding which by reading DDR4.isOn. Type filters
    /// combine with each other as a union and with the capacity toggles ram1, ram2, ram4 and ram8
    /// as an intersection. For example, with DDR4 and ram8 ticked, only DDR4 items of Capacity 8
    /// end up visible. kiekRAMDimms is the type-filter count; the capacity handlers also read it
    /// and reset it.
    /// </summary>
    public void ifRAMDDR4()
    {
        // With no type filter counted yet, the list is cleared so the show loops below leave only
        // matches. If capacity filters had already shown items, this clearing followed by the
        // DDR4-and-capacity show below leaves their intersection.
        if (kiekRAMDimms == 0)
        {
            // Only the first x Inventory entries are touched, and x must not exceed Inventory's
            // length or the indexing throws.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        // DDR4 is ticked and no capacity toggle is on, so every DDR4 item is shown. Items of other
        // types keep their state, so a second type filter adds to the first one's items.
        if (DDR4.isOn && !(ram1.isOn || ram2.isOn || ram4.isOn || ram8.isOn))
        {
            for (int i = 0; i < x; i++)
            {
                // GetComponentInChildren returns null for an item without a RAMInfo, and reading
                // Type then throws. Every one of the first x entries therefore needs one.
                string ramType = Inventory[i].GetComponentInChildren<RAMInfo>().Type;

                if (ramType == "DDR4")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekRAMDimms++;
        }

        else if (ram1.isOn || ram2.isOn || ram4.isOn || ram8.isOn)
        {
            // A capacity toggle is on, so a DDR4 item is shown only when its Capacity matches a
            // ticked toggle. With ram2 and ram8 ticked, a DDR4 item of Capacity 4 stays hidden. If
            // DDR4 is off, this branch does nothing and the removal steps below act instead.
            if (DDR4.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string ramType = Inventory[i].GetComponentInChildren<RAMInfo>().Type;

                    if (ramType == "DDR4")
                    {
                        if (ram1.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Capacity == 1))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (ram2.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Capacity == 2))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (ram4.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Capacity == 4))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (ram8.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Capacity == 8))
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekRAMDimms++;
            }
        }

        // DDR4 was unticked while another type filter is still counted, so only DDR4 items are
        // hidden. Each item has one Type, so this takes back exactly what DDR4 added and leaves
        // the other types' items visible.
        if (!DDR4.isOn && (kiekRAMDimms > 1))
        {
            for (int j = 0; j < x; j++)
            {
                string ramType = Inventory[j].GetComponentInChildren<RAMInfo>().Type;

                if (ramType == "DDR4")
                {
                    Inventory[j].SetActive(false);
                }
            }
            kiekRAMDimms--;
        }

        else if (!DDR4.isOn && (kiekRAMDimms >= 1) && (kiekRAM >= 1))
        {
            // Turning off the type filter while capacity filters are still on: hide every item,
            // decrement the type counter and zero the capacity counter, then rerun each ticked
            // capacity handler so the capacity filters rebuild the visible set from scratch.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(false);
            }
            kiekRAMDimms--;
            // kiekRAM is zeroed before the calls below so that the first handler to run takes its
            // kiekRAM == 0 start and clears the list; the handlers after it only add items.
            kiekRAM = 0;

            // For example, with ram2 and ram8 ticked and the type count now 0, ifRAM2 clears the
            // list, shows Capacity 2 items and counts 1. ifRAM8 then sees kiekRAM 1, skips the
            // clearing, adds Capacity 8 items and ends with kiekRAM at 2.
            if (ram1.isOn)
            {
                // These handlers each count themselves in again from kiekRAM = 0.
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

        else if (!DDR4.isOn && (kiekRAMDimms == 1) && (kiekRAM == 0))
        {
            // Reached when DDR4 was the only counted type filter and no capacity filter is
            // counted. The whole list is shown again and the type count returns to 0.
            for (int j = 0; j < x; j++)
            {
                Inventory[j].SetActive(true);
            }
            kiekRAMDimms--;
        }

    }

    /// <summary>
    /// The Capacity 1 filter, which mirrors ifRAMDDR4 with the groups swapped: kiekRAM counts
    /// capacity filters, and the DDR2, DDR3 and DDR4 toggles narrow its matches. ifRAM2, ifRAM4 and
    /// ifRAM8 repeat these steps for Capacity 2, 4 and 8.
    /// </summary>
    public void ifRAM1()
    {
        // No capacity filter is counted yet, so the list is cleared first. An item shown only by a
        // type filter disappears unless it also matches this capacity.
        if (kiekRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        // No type filter is on, so every Capacity 1 item is shown whatever its Type, added to any
        // other capacity's items.
        if (ram1.isOn && !(DDR2.isOn || DDR3.isOn || DDR4.isOn))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 1)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekRAM++;
        }
        else if (DDR2.isOn || DDR3.isOn || DDR4.isOn)
        {
            if (ram1.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                    if (ramCapacity == 1)
                    {
                        if (DDR2.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR2"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR3"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR4"))
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekRAM++;
            }
        }

        // ram1 was unticked while another capacity filter stays counted, so only Capacity 1 items
        // are hidden. Each item has one Capacity, so items shown by the other capacity filters are
        // untouched.
        if (!ram1.isOn && (kiekRAM > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 1)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekRAM--;
        }

        else if (!ram1.isOn && (kiekRAM >= 1) && (kiekRAMDimms >= 1))
        {
            // ram1 was the only capacity filter but type filters remain. The list is cleared and
            // the type count is zeroed before each ticked type handler is rerun. Because
            // kiekRAMDimms is 0, ifRAMDDR4, for example, clears again and, with no capacity toggle
            // ticked now, shows every DDR4 item.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekRAMDimms = 0;
            kiekRAM--;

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

        else if (!ram1.isOn && (kiekRAM == 1) && (kiekRAMDimms == 0))
        {
            // Neither group has a counted filter left, so every item is shown again.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekRAM--;
        }
    }

    /// <summary>
    /// Same steps as ifRAM1, through the ram2 toggle and the shared kiekRAM count, for items whose
    /// Capacity is 2.
    /// </summary>
    public void ifRAM2()
    {
        if (kiekRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (ram2.isOn && !(DDR2.isOn || DDR3.isOn || DDR4.isOn))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 2)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekRAM++;
        }
        else if (DDR2.isOn || DDR3.isOn || DDR4.isOn)
        {
            if (ram2.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                    // For example, with ram2, DDR2 and DDR4 ticked, a Capacity 2 item of Type DDR3
                    // is skipped, while Capacity 2 items of Type DDR2 or DDR4 are shown.
                    if (ramCapacity == 2)
                    {
                        if (DDR2.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR2"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR3"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR4"))
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekRAM++;
            }
        }

        // Hiding only Capacity 2 items leaves the items that other counted capacity filters showed
        // still visible.
        if (!ram2.isOn && (kiekRAM > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 2)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekRAM--;
        }

        else if (!ram2.isOn && (kiekRAM >= 1) && (kiekRAMDimms >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // The type count is zeroed before the type handlers run so that the first of them
            // clears the list rather than adding to it.
            kiekRAMDimms = 0;
            kiekRAM--;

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

        else if (!ram2.isOn && (kiekRAM == 1) && (kiekRAMDimms == 0))
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekRAM--;
        }
    }

    /// <summary>
    /// Same steps as ifRAM1, through the ram4 toggle, for items whose Capacity is 4; kiekRAM is
    /// shared with the other capacity handlers.
    /// </summary>
    public void ifRAM4()
    {
        if (kiekRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (ram4.isOn && !(DDR2.isOn || DDR3.isOn || DDR4.isOn))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 4)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekRAM++;
        }
        else if (DDR2.isOn || DDR3.isOn || DDR4.isOn)
        {
            if (ram4.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                    if (ramCapacity == 4)
                    {
                        if (DDR2.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR2"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR3"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR4"))
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekRAM++;
            }
        }

        // Another capacity filter remains, so only Capacity 4 items are taken away.
        if (!ram4.isOn && (kiekRAM > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 4)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekRAM--;
        }

        else if (!ram4.isOn && (kiekRAM >= 1) && (kiekRAMDimms >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // The type handlers below rebuild the list from a type count of 0 now that no capacity
            // filter is counted.
            kiekRAMDimms = 0;
            kiekRAM--;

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

        else if (!ram4.isOn && (kiekRAM == 1) && (kiekRAMDimms == 0))
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekRAM--;
        }
    }

    /// <summary>
    /// Same steps as ifRAM1, through the ram8 toggle, for items whose Capacity is 8.
    /// </summary>
    public void ifRAM8()
    {
        if (kiekRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (ram8.isOn && !(DDR2.isOn || DDR3.isOn || DDR4.isOn))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 8)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekRAM++;
        }
        else if (DDR2.isOn || DDR3.isOn || DDR4.isOn)
        {
            if (ram8.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                    if (ramCapacity == 8)
                    {
                        if (DDR2.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR2"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR3"))
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4.isOn && (Inventory[i].GetComponentInChildren<RAMInfo>().Type == "DDR4"))
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekRAM++;
            }
        }

        // Another capacity filter is still counted, so only Capacity 8 items are hidden.
        if (!ram8.isOn && (kiekRAM > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int ramCapacity = Inventory[i].GetComponentInChildren<RAMInfo>().Capacity;

                if (ramCapacity == 8)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekRAM--;
        }

        else if (!ram8.isOn && (kiekRAM >= 1) && (kiekRAMDimms >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // The type count is reset so that the reruns below start from a cleared list.
            kiekRAMDimms = 0;
            kiekRAM--;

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

        else if (!ram8.isOn && (kiekRAM == 1) && (kiekRAMDimms == 0))
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekRAM--;
        }
    }

    /// <summary>
    /// Switches the drive list between all items and HDDs only, following hdd.isOn, and shows or
    /// hides the Hdd panel of size toggles. It keeps no count: it restores the whole list first, so
    /// earlier drive filtering is dropped on every call.
    /// </summary>
    public void ifHDD()
    {
        for (int i = 0; i < x; i++)
        {
            Inventory[i].SetActive(true);
        }

        // The Hdd panel is shown at the start and hidden again below when hdd is off.
        Hdd.gameObject.SetActive(true);
        if (hdd.isOn)
        {
            // ssd is unticked so that the two drive kinds are not both shown as ticked.
            ssd.isOn = false;
            for (int i = 0; i < x; i++)
            {
                // Every Type other than "HDD" counts as non-HDD here. ifSSD applies the reverse
                // test, so the two handlers split the list between them. Each of the first x items
                // needs a DATAInfo, or reading Type throws.
                string hddType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (hddType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }

            }
        }

        // Turning hdd off also unticks gb500, hddtb1 and hddtb2, so no HDD size toggle stays
        // ticked while its panel is hidden.
        if (!hdd.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            Hdd.gameObject.SetActive(false);
            gb500.isOn = false;
            hddtb1.isOn = false;
            hddtb2.isOn = false;
        }
    }


    /// <summary>
    /// Counterpart of ifHDD. When ssd is on, it shows only items whose Type is not "HDD" and
    /// unticks hdd. When ssd is off, it restores the list, hides the Ssd panel and unticks the four
    /// SSD size toggles.
    /// </summary>
    public void ifSSD()
    {
        for (int i = 0; i < x; i++)
        {
            Inventory[i].SetActive(true);
        }
        Ssd.gameObject.SetActive(true);
        if (ssd.isOn)
        {
            hdd.isOn = false;
            for (int i = 0; i < x; i++)
            {
                string ssdType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (ssdType == "HDD")
                {
                    Inventory[i].SetActive(false);
                }
            }
        }

        if (!ssd.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            Ssd.gameObject.SetActive(false);
            gb128.isOn = false;
            gb256.isOn = false;
            gb512.isOn = false;
            ssdtb1.isOn = false;
        }
    }

    /// <summary>
    /// HDD size filter for sizes under 500. The HDD bands are [0,500), [500,1000) and [1000,∞), in
    /// GB, a TB drive (StorageInGB false) scaled by 1000. kiekhdd counts the active HDD size filters.
    /// </summary>
    public void ifHDD500()
    {
        // This is the first HDD size filter, so it hides anything that is not an HDD or is 500 or
        // more. For example, a 2 TB drive (Storage 2, StorageInGB false) scales to 2000 and is
        // hidden, while a 320 GB drive keeps its state.
        if (gb500.isOn && (kiekhdd == 0))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;
                // The size is converted to GB: a TB value is multiplied by 1000, so Storage 1 with
                // StorageInGB false gives 1000.
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);

                if (storageType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                if (storageSize >= 500)
                {
                    Inventory[i].SetActive(false);
                }
                
            }
            kiekhdd++;
        }

        // Shows HDDs under 500 and adds them to whatever other HDD size bands are visible.
        if (gb500.isOn && (kiekhdd >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize < 500) && (storageType == "HDD"))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekhdd++;
        }

        // The toggle is off while another size filter is still counted, so only HDDs in this band
        // are hidden. The bands don't overlap, so HDDs of other bands stay visible.
        if (!gb500.isOn && (kiekhdd > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize < 500) && (storageType == "HDD"))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekhdd--;
        }

        // The last HDD size filter is off, so every HDD is shown again. Items whose Type is not
        // "HDD" are not touched here.
        if (!gb500.isOn && (kiekhdd == 1))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType == "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekhdd--;
        }
    }

    /// <summary>
    /// Same pattern for the [500,1000) GB band. A 500 or 750 GB drive belongs here, while a 1 TB
    /// drive scales to 1000 and belongs to ifHDD2's band.
    /// </summary>
    public void ifHDD1()
    {
        if (hddtb1.isOn && (kiekhdd == 0))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                // Hides everything outside the band, and the block below then shows the band's
                // HDDs.
                if (storageSize < 500 || storageSize >= 1000)
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekhdd++;
        }

        if (hddtb1.isOn && (kiekhdd >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 500 && storageSize < 1000) && (storageType == "HDD"))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekhdd++;
        }

        if (!hddtb1.isOn && (kiekhdd > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 500 && storageSize < 1000) && (storageType == "HDD"))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekhdd--;
        }

        if (!hddtb1.isOn && (kiekhdd == 1))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType == "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekhdd--;
        }
    }

    /// <summary>
    /// The [1000,∞) GB band. It covers every TB-rated drive, since Storage of 1 or more with
    /// StorageInGB false scales to at least 1000, as well as GB drives of 1000 or more.
    /// </summary>
    public void ifHDD2()
    {
        if (hddtb2.isOn && (kiekhdd == 0))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType != "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                if (storageSize < 1000)
                {
                    Inventory[i].SetActive(false);
                }

            }
            kiekhdd++;
        }

        if (hddtb2.isOn && (kiekhdd >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageSize >= 1000 && storageType == "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekhdd++;
        }

        if (!hddtb2.isOn && (kiekhdd > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageSize >= 1000 && storageType == "HDD")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekhdd--;
        }

        // If this was the last HDD size filter, every HDD is shown again.
        if (!hddtb2.isOn && (kiekhdd == 1))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType == "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekhdd--;
        }
    }

    /// <summary>
    /// SSD size filters follow the HDD pattern, with kiekssd as the count and Type != "HDD" as the
    /// SSD test. This handler covers the GB band [0,128); ifSSD256, ifSSD512 and ifSSD1TB cover
    /// [128,256), [256,512) and [512,∞). For example, a 240 GB SSD falls under ifSSD256.
    /// </summary>
    public void ifSSD128()
    {
        if (gb128.isOn && (kiekssd == 0))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType == "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                // Like the HDD version, the first SSD size filter hides out-of-band items and does
                // not itself hide items that are already in the band.
                if (storageSize >= 128)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }

        if (gb128.isOn && (kiekssd >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize < 128) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }

        if (!gb128.isOn && (kiekssd > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize < 128) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }

        // The last SSD size filter is off, so every non-HDD item is shown again and HDDs are left
        // as they are.
        if (!gb128.isOn && (kiekssd == 1))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }

        // After the size change, priceRange runs again whenever pric is above zero, so the price
        // step is redone after the size step.
        if (pric > 0)
        {
            priceRange();
        }

    }

    /// <summary>
    /// The [128,256) GB SSD band, for example a 240 GB drive; it otherwise repeats ifSSD128's
    /// steps.
    /// </summary>
    public void ifSSD256()
    {
        if (gb256.isOn && (kiekssd == 0))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType == "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                if (storageSize < 128 || storageSize >= 256)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }

        if (gb256.isOn && (kiekssd >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 128 && storageSize < 256) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }

        if (!gb256.isOn && (kiekssd > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 128 && storageSize < 256) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }

        if (!gb256.isOn && (kiekssd == 1))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }

        // As in the other SSD handlers, the price step runs after the size step only when pric is
        // positive.
        if (pric > 0)
        {
            priceRange();
        }

    }

    /// <summary>
    /// The [256,512) GB SSD band, for example a 480 GB drive.
    /// </summary>
    public void ifSSD512()
    {
        if (gb512.isOn && (kiekssd == 0))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType == "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                if (storageSize < 256 || storageSize >= 512)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }

        if (gb512.isOn && (kiekssd >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 256 && storageSize < 512) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }

        if (!gb512.isOn && (kiekssd > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 256 && storageSize < 512) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }

        if (!gb512.isOn && (kiekssd == 1))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }

        if (pric > 0)
        {
            priceRange();
        }

    }

    /// <summary>
    /// The [512,∞) GB SSD band. A TB-rated SSD, such as Storage 1 with StorageInGB false, scales to
    /// 1000 and lands here.
    /// </summary>
    public void ifSSD1TB()
    {
        if (ssdtb1.isOn && (kiekssd == 0))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType == "HDD")
                {
                    Inventory[i].SetActive(false);
                }
                if (storageSize < 512)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd++;
        }

        if (ssdtb1.isOn && (kiekssd >= 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 512) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd++;
        }

        if (!ssdtb1.isOn && (kiekssd > 1))
        {
            for (int i = 0; i < x; i++)
            {
                int storageSize = Inventory[i].GetComponentInChildren<DATAInfo>().Storage * (Inventory[i].GetComponentInChildren<DATAInfo>().StorageInGB ? 1 : 1000);
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if ((storageSize >= 512) && (storageType != "HDD"))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekssd--;
        }

        if (!ssdtb1.isOn && (kiekssd == 1))
        {
            for (int i = 0; i < x; i++)
            {
                string storageType = Inventory[i].GetComponentInChildren<DATAInfo>().Type;

                if (storageType != "HDD")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekssd--;
        }

        // The price step is repeated here after the size change, as in the other SSD size
        // handlers.
        if (pric > 0)
        {
            priceRange();
        }

    }

    /// <summary>
    /// PSU wattage filters share kiekpsu as their count. Each one reads MaximumPower from PSUInfo
    /// and owns one band: under 300 here, then [300,500), [500,700), [700,1000) and [1000,1500) for
    /// ifPSU500 through ifPSU1500. For example, a MaximumPower of 650 belongs to ifPSU700.
    /// </summary>
    public void ifPSU300()
    {
        // With no PSU filter counted, the list is cleared so that only this band's items show;
        // later PSU filters add their own bands.
        if (kiekpsu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (p300.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                // Each of the first x items needs a PSUInfo, or reading MaximumPower throws.
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (PSUmxPower < 300)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        // Another PSU filter remains counted, so only this band is hidden. The bands don't
        // overlap, so the other filters' items stay visible.
        if(!p300.isOn && kiekpsu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if (PSUmxPower < 300)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (!p300.isOn && kiekpsu == 1)
        {
            // This was the only PSU filter, so the whole list is shown again.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// The [300,500) band. A MaximumPower of exactly 300 is shown here and not by ifPSU300, whose
    /// band stops below 300.
    /// </summary>
    public void ifPSU500()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (p500.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 300) && (PSUmxPower < 500))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        // The toggle is off with another PSU filter still counted, so only items in [300,500) are
        // hidden.
        if (!p500.isOn && kiekpsu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 300) && (PSUmxPower < 500))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (!p500.isOn && kiekpsu == 1)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// The [500,700) band. A MaximumPower of 500 belongs here, and 700 moves up to ifPSU1000.
    /// </summary>
    public void ifPSU700()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (p700.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 500) && (PSUmxPower < 700))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        if (!p700.isOn && kiekpsu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 500) && (PSUmxPower < 700))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (!p700.isOn && kiekpsu == 1)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// The [700,1000) band. For example, a MaximumPower of 850 shows here, and 1000 belongs to
    /// ifPSU1500.
    /// </summary>
    public void ifPSU1000()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (p1000.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 700) && (PSUmxPower < 1000))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        if (!p1000.isOn && kiekpsu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 700) && (PSUmxPower < 1000))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (!p1000.isOn && kiekpsu == 1)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// The [1000,1500) band, the highest of the PSU bands.
    /// </summary>
    public void ifPSU1500()
    {
        if (kiekpsu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }

        if (p1500.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 1000) && (PSUmxPower < 1500))
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekpsu++;
        }

        if (!p1500.isOn && kiekpsu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int PSUmxPower = Inventory[i].GetComponentInChildren<PSUInfo>().MaximumPower;

                if ((PSUmxPower >= 1000) && (PSUmxPower < 1500))
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekpsu--;
        }
        else if (!p1500.isOn && kiekpsu == 1)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekpsu--;
        }
    }

    /// <summary>
    /// Reruns priceRange when pric is positive, the same guard the SSD size handlers use before
    /// their own call. With pric at zero or below, the list is left unchanged.
    /// </summary>
    public void changePrice()
    {
        if(pric > 0)
        {
            priceRange();
        }

    }
}
