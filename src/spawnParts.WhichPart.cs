/*
 * Rebuilds the shop list for one part category each time a category is picked. WhichPart first
 * hides every category filter panel and clears every filter toggle. It then destroys the slots
 * spawned by the previous call and scans that category's prefab array for parts released on or
 * before the current in-game date. It collects the matches from index 1 in clonas, gives each a
 * price-like weight from a markup and an age reduction, and sorts them cheapest first. It then
 * spawns each one inside a copy of itemSlot with a spec text. The fields x, Inventory and yra
 * carry the built list to the next call so it can be removed.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class spawnParts : MonoBehaviour
{

    /// <summary>
    /// index picks the prefab array to list: 0 CPUPrefabs, 1 GPUPrefabs, 2 MOBOPrefabs, 3
    /// RAMPrefabs, 4 DATAPrefabs, 5 PSUPrefabs. Any other value matches no branch, so the filters
    /// are still reset but the old slots stay on screen.
    /// </summary>
    public void WhichPart(int index)
    {
        // Shows kainos and hides every category-specific filter panel; only the branch that builds
        // a list switches its own panels back on at its end.
        kainos.SetActive(true);
        MoboSocket.SetActive(false);
        Vram.gameObject.SetActive(false);
        MoboRam.gameObject.SetActive(false);
        GpuRam.gameObject.SetActive(false);
        RAMSize.gameObject.SetActive(false);
        RAMDimms.gameObject.SetActive(false);
        DATAtype.gameObject.SetActive(false);
        Hdd.gameObject.SetActive(false);
        Ssd.gameObject.SetActive(false);
        PSUPower.gameObject.SetActive(false);
        cpuss.SetActive(false);
        moboss.SetActive(false);
        Socket.SetActive(false);
        Cores.SetActive(false);
        coress.SetActive(false);
        // These flags are cleared together with every filter toggle below, so no filter chosen for
        // the previous category carries over to the new list.
        isCoreon = false;
        isCPUon = false;
        hdd.isOn = false;
        ssd.isOn = false;
        p300.isOn = false; p500.isOn = false; p700.isOn = false; p1000.isOn = false; p1500.isOn = false;
        gb500.isOn = false;
        hddtb1.isOn = false; hddtb2.isOn = false;
        gb128.isOn = false; gb256.isOn = false; gb512.isOn = false;
        ssdtb1.isOn = false;
        core1.isOn = false; core2.isOn = false; core4.isOn = false; core8.isOn = false; core3.isOn = false; core6.isOn = false; core10.isOn = false; core12.isOn = false; core14.isOn = false; core16.isOn = false; core18.isOn = false; core20.isOn = false;
        gb1.isOn = false; gb2.isOn = false; gb4.isOn = false; gb6.isOn = false; gb8.isOn = false;
        gddr2.isOn = false; ddr3.isOn = false; gddr3.isOn = false; gddr5.isOn = false; gddr5x.isOn = false;
        DDR2m.isOn = false; DDR3m.isOn = false; DDR4m.isOn = false;
        DDR2.isOn = false; DDR3.isOn = false; DDR4.isOn = false;
        ram1.isOn = false; ram2.isOn = false; ram4.isOn = false; ram8.isOn = false;
        LGA1150.isOn = false; LGA1155.isOn = false; LGA2011.isOn = false; LGA1151.isOn = false; LGA775.isOn = false; Socket754.isOn = false;
        Socket939.isOn = false; AM2.isOn = false; AM3Plus.isOn = false; AM4.isOn = false; AM2Plus.isOn = false; AM3.isOn = false;
        LGA1156.isOn = false; LGA1366.isOn = false; LGA1356.isOn = false; LGA1567.isOn = false; LGA2066.isOn = false; TR4.isOn = false;
        LGA1150m.isOn = false; LGA1155m.isOn = false; LGA2011m.isOn = false; LGA1151m.isOn = false; LGA775m.isOn = false; Socket754m.isOn = false; Socket939m.isOn = false;
        SocketAm.isOn = false; AM2m.isOn = false; AM3Plusm.isOn = false; AM4m.isOn = false; AM2Plusm.isOn = false; AM3m.isOn = false;
        LGA1156m.isOn = false; LGA1366m.isOn = false; LGA1356m.isOn = false; LGA1567m.isOn = false; LGA2066m.isOn = false; TR4m.isOn = false;
         // Puts the Dropdown on kainos back to its first option on every category change.
         kainos.GetComponent<Dropdown>().value=0;
        // yra is true while slots from an earlier call still exist. This loop relies on x still
        // holding the count from the last build, because Inventory then has exactly x entries.
        // Destroy removes the objects only at the end of the frame.
        if (index == 0 && yra == true)
        {
            for (int i = 0; i < x; i++)
            {
	            GameObject.Destroy(Inventory[i]);
            }
            // Clearing yra lets the following block, which tests yra == false, run in this same
            // call, so picking a category always rebuilds its list, even when it is the one
            // already shown.
            yra = false;
        }
        // Current in-game date, used both to hide unreleased parts and to age prices: m is the
        // year, v the month, d the day.
        int m = AllItems.instance.otherData.year;
        int v = AllItems.instance.otherData.month;
        int d = AllItems.instance.otherData.day;
        if (index == 0 && yra == false)
        {
            // Changes the top value of the grid layout group's padding RectOffset; the CPU and
            // motherboard lists use 815, the other lists 900.
            var _padding = grid.GetComponent<GridLayoutGroup>().padding;
            _padding.top = 815;

            // At this point the array serves only as the scan bound below; it is replaced by an
            // array of length x before any slot is stored in it.
            Inventory = new GameObject[itemPrefabScript.CPUPrefabs.Length];
            // x counts accepted prefabs. clonas is filled from index 1, so clonas[1..x] hold them
            // and clonas[0] is not written here; clonas needs room for x + 1 entries.
            x = 0;
            // The loop starts at 1, so the prefab at index 0 of the array is never listed.
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate dt = itemPrefabScript.CPUPrefabs[i].GetComponent<ReleaseDate>();
                // Extra condition for this list only: while the game year is 2017 or earlier, a
                // part is kept only if its release year is at most 3 years before the current one.
                // Example: in 2010 a 2006 part gives 4 and is skipped, while in 2018 every
                // released part passes.
                if (m - dt.year <= 3 || m > 2017)
                {
                    // The nested checks accept a release date on or before today: an earlier year,
                    // the same year with an earlier month, or the same year and month with a day
                    // up to d. A part released today is included.
                    if (dt.year < m)
                    {
                        x = x + 1;
                        clonas[x] = itemPrefabScript.CPUPrefabs[i];
                    }
                    else if (dt.year == m)
                    {
                        if (dt.month < v)
                        {
                            x = x + 1;
                            clonas[x] = itemPrefabScript.CPUPrefabs[i];
                        }
                        else if (dt.month == v)
                        {
                            if (dt.day <= d)
                            {
                                x = x + 1;
                                clonas[x] = itemPrefabScript.CPUPrefabs[i];
                            }
                        }
                    }
                }
            }

            // weights is indexed like clonas, from 1 to x, so it needs x + 1 entries and
            // weights[0] stays 0.
            double[] weights = new double[x + 1];
            double discount = 0.15;
            int timeyear = AllItems.instance.otherData.year;
            int timemonth = AllItems.instance.otherData.month;
            GameObject tempo;
            for (int i = 1; i <= x; i++)
            {
                // The weight starts as the price plus a markup of price times discountAmmount,
                // then is rounded to two decimals through float.
                weights[i] = clonas[i].GetComponent<Price>().price;
                weights[i] += clonas[i].GetComponent<Price>().price * clonas[i].GetComponent<Price>().discountAmmount;
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
                int year = clonas[i].GetComponent<ReleaseDate>().year;
                int month = clonas[i].GetComponent<ReleaseDate>().month;
                // diff is the number of whole half-years since release, counted in months and
                // ignoring days. It cannot be negative, because later release dates were filtered
                // out above. Example: released 2015-03 and now 2016-06 gives 15 months, and 15 / 6
                // = 2.
                int diff = (timeyear * 12 + timemonth - (year * 12 + month)) / 6;
                // The reduction is 15% per half-year, capped at four half-years (60%). Example:
                // price 200 with discountAmmount 0.1 gives 220; after 30 months diff is 5 and is
                // capped to 4, so 220 - 132 = 88.
                if (diff >= 4)
                {
                    weights[i] = weights[i] - weights[i] * (discount * 4);
                }
                else
                {
                    weights[i] = weights[i] - weights[i] * (discount * diff);
                }
          // Rounded again so the stored weight keeps at most two decimals after the reduction.
          weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;

        }
            // Exchange sort that leaves weights[1..x] in ascending order. The inner loop stops at
            // x - 1, but on the last pass (i == x) the final element is inserted into the already
            // sorted prefix. Example: 3,1,2 becomes 1,3,2 at i = 2 and 1,2,3 at i = 3.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (weights[j] > weights[i])
                    {
                        double temp = weights[j];
                        weights[j] = weights[i];
                        weights[i] = temp;
                        // The prefab is swapped along with its weight, so each clonas entry stays
                        // paired with its own computed price.
                        tempo = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = tempo;
                    }
                }
            }
        // Inventory now gets exactly x entries, one per spawned slot, which is what the destroy
        // loop of the next call counts on.
        Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                // Each slot is a copy of itemSlot created under transformParent; the part prefab
                // is then nested inside it.
                slot = Instantiate
                    (itemSlot,
                    new Vector3(0, 0, 0),
                    Quaternion.identity,
                    transformParent);
                Inventory[i] = slot;
                // clonas[i + 1] maps the 1-based candidate order onto the 0-based Inventory. The
                // part is spawned as a child of the slot with worldPositionStays false, so the
                // local position set next is relative to the slot.
                procas = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<ProcessorInfo>();
                procas.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                // The part's own first Text is hidden, and its string is copied into the Text on
                // the slot's child at index 1.
                Text text = procas.gameObject.transform.GetComponentInChildren<Text>();
                text.enabled = false;
                slot.gameObject.transform.GetChild(1).GetComponent<Text>().text = text.text;
                // ebuyScript is overwritten for every slot, so after the loop it refers to the
                // ebuy component of the last slot spawned.
                ebuyScript = slot.GetComponent<ebuy>();
                string hti, tbi;
                // Yes/no features are shown in the spec text as + or -.
                if (procas.Hyperthreading) { hti = "+"; } else { hti = "-"; }
                if (procas.TurboBoost) { tbi = "+"; } else { tbi = "-"; }

                // The spec block is written to the first Text that GetComponentInChildren finds
                // under the slot; power comes from the PowerInfo component on the spawned part.
                slot.GetComponentInChildren<Text>().text = ("Hyperthreading: " + hti + "\nTurbo Boost: " + tbi + "\nCores: " + procas.Cores + "\nPower Consumption: " + procas.GetComponent<PowerInfo>().Power + " W\nClock Speed: " + procas.ClockSpeed + " GHz\nSocket: " + procas.Socket);
            }
            // Only the Socket and Cores filter panels are switched back on for this list.
            Socket.SetActive(true);
            Cores.SetActive(true);
        }
        // Same removal step as for index 0, using the x and Inventory left by the previous build.
        if (index == 1 && yra == true)
        {
            for (int i = 0; i < x; i++)
            {
                GameObject.Destroy(Inventory[i]);
            }
            yra = false;
        }
        // Builds the list from GPUPrefabs with the same release-date filter as index 0, but
        // without the three-year limit.
        if (index == 1 && yra == false)
        {
            var _padding = grid.GetComponent<GridLayoutGroup>().padding;
            _padding.top = 900;
            Inventory = new GameObject[itemPrefabScript.GPUPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate dt = itemPrefabScript.GPUPrefabs[i].GetComponent<ReleaseDate>();
                if (dt.year < m)
                {
                    x = x + 1;
                    clonas[x] = itemPrefabScript.GPUPrefabs[i];
                }
                else if (dt.year == m)
                {
                    if (dt.month < v)
                    {
                        x = x + 1;
                        clonas[x] = itemPrefabScript.GPUPrefabs[i];
                    }
                    else if (dt.month == v)
                    {
                        if (dt.day <= d)
                        {
                            x = x + 1;
                            clonas[x] = itemPrefabScript.GPUPrefabs[i];
                        }
                    }
                }
            }



            // Weights are again 1-based and computed per accepted prefab before sorting.
            double[] weights = new double[x + 1];
            double discount = 0.10;
            int timeyear = AllItems.instance.otherData.year;
            int timemonth = AllItems.instance.otherData.month;
            GameObject tempo;
            for (int i = 1; i <= x; i++)
            {
                weights[i] = clonas[i].GetComponent<Price>().price;
                // In this list the markup is a fixed 20% of the price, and discountAmmount serves
                // as the reduction per half-year instead of a fixed rate.
                weights[i] += clonas[i].GetComponent<Price>().price * 0.20;
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
                int year = clonas[i].GetComponent<ReleaseDate>().year;
                int month = clonas[i].GetComponent<ReleaseDate>().month;
                int diff = (timeyear * 12 + timemonth - (year * 12 + month)) / 6;
                // Example: price 100 gives 120. With discountAmmount 0.05 and 14 months since
                // release, diff is 2, so the weight is 120 - 12 = 108. From 24 months on, the
                // reduction stays at 4 * discountAmmount.
                if (diff >= 4)
                {
                    weights[i] = weights[i] - weights[i] * (clonas[i].GetComponent<Price>().discountAmmount * 4);
                }
                else
                {
                    weights[i] = weights[i] - weights[i] * (clonas[i].GetComponent<Price>().discountAmmount * diff);
                }
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
            }
            // Same ascending sort as for index 0, keeping each GPU prefab paired with its weight.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (weights[j] > weights[i])
                    {
                        double temp = weights[j];
                        weights[j] = weights[i];
                        weights[i] = temp;
                        tempo = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = tempo;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate
                    (itemSlot,
                    new Vector3(0, 0, 0),
                    Quaternion.identity,
                    transformParent);
                Inventory[i] = slot;
                // The GraphicsCardInfo part is placed at the same local offset inside the slot as
                // the index 0 part.
                vaizdo = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<GraphicsCardInfo>();
                vaizdo.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                Text text = vaizdo.gameObject.transform.GetComponentInChildren<Text>();
                text.enabled = false;
                slot.gameObject.transform.GetChild(1).GetComponent<Text>().text = text.text;
                ebuyScript = slot.GetComponent<ebuy>();

                // Spec units: VRAM in MB, clock in MHz, bandwidth in GB/sec, and power in W from
                // PowerInfo.
                slot.GetComponentInChildren<Text>().text = ("VRAM: " + vaizdo.VRAM + " MB\nClock Speed: " + vaizdo.ClockSpeed + " MHz\nShader Cores: " + vaizdo.ShaderCores + "\nBandwidth: " + vaizdo.Bandwidth + " GB/sec\nMemory: " + vaizdo.MemoryType + "\nPower Consumption: " + vaizdo.GetComponent<PowerInfo>().Power + " W");
            }
            // Only the Vram and GpuRam filters are shown again for this list.
            Vram.gameObject.SetActive(true);
            GpuRam.gameObject.SetActive(true);
        }
        if (index == 2 && yra == true)
        {
            for (int i = 0; i < x; i++)
            {
                GameObject.Destroy(Inventory[i]);
            }
            yra = false;
        }
        // Builds the list from MOBOPrefabs with the date filter, a fixed 20% markup and a 10%
        // reduction per half-year capped at 40%.
        if (index == 2 && yra == false)
        {
            var _padding = grid.GetComponent<GridLayoutGroup>().padding;
            _padding.top = 815;
            Inventory = new GameObject[itemPrefabScript.MOBOPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate dt = itemPrefabScript.MOBOPrefabs[i].GetComponent<ReleaseDate>();
                if (dt.year < m)
                {
                    x = x + 1;
                    clonas[x] = itemPrefabScript.MOBOPrefabs[i];
                }
                else if (dt.year == m)
                {
                    if (dt.month < v)
                    {
                        x = x + 1;
                        clonas[x] = itemPrefabScript.MOBOPrefabs[i];
                    }
                    else if (dt.month == v)
                    {
                        if (dt.day <= d)
                        {
                            x = x + 1;
                            clonas[x] = itemPrefabScript.MOBOPrefabs[i];
                        }
                    }
                }
            }
            double[] weights = new double[x + 1];
            double discount = 0.10;
            int timeyear = AllItems.instance.otherData.year;
            int timemonth = AllItems.instance.otherData.month;
            GameObject tempo;
            for (int i = 1; i <= x; i++)
            {
                weights[i] = clonas[i].GetComponent<Price>().price;
                weights[i] += clonas[i].GetComponent<Price>().price * 0.20;
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
                int year = clonas[i].GetComponent<ReleaseDate>().year;
                int month = clonas[i].GetComponent<ReleaseDate>().month;
                // Example: price 80 becomes 96. At 27 months after release diff is 4, so the
                // weight is 96 - 38.4 = 57.6.
                int diff = (timeyear * 12 + timemonth - (year * 12 + month)) / 6;
                if (diff >= 4)
                {
                    weights[i] = weights[i] - weights[i] * (discount * 4);
                }
                else
                {
                    weights[i] = weights[i] - weights[i] * (discount * diff);
                }
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
            }
            // Ascending sort as above; cheaper motherboards end up first in the slot order.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (weights[j] > weights[i])
                    {
                        double temp = weights[j];
                        weights[j] = weights[i];
                        weights[i] = temp;
                        tempo = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = tempo;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate
                    (itemSlot,
                    new Vector3(0, 0, 0),
                    Quaternion.identity,
                    transformParent);
                Inventory[i] = slot;
                // The MotherboardInfo part is spawned inside the slot at the same offset as the
                // parts of indexes 0 and 1.
                motka = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<MotherboardInfo>();
                motka.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                Text text = motka.gameObject.transform.GetComponentInChildren<Text>();
                text.enabled = false;
                slot.gameObject.transform.GetChild(1).GetComponent<Text>().text = text.text;
                ebuyScript = slot.GetComponent<ebuy>();
                string oci, dci;
                // Overclocking and dual-channel support are shown as + or -, and socket, DIMM
                // type, SATA and DIMM count follow as stored on the part.
                if (motka.CPUOverclocking) { oci = "+"; } else { oci = "-"; }
                if (motka.DualChannelRAM) { dci = "+"; } else { dci = "-"; }
                slot.GetComponentInChildren<Text>().text = ("Overclock Boost: " + oci + "\nDual Channel Ram: " + dci + "\nCPU Socket: " + motka.CPUSocket + "\nDIMM Type: " + motka.DIMMType + "\nSATA: " + motka.SATA + "\nDIMMs: " + motka.DIMMs);
            }
            // Only the MoboRam and MoboSocket filters are shown again for this list.
            MoboRam.gameObject.SetActive(true);
            MoboSocket.SetActive(true);
        }
        if (index == 3 && yra == true)
        {
            for (int i = 0; i < x; i++)
            {
                GameObject.Destroy(Inventory[i]);
            }
            yra = false;
        }
        // Builds the list from RAMPrefabs with the same date filter, 20% markup and capped 10%
        // reduction per half-year.
        if (index == 3 && yra == false)
        {
            var _padding = grid.GetComponent<GridLayoutGroup>().padding;
            _padding.top = 900;
            Inventory = new GameObject[itemPrefabScript.RAMPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate dt = itemPrefabScript.RAMPrefabs[i].GetComponent<ReleaseDate>();
                if (dt.year < m)
                {
                    x = x + 1;
                    clonas[x] = itemPrefabScript.RAMPrefabs[i];
                }
                else if (dt.year == m)
                {
                    if (dt.month < v)
                    {
                        x = x + 1;
                        clonas[x] = itemPrefabScript.RAMPrefabs[i];
                    }
                    else if (dt.month == v)
                    {
                        if (dt.day <= d)
                        {
                            x = x + 1;
                            clonas[x] = itemPrefabScript.RAMPrefabs[i];
                        }
                    }
                }
            }
            // Example: price 50 gives 60. After 6 months diff is 1, so the weight is 60 - 6 = 54.
            double[] weights = new double[x + 1];
            double discount = 0.10;
            int timeyear = AllItems.instance.otherData.year;
            int timemonth = AllItems.instance.otherData.month;
            GameObject tempo;
            for (int i = 1; i <= x; i++)
            {
                weights[i] = clonas[i].GetComponent<Price>().price;
                weights[i] += clonas[i].GetComponent<Price>().price * 0.20;
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
                int year = clonas[i].GetComponent<ReleaseDate>().year;
                int month = clonas[i].GetComponent<ReleaseDate>().month;
                int diff = (timeyear * 12 + timemonth - (year * 12 + month)) / 6;
                if (diff >= 4)
                {
                    weights[i] = weights[i] - weights[i] * (discount * 4);
                }
                else
                {
                    weights[i] = weights[i] - weights[i] * (discount * diff);
                }
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
            }
            // Ascending sort, identical to the other branches.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (weights[j] > weights[i])
                    {
                        double temp = weights[j];
                        weights[j] = weights[i];
                        weights[i] = temp;
                        tempo = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = tempo;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate
                    (itemSlot,
                    new Vector3(0, 0, 0),
                    Quaternion.identity,
                    transformParent);
                Inventory[i] = slot;
                ramai = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<RAMInfo>();
                // RAM parts use a y offset of -2 and are resized to 282 by 248, unlike the other
                // categories.
                ramai.gameObject.transform.localPosition = new Vector3(-222, -2, 0);
                ramai.GetComponent<RectTransform>().sizeDelta = new Vector2(282, 248);
                Text text = ramai.gameObject.transform.GetComponentInChildren<Text>();
                text.enabled = false;
                slot.gameObject.transform.GetChild(1).GetComponent<Text>().text = text.text;
                ebuyScript = slot.GetComponent<ebuy>();

                // Capacity is shown in GB and frequency in MHZ, followed by the part's power draw.
                slot.GetComponentInChildren<Text>().text = ("Type: " + ramai.Type + "\nCapacity: " + ramai.Capacity + " GB\nFrequency: " + ramai.Frequency + " MHZ\nPower Consumption: " + ramai.GetComponent<PowerInfo>().Power + " W");
            }
            // Only the RAMSize and RAMDimms filters are shown again for this list.
            RAMSize.gameObject.SetActive(true);
            RAMDimms.gameObject.SetActive(true);
        }
        if (index == 4 && yra == true)
        {
            for (int i = 0; i < x; i++)
            {
                GameObject.Destroy(Inventory[i]);
            }
            yra = false;
        }
        // Builds the list from DATAPrefabs with the same date filter and pricing as indexes 2 and
        // 3.
        if (index == 4 && yra == false)
        {
            var _padding = grid.GetComponent<GridLayoutGroup>().padding;
            _padding.top = 900;

            Inventory = new GameObject[itemPrefabScript.DATAPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate dt = itemPrefabScript.DATAPrefabs[i].GetComponent<ReleaseDate>();
                if (dt.year < m)
                {
                    x = x + 1;
                    clonas[x] = itemPrefabScript.DATAPrefabs[i];
                }
                else if (dt.year == m)
                {
                    if (dt.month < v)
                    {
                        x = x + 1;
                        clonas[x] = itemPrefabScript.DATAPrefabs[i];
                    }
                    else if (dt.month == v)
                    {
                        if (dt.day <= d)
                        {
                            x = x + 1;
                            clonas[x] = itemPrefabScript.DATAPrefabs[i];
                        }
                    }
                }
            }
            double[] weights = new double[x + 1];
            double discount = 0.10;
            int timeyear = AllItems.instance.otherData.year;
            int timemonth = AllItems.instance.otherData.month;
            GameObject tempo;
            for (int i = 1; i <= x; i++)
            {
                weights[i] = clonas[i].GetComponent<Price>().price;
                weights[i] += clonas[i].GetComponent<Price>().price * 0.20;
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
                int year = clonas[i].GetComponent<ReleaseDate>().year;
                int month = clonas[i].GetComponent<ReleaseDate>().month;
                int diff = (timeyear * 12 + timemonth - (year * 12 + month)) / 6;
                if (diff >= 4)
                {
                    weights[i] = weights[i] - weights[i] * (discount * 4);
                }
                else
                {
                    weights[i] = weights[i] - weights[i] * (discount * diff);
                }
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
            }
            // Same ascending sort; the slot order follows the sorted clonas.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (weights[j] > weights[i])
                    {
                        double temp = weights[j];
                        weights[j] = weights[i];
                        weights[i] = temp;
                        tempo = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = tempo;
                    }
                }
            }

            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate
                    (itemSlot,
                    new Vector3(0, 0, 0),
                    Quaternion.identity,
                    transformParent);
                Inventory[i] = slot;
                data = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<DATAInfo>();
                data.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                Text text = data.gameObject.transform.GetComponentInChildren<Text>();
                text.enabled = false;
                slot.gameObject.transform.GetChild(1).GetComponent<Text>().text = text.text;
                ebuyScript = slot.GetComponent<ebuy>();
                string metrics;
                string typee;
                // Size is labelled GB when StorageInGB is set and TB otherwise. Speed is labelled
                // RPM only when Type is exactly "HDD"; any other type is labelled MB/s.
                if (data.StorageInGB) { metrics = " GB"; } else { metrics = " TB"; }
                if (data.Type == "HDD") { typee = " RPM"; } else { typee = " MB/s"; }
                // This spec text starts with a line break, unlike the other categories.
                slot.GetComponentInChildren<Text>().text = ("\nType: " + data.Type + "\nStorage: " + data.Storage + metrics + "\nSpeed: " + data.Speed + typee + "\nPower Consumption: " + data.GetComponent<PowerInfo>().Power + " W");
            }
            // Only the DATAtype filter is shown again for this list.
            DATAtype.gameObject.SetActive(true);
        }
        if (index == 5 && yra == true)
        {
            for (int i = 0; i < x; i++)
            {
                GameObject.Destroy(Inventory[i]);
            }
            yra = false;
        }
        // Builds the list from PSUPrefabs with the same date filter and pricing as the other
        // non-CPU lists.
        if (index == 5 && yra == false)
        {
            var _padding = grid.GetComponent<GridLayoutGroup>().padding;
            _padding.top = 900;
            Inventory = new GameObject[itemPrefabScript.PSUPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate dt = itemPrefabScript.PSUPrefabs[i].GetComponent<ReleaseDate>();
                if (dt.year < m)
                {
                    x = x + 1;
                    clonas[x] = itemPrefabScript.PSUPrefabs[i];
                }
                else if (dt.year == m)
                {
                    if (dt.month < v)
                    {
                        x = x + 1;
                        clonas[x] = itemPrefabScript.PSUPrefabs[i];
                    }
                    else if (dt.month == v)
                    {
                        if (dt.day <= d)
                        {
                            x = x + 1;
                            clonas[x] = itemPrefabScript.PSUPrefabs[i];
                        }
                    }
                }
            }

            double[] weights = new double[x + 1];
            double discount = 0.10;
            int timeyear = AllItems.instance.otherData.year;
            int timemonth = AllItems.instance.otherData.month;
            GameObject tempo;
            for (int i = 1; i <= x; i++)
            {
                weights[i] = clonas[i].GetComponent<Price>().price;
                weights[i] += clonas[i].GetComponent<Price>().price * 0.20;
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
                int year = clonas[i].GetComponent<ReleaseDate>().year;
                int month = clonas[i].GetComponent<ReleaseDate>().month;
                int diff = (timeyear * 12 + timemonth - (year * 12 + month)) / 6;
                if (diff >= 4)
                {
                    weights[i] = weights[i] - weights[i] * (discount * 4);
                }
                else
                {
                    weights[i] = weights[i] - weights[i] * (discount * diff);
                }
                weights[i] = Mathf.Round((float)weights[i] * 100f) / 100f;
            }
            // Same ascending sort by weight as the other branches.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (weights[j] > weights[i])
                    {
                        double temp = weights[j];
                        weights[j] = weights[i];
                        weights[i] = temp;
                        tempo = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = tempo;
                    }
                }
            }

            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate
                    (itemSlot,
                    new Vector3(0, 0, 0),
                    Quaternion.identity,
                    transformParent);
                Inventory[i] = slot;
                psu = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<PSUInfo>();
                // PSU parts sit at x -200 instead of -222 inside the slot.
                psu.gameObject.transform.localPosition = new Vector3(-200, -4, 0);
                Text text = psu.gameObject.transform.GetComponentInChildren<Text>();
                text.enabled = false;
                slot.gameObject.transform.GetChild(1).GetComponent<Text>().text = text.text;
                ebuyScript = slot.GetComponent<ebuy>();
                // Only the maximum power is listed in a PSU's spec text.
                slot.GetComponentInChildren<Text>().text = ("Power: " + psu.MaximumPower + "W");
            }
            // Only the PSUPower filter is shown again for this list.
            PSUPower.gameObject.SetActive(true);
        }
        // Marks that slots now exist, so the next call destroys them first. It is set even when
        // index matched no branch, so the previous list and its x stay registered.
        yra = true;
    }


}
