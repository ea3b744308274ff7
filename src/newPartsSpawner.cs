/*
 * Builds a list of upcoming hardware releases for one part category at a time. Each public method
 * first clears the entries built by the previous call, then walks the calendar day by day from the
 * day after the saved in-game date to December 31. For each day it spawns a copy of the dalis
 * template under transformParent for every prefab whose ReleaseDate matches that day. When the
 * saved month is December, it also walks January 1 to March 31 of the next year. All six methods
 * differ only in which ItemPrefabs array they read, and they share the container, the template and
 * the entry count stored in PlayerPrefs, so any call clears what any earlier call built.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each public method takes no arguments, reads the save name and the current date from
/// AllItems.instance, and leaves behind only the entries it spawned plus the updated count.
/// AllItems.instance must therefore exist before any method here is called.
/// </summary>
public class newPartsSpawner : MonoBehaviour
{
    /// <summary>
    /// Container for the spawned entries. Each method destroys its first kiek children as the
    /// previous list, so anything else placed here at a low index would be destroyed as well.
    /// </summary>
    public Transform transformParent;
    /// <summary>
    /// Object carrying the ItemPrefabs component. Each method reads its category array from that
    /// component again on every call.
    /// </summary>
    public GameObject parts;
    /// <summary>
    /// Template for one list entry. Child 1 must hold a Text for the part name and child 2 an Image
    /// for its picture. GetChild throws if the template has fewer than three children.
    /// </summary>
    public GameObject dalis;
    /// <summary>
    /// Holds the entries spawned by the latest call, indexed like the prefab array they came from.
    /// Slot 0 and every slot whose prefab had no matching date stay null.
    /// </summary>
    public GameObject[] dalys;
    /// <summary>
    /// These six category arrays are overwritten from ItemPrefabs at the start of their method, so
    /// values set on the component in the editor are replaced on the first call.
    /// </summary>
    public GameObject[] gpu;
    public GameObject[] cpu;    
    public GameObject[] ram;
    public GameObject[] psu;
    public GameObject[] mobo;
    public GameObject[] data;
    /// <summary>
    /// Day counter for the second calendar walk. Every method resets it to 0 before walking from
    /// January 1 of the next year.
    /// </summary>
    int dienos;
    /// <summary>
    /// Number of entries spawned by the current call. The count is loaded first so the old entries
    /// can be destroyed, then counted up again from zero and saved at the end.
    /// </summary>
    int kiek;
    /// <summary>
    /// Stop flag for the second calendar walk. It becomes true once March 31 of the next year has
    /// been visited, and every method resets it before walking.
    /// </summary>
    bool yr;

    /// <summary>
    /// Lists graphics card prefabs from GPUPrefabs whose release date falls after the saved date
    /// and no later than December 31 of that year. In December it also lists those dated January 1
    /// to March 31 of the next year. Entries appear in calendar order, and prefabs released on the
    /// same day appear in array order.
    /// </summary>
    public void GPU()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never written. On the first call for a
        // save name, nothing is destroyed.
        kiek = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "kiekVisko");
        // Destroy is deferred until the end of the frame, so the children keep their indices while
        // this loop runs and GetChild(j) reaches each old entry in turn. An immediate destroy
        // would shift the remaining children down and skip every second one. The loop stops at
        // transformParent's child count, since a stored count can outlive the entries it counted.
        for (int j = 0; j < kiek && j < transformParent.childCount; j++)
        {
            Destroy(transformParent.GetChild(j).gameObject);
        }
        // From here on, kiek counts only the entries spawned by this call.
        kiek = 0;
        // The array is fetched again on each call, so changes to ItemPrefabs between calls are
        // picked up.
        gpu = parts.GetComponent<ItemPrefabs>().GPUPrefabs;
        // A new array sized like gpu, so dalys[i] always refers to the copy made from gpu[i].
        dalys = new GameObject[gpu.Length];
        // metai stays fixed at the saved year, while menuo and diena act as the cursor of the
        // first walk.
        int metai;
        int menuo;
        int diena;
        // Month cursor for the second walk, starting at January of the next year.
        int f = 1;
        // Stop flag for the first walk, set only when the cursor reaches December 31.
        bool sk = false;
        // yr is a field and may still be true from an earlier call. Without this reset, the
        // December walk would be skipped.
        yr = false;
        // The saved date is copied into locals, so the walk never changes
        // AllItems.instance.otherData.
        metai = AllItems.instance.otherData.year;
        menuo = AllItems.instance.otherData.month;
        diena = AllItems.instance.otherData.day;
        dienos = 0;
        // Each pass runs the month blocks below in order, and a pass can advance the cursor across
        // a month end. The loop only ends at December 31. A month outside 1 to 12, or a day past
        // the month's end here (April 31, February 29 or later), matches no block or never reaches
        // the stop check, so the loop does not end. The saved date must therefore be a valid date
        // with February capped at 28.
        while (sk == false)
        {
            // Covers the 31-day months except December. The day is incremented before the scan, so
            // the saved day itself is never listed. For example, from 2010-3-15 the first pass
            // scans 2010-3-16.
            if (menuo == 1 && diena != 31 || menuo == 3 && diena != 31 || menuo == 5 && diena != 31 || menuo == 7 && diena != 31 || menuo == 8 && diena != 31 || menuo == 10 && diena != 31)
            {
                diena = diena + 1;
                // The scan starts at index 1, so the prefab at index 0 of the array is never
                // listed.
                for (int i = 1; i < gpu.Length; i++)
                {
                    // Every prefab from index 1 needs a ReleaseDate component. Otherwise
                    // GetComponent returns null and reading year throws, stopping the method
                    // before the count is saved.
                    if (gpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (gpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (gpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                // Instantiate with a parent appends the copy as the last child.
                                // Because days are visited in order, the children end up sorted by
                                // release date.
                                dalys[i] = Instantiate(dalis, transformParent);
                                // The part name is the first Text found under the prefab asset
                                // itself. No instance of the prefab is created to read it.
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = gpu[i].GetComponentInChildren<Text>().text;
                                // The prefab's root must carry an Image, whose sprite is shown in
                                // the entry's child 2.
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = gpu[i].GetComponent<Image>().sprite;
                                // Keeps the picture's aspect ratio so sprites of different shapes
                                // are not stretched to the slot.
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                // The date goes into the first Text that GetComponentInChildren
                                // finds on the new entry, searching the entry itself before its
                                // children. Parts are not zero-padded, so a release on 2011, 3, 7
                                // reads 2011-3-7.
                                dalys[i].GetComponentInChildren<Text>().text = gpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().day.ToString();
                                // Counts every entry spawned, which is exactly the number of
                                // children the next call will destroy.
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Runs after the 31-day block in the same pass. On 2010-3-30 that block moves to 31
            // and scans it, this block sets April day 0, and the 30-day block further down scans
            // April 1, all in one pass.
            if (menuo == 1 && diena == 31 || menuo == 3 && diena == 31 || menuo == 5 && diena == 31 || menuo == 7 && diena == 31 || menuo == 8 && diena == 31 || menuo == 10 && diena == 31)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // December is not in the 31-day list above, so it gets its own block. This lets the
            // stop check follow it directly.
            if (menuo == 12 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < gpu.Length; i++)
                {
                    if (gpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (gpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (gpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = gpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = gpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = gpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // The stop check runs after December's block, and the blocks below it do not match
            // month 12. From a saved date of December 31, the December block is skipped and the
            // first walk scans no day at all.
            if (menuo == 12 && diena == 31)
            {
                sk = true;
            }
            // February always has 28 days here, so a February 29 release date is never matched. A
            // saved February 29 never reaches 28 and keeps advancing.
            if (menuo == 2 && diena != 28)
            {
                diena = diena + 1;
                for (int i = 1; i < gpu.Length; i++)
                {
                    if (gpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (gpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (gpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = gpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = gpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = gpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // March's block sits above in the pass, so March 1 is scanned on the next pass rather
            // than in this one.
            if (menuo == 2 && diena == 28)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // Covers April, June, September and November, each with 30 days.
            if (menuo == 4 && diena != 30 || menuo == 6 && diena != 30 || menuo == 9 && diena != 30 || menuo == 11 && diena != 30)
            {
                diena = diena + 1;
                for (int i = 1; i < gpu.Length; i++)
                {
                    if (gpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (gpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {

                            if (gpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = gpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = gpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = gpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // After November 30, the month becomes 12 with day 0. The next pass enters the
            // December block and scans December 1.
            if (menuo == 4 && diena == 30 || menuo == 6 && diena == 30 || menuo == 9 && diena == 30 || menuo == 11 && diena == 30)
            {
                menuo = menuo + 1;
                diena = 0;
            }

        }

        // Runs only when the saved month is December. For 2010-12-20, the first walk covers
        // December 21 to 31 and this walk covers 2011-1-1 to 2011-3-31. For a saved month of
        // November, items dated January of the next year are not listed. The condition rereads
        // otherData on every pass and relies on it staying the same until yr is set.
        while (AllItems.instance.otherData.month == 12 && yr == false)
        {
            // January and March both run to day 31, so they share this block. The 31 check for
            // each is handled separately below.
            if (f == 1 && dienos != 31 || f == 3 && dienos != 31)
            {
                dienos = dienos + 1;
                for (int i = 1; i < gpu.Length; i++)
                {
                    // Matches only the year after the saved one. With metai 2010, only year 2011
                    // qualifies.
                    if (gpu[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (gpu[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (gpu[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = gpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = gpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = gpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // After January 31 the walk moves to February with day 0. The February block below
            // then scans February 1 in the same pass.
            if (f == 1 && dienos == 31)
            {
                f = f + 1;
                dienos = 0;
            }
            // Setting yr ends the loop after March 31. The remaining blocks do not match month 3,
            // so nothing else runs in this pass.
            if (f == 3 && dienos == 31)
            {
                yr = true;
            }
            // February again stops at 28, the same as in the first walk.
            if (f == 2 && dienos != 28)
            {
                dienos = dienos + 1;
                for (int i = 1; i < gpu.Length; i++)
                {
                    if (gpu[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (gpu[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (gpu[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = gpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = gpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = gpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + gpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // March 1 is scanned on the next pass, by the January and March block at the top.
            if (f == 2 && dienos == 28)
            {
                f = f + 1;
                dienos = 0;
            }
        }
        // The count is saved under the same key for all six methods. Whichever method runs next
        // therefore destroys this list. For example, 4 entries saved here means the next call
        // destroys children 0 to 3.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", kiek);

    }

    /// <summary>
    /// Lists processor prefabs from CPUPrefabs with the same two calendar walks as GPU. It clears
    /// the previous list, whichever category that list came from.
    /// </summary>
    public void CPU()
    {
        // The stored count may come from a list of another category. Only the number matters,
        // since the first kiek children are destroyed regardless of what they show.
        kiek = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "kiekVisko");
        for (int j = 0; j < kiek && j < transformParent.childCount; j++)
        {
            Destroy(transformParent.GetChild(j).gameObject);
        }
        kiek = 0;
        // Only the source array differs from GPU. Every later step reads cpu.
        cpu = parts.GetComponent<ItemPrefabs>().CPUPrefabs;
        // The array is reallocated on every call, so dalys never holds entries from an earlier
        // call.
        dalys = new GameObject[cpu.Length];
        int metai;
        int menuo;
        int diena;
        int f = 1;
        bool sk = false;
        yr = false;
        // Reading the date after the reset has the same effect as the order used in RAM and the
        // methods after it.
        metai = AllItems.instance.otherData.year;
        menuo = AllItems.instance.otherData.month;
        diena = AllItems.instance.otherData.day;
        dienos = 0;
        // Same walk as GPU. From 2010-1-31, the first pass skips the 31-day scan because the day
        // is already 31 and moves to February day 0. The February block then scans 2010-2-1 in
        // that same pass.
        while (sk == false)
        {
            if (menuo == 1 && diena != 31 || menuo == 3 && diena != 31 || menuo == 5 && diena != 31 || menuo == 7 && diena != 31 || menuo == 8 && diena != 31 || menuo == 10 && diena != 31)
            {
                // The day is incremented before the scan, so entries start on the day after the
                // saved date.
                diena = diena + 1;
                for (int i = 1; i < cpu.Length; i++)
                {
                    if (cpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (cpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (cpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                // The copy appended here is listed after every entry spawned for
                                // an earlier day in this call.
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = cpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = cpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = cpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Moving to day 0 lets the next month's block increment to day 1 before scanning.
            if (menuo == 1 && diena == 31 || menuo == 3 && diena == 31 || menuo == 5 && diena == 31 || menuo == 7 && diena == 31 || menuo == 8 && diena == 31 || menuo == 10 && diena == 31)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            if (menuo == 12 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < cpu.Length; i++)
                {
                    if (cpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (cpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (cpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = cpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = cpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = cpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // From a saved December date, this check ends the first walk once day 31 has been
            // scanned.
            if (menuo == 12 && diena == 31)
            {
                sk = true;
            }
            // With a saved date of 2010-2-27, one pass scans February 28, moves to March day 0,
            // and March 1 comes on the next pass.
            if (menuo == 2 && diena != 28)
            {
                diena = diena + 1;
                for (int i = 1; i < cpu.Length; i++)
                {
                    if (cpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (cpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (cpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = cpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = cpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = cpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 2 && diena == 28)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // A saved date of 2010-4-30 skips this scan because the day already equals 30. The
            // block below moves straight to May day 0.
            if (menuo == 4 && diena != 30 || menuo == 6 && diena != 30 || menuo == 9 && diena != 30 || menuo == 11 && diena != 30)
            {
                diena = diena + 1;
                for (int i = 1; i < cpu.Length; i++)
                {
                    if (cpu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (cpu[i].GetComponent<ReleaseDate>().month == menuo)
                        {

                            if (cpu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = cpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = cpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = cpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 4 && diena == 30 || menuo == 6 && diena == 30 || menuo == 9 && diena == 30 || menuo == 11 && diena == 30)
            {
                menuo = menuo + 1;
                diena = 0;
            }

        }

        // Without a December save, this walk is skipped and f, dienos and yr keep their reset
        // values.
        while (AllItems.instance.otherData.month == 12 && yr == false)
        {
            if (f == 1 && dienos != 31 || f == 3 && dienos != 31)
            {
                dienos = dienos + 1;
                for (int i = 1; i < cpu.Length; i++)
                {
                    // Release years compare by difference, so a saved year of 2010 lists only 2011
                    // prefabs here.
                    if (cpu[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (cpu[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (cpu[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = cpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = cpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = cpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // The February block below picks up day 0 in this same pass.
            if (f == 1 && dienos == 31)
            {
                f = f + 1;
                dienos = 0;
            }
            if (f == 3 && dienos == 31)
            {
                yr = true;
            }
            // Stops at day 28, so the walk never visits February 29 of the next year.
            if (f == 2 && dienos != 28)
            {
                dienos = dienos + 1;
                for (int i = 1; i < cpu.Length; i++)
                {
                    if (cpu[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (cpu[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (cpu[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = cpu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = cpu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = cpu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + cpu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 2 && dienos == 28)
            {
                f = f + 1;
                dienos = 0;
            }
        }
        // A call that matches no prefab saves 0, so the next call destroys nothing.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", kiek);

    }

    /// <summary>
    /// Lists memory prefabs from RAMPrefabs. Resetting dienos before the date reads makes no
    /// difference, since the first walk does not use it.
    /// </summary>
    public void RAM()
    {
        // The key joins the current save name with "kiekVisko", so each save name keeps its own
        // count.
        kiek = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "kiekVisko");
        // The loop is bounded by childCount as well as the stored count, so it stops early if
        // fewer children exist than were saved.
        for (int j = 0; j < kiek && j < transformParent.childCount; j++)
        {
            Destroy(transformParent.GetChild(j).gameObject);
        }
        kiek = 0;
        // RAMPrefabs must list, from index 1, prefabs that each carry ReleaseDate and Image
        // components and a Text somewhere in their hierarchy.
        ram = parts.GetComponent<ItemPrefabs>().RAMPrefabs;
        dalys = new GameObject[ram.Length];
        int metai;
        int menuo;
        int diena;
        int f = 1;
        bool sk = false;
        yr = false;
        dienos = 0;
        metai = AllItems.instance.otherData.year;
        menuo = AllItems.instance.otherData.month;
        diena = AllItems.instance.otherData.day;
        // Each day calls GetComponent<ReleaseDate> up to five times per prefab. A full walk from
        // January 1 scans every prefab about 365 times.
        while (sk == false)
        {
            // A starting day of 0 also works. The first pass increments it to 1, so from month 5
            // day 0 the walk scans May 1 first.
            if (menuo == 1 && diena != 31 || menuo == 3 && diena != 31 || menuo == 5 && diena != 31 || menuo == 7 && diena != 31 || menuo == 8 && diena != 31 || menuo == 10 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < ram.Length; i++)
                {
                    if (ram[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (ram[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (ram[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                // Unity names each copy after the template with "(Clone)"
                                // appended. Entries are told apart by their texts and sprite, not
                                // by their names.
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = ram[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = ram[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = ram[i].GetComponent<ReleaseDate>().year.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().month.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Together with the blocks below, this keeps the order 31-day months, December,
            // February, 30-day months within each pass.
            if (menuo == 1 && diena == 31 || menuo == 3 && diena == 31 || menuo == 5 && diena == 31 || menuo == 7 && diena == 31 || menuo == 8 && diena == 31 || menuo == 10 && diena == 31)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // Starting from 2010-12-1, this block alone advances the cursor, one day per pass,
            // until day 31.
            if (menuo == 12 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < ram.Length; i++)
                {
                    if (ram[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (ram[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (ram[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = ram[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = ram[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = ram[i].GetComponent<ReleaseDate>().year.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().month.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 12 && diena == 31)
            {
                sk = true;
            }
            // February's scan runs only for month 2 with a day below 28. A saved day above 28 in
            // February never reaches 28.
            if (menuo == 2 && diena != 28)
            {
                diena = diena + 1;
                for (int i = 1; i < ram.Length; i++)
                {
                    if (ram[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (ram[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (ram[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = ram[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = ram[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = ram[i].GetComponent<ReleaseDate>().year.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().month.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 2 && diena == 28)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // The block is reached on the same pass as a transition from a 31-day month, so May 1
            // is never skipped when April ends.
            if (menuo == 4 && diena != 30 || menuo == 6 && diena != 30 || menuo == 9 && diena != 30 || menuo == 11 && diena != 30)
            {
                diena = diena + 1;
                for (int i = 1; i < ram.Length; i++)
                {
                    if (ram[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (ram[i].GetComponent<ReleaseDate>().month == menuo)
                        {

                            if (ram[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = ram[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = ram[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = ram[i].GetComponent<ReleaseDate>().year.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().month.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 4 && diena == 30 || menuo == 6 && diena == 30 || menuo == 9 && diena == 30 || menuo == 11 && diena == 30)
            {
                menuo = menuo + 1;
                diena = 0;
            }

        }

        // The saved month, not the cursor, decides whether this walk runs. By this point the
        // cursor always sits at December 31.
        while (AllItems.instance.otherData.month == 12 && yr == false)
        {
            if (f == 1 && dienos != 31 || f == 3 && dienos != 31)
            {
                dienos = dienos + 1;
                for (int i = 1; i < ram.Length; i++)
                {
                    if (ram[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (ram[i].GetComponent<ReleaseDate>().month == f)
                        {
                            // Day and month must both match, so a 2011 prefab dated April or later
                            // never appears in this walk.
                            if (ram[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = ram[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = ram[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = ram[i].GetComponent<ReleaseDate>().year.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().month.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 1 && dienos == 31)
            {
                f = f + 1;
                dienos = 0;
            }
            // Ends the walk after 2011-3-31 when the saved year is 2010.
            if (f == 3 && dienos == 31)
            {
                yr = true;
            }
            // February of the next year is scanned one day per pass until day 28.
            if (f == 2 && dienos != 28)
            {
                dienos = dienos + 1;
                for (int i = 1; i < ram.Length; i++)
                {
                    if (ram[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (ram[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (ram[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = ram[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = ram[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = ram[i].GetComponent<ReleaseDate>().year.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().month.ToString() + "-" + ram[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // After 28 the month moves to 3. The January and March block resumes on the next pass.
            if (f == 2 && dienos == 28)
            {
                f = f + 1;
                dienos = 0;
            }
        }
        // Saving here lets PSU, MOBO, DATA or any other method clear exactly these entries later.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", kiek);
    }

    /// <summary>
    /// Lists power supply prefabs from PSUPrefabs with the same steps and preconditions as the
    /// methods above.
    /// </summary>
    public void PSU()
    {
        // Loaded before the new list is built. Reading it after spawning would give the count of a
        // list the call has already replaced.
        kiek = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "kiekVisko");
        for (int j = 0; j < kiek && j < transformParent.childCount; j++)
        {
            Destroy(transformParent.GetChild(j).gameObject);
        }
        kiek = 0;
        // Fetched from the same parts object as the other categories, using its PSUPrefabs array.
        psu = parts.GetComponent<ItemPrefabs>().PSUPrefabs;
        dalys = new GameObject[psu.Length];
        int metai;
        int menuo;
        int diena;
        int f = 1;
        bool sk = false;
        yr = false;
        dienos = 0;
        metai = AllItems.instance.otherData.year;
        menuo = AllItems.instance.otherData.month;
        diena = AllItems.instance.otherData.day;
        // The same day-by-day walk, bounded by December 31 of the saved year.
        while (sk == false)
        {
            if (menuo == 1 && diena != 31 || menuo == 3 && diena != 31 || menuo == 5 && diena != 31 || menuo == 7 && diena != 31 || menuo == 8 && diena != 31 || menuo == 10 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < psu.Length; i++)
                {
                    if (psu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (psu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (psu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                // The template is copied once per matching prefab, so each part
                                // appears at most once per call.
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = psu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = psu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = psu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Moves from a finished 31-day month to the next month with day 0.
            if (menuo == 1 && diena == 31 || menuo == 3 && diena == 31 || menuo == 5 && diena == 31 || menuo == 7 && diena == 31 || menuo == 8 && diena == 31 || menuo == 10 && diena == 31)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            if (menuo == 12 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < psu.Length; i++)
                {
                    if (psu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (psu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (psu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = psu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = psu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = psu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Flags the end of the first walk, but the pass still runs the remaining blocks. None
            // of them matches December 31.
            if (menuo == 12 && diena == 31)
            {
                sk = true;
            }
            if (menuo == 2 && diena != 28)
            {
                diena = diena + 1;
                for (int i = 1; i < psu.Length; i++)
                {
                    if (psu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (psu[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (psu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = psu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = psu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = psu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 2 && diena == 28)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // Scans the 30-day months the same way as the other month blocks.
            if (menuo == 4 && diena != 30 || menuo == 6 && diena != 30 || menuo == 9 && diena != 30 || menuo == 11 && diena != 30)
            {
                diena = diena + 1;
                for (int i = 1; i < psu.Length; i++)
                {
                    if (psu[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (psu[i].GetComponent<ReleaseDate>().month == menuo)
                        {

                            if (psu[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = psu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = psu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = psu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 4 && diena == 30 || menuo == 6 && diena == 30 || menuo == 9 && diena == 30 || menuo == 11 && diena == 30)
            {
                menuo = menuo + 1;
                diena = 0;
            }

        }

        // Adds the first quarter of the next year only when the saved month is December.
        while (AllItems.instance.otherData.month == 12 && yr == false)
        {
            if (f == 1 && dienos != 31 || f == 3 && dienos != 31)
            {
                dienos = dienos + 1;
                for (int i = 1; i < psu.Length; i++)
                {
                    // Matches prefabs from the year after metai only, so entries from the first
                    // walk never repeat here.
                    if (psu[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (psu[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (psu[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = psu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = psu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = psu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 1 && dienos == 31)
            {
                f = f + 1;
                dienos = 0;
            }
            if (f == 3 && dienos == 31)
            {
                // After this, the walk ends at the next loop check.
                yr = true;
            }
            if (f == 2 && dienos != 28)
            {
                dienos = dienos + 1;
                for (int i = 1; i < psu.Length; i++)
                {
                    if (psu[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (psu[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (psu[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = psu[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = psu[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = psu[i].GetComponent<ReleaseDate>().year.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().month.ToString() + "-" + psu[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 2 && dienos == 28)
            {
                f = f + 1;
                dienos = 0;
            }
        }
        // Persists the number of power supply entries for the next call's clean-up.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", kiek);
    }
    /// <summary>
    /// Lists motherboard prefabs from MOBOPrefabs with the same two calendar walks.
    /// </summary>
    public void MOBO()
    {
        // Every category reads and writes the same key, so the count always describes the most
        // recent list of any category.
        kiek = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "kiekVisko");
        for (int j = 0; j < kiek && j < transformParent.childCount; j++)
        {
            Destroy(transformParent.GetChild(j).gameObject);
        }
        kiek = 0;
        // MOBOPrefabs replaces the mobo field's previous contents.
        mobo = parts.GetComponent<ItemPrefabs>().MOBOPrefabs;
        dalys = new GameObject[mobo.Length];
        int metai;
        int menuo;
        int diena;
        int f = 1;
        bool sk = false;
        yr = false;
        dienos = 0;
        metai = AllItems.instance.otherData.year;
        menuo = AllItems.instance.otherData.month;
        diena = AllItems.instance.otherData.day;
        // Dates are checked in a fixed order. A prefab dated 2010-6-10 is spawned before one dated
        // 2010-6-11, whatever their order in the array.
        while (sk == false)
        {
            if (menuo == 1 && diena != 31 || menuo == 3 && diena != 31 || menuo == 5 && diena != 31 || menuo == 7 && diena != 31 || menuo == 8 && diena != 31 || menuo == 10 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < mobo.Length; i++)
                {
                    if (mobo[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (mobo[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (mobo[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                // Prefabs sharing a date are spawned in ascending index order
                                // within the same day's scan.
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = mobo[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = mobo[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = mobo[i].GetComponent<ReleaseDate>().year.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().month.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Covers the end of January, March, May, July, August and October.
            if (menuo == 1 && diena == 31 || menuo == 3 && diena == 31 || menuo == 5 && diena == 31 || menuo == 7 && diena == 31 || menuo == 8 && diena == 31 || menuo == 10 && diena == 31)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            if (menuo == 12 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < mobo.Length; i++)
                {
                    if (mobo[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (mobo[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (mobo[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = mobo[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = mobo[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = mobo[i].GetComponent<ReleaseDate>().year.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().month.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // The only exit of the first walk.
            if (menuo == 12 && diena == 31)
            {
                sk = true;
            }
            // February 28 is the last February day visited in the first walk.
            if (menuo == 2 && diena != 28)
            {
                diena = diena + 1;
                for (int i = 1; i < mobo.Length; i++)
                {
                    if (mobo[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (mobo[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (mobo[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = mobo[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = mobo[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = mobo[i].GetComponent<ReleaseDate>().year.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().month.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 2 && diena == 28)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // Handles the 30-day months. The transition below moves on after day 30.
            if (menuo == 4 && diena != 30 || menuo == 6 && diena != 30 || menuo == 9 && diena != 30 || menuo == 11 && diena != 30)
            {
                diena = diena + 1;
                for (int i = 1; i < mobo.Length; i++)
                {
                    if (mobo[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (mobo[i].GetComponent<ReleaseDate>().month == menuo)
                        {

                            if (mobo[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = mobo[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = mobo[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = mobo[i].GetComponent<ReleaseDate>().year.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().month.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 4 && diena == 30 || menuo == 6 && diena == 30 || menuo == 9 && diena == 30 || menuo == 11 && diena == 30)
            {
                menuo = menuo + 1;
                diena = 0;
            }

        }

        // For a save in December 2010, this walk covers 2011-1-1 through 2011-3-31 in the same
        // order as the first walk.
        while (AllItems.instance.otherData.month == 12 && yr == false)
        {
            if (f == 1 && dienos != 31 || f == 3 && dienos != 31)
            {
                dienos = dienos + 1;
                for (int i = 1; i < mobo.Length; i++)
                {
                    // A prefab dated in any later year, such as 2012, is never listed.
                    if (mobo[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (mobo[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (mobo[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = mobo[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = mobo[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = mobo[i].GetComponent<ReleaseDate>().year.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().month.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 1 && dienos == 31)
            {
                f = f + 1;
                dienos = 0;
            }
            // Stops the December walk once the March scan reaches day 31.
            if (f == 3 && dienos == 31)
            {
                yr = true;
            }
            if (f == 2 && dienos != 28)
            {
                dienos = dienos + 1;
                for (int i = 1; i < mobo.Length; i++)
                {
                    if (mobo[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (mobo[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (mobo[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = mobo[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = mobo[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = mobo[i].GetComponent<ReleaseDate>().year.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().month.ToString() + "-" + mobo[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 2 && dienos == 28)
            {
                f = f + 1;
                dienos = 0;
            }
        }
        // The motherboard count is saved for the next method to use.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", kiek);
    }
    /// <summary>
    /// Lists storage prefabs from DATAPrefabs with the same steps, container and stored count as
    /// the other five methods.
    /// </summary>
    public void DATA()
    {
        // Whichever method ran last, its entry count is loaded here and those entries are
        // destroyed below.
        kiek = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "kiekVisko");
        for (int j = 0; j < kiek && j < transformParent.childCount; j++)
        {
            Destroy(transformParent.GetChild(j).gameObject);
        }
        kiek = 0;
        // Reads DATAPrefabs. The prefab at index 0 is skipped like in every other category.
        data = parts.GetComponent<ItemPrefabs>().DATAPrefabs;
        dalys = new GameObject[data.Length];
        int metai;
        int menuo;
        int diena;
        int f = 1;
        bool sk = false;
        yr = false;
        dienos = 0;
        metai = AllItems.instance.otherData.year;
        menuo = AllItems.instance.otherData.month;
        diena = AllItems.instance.otherData.day;
        // Between the saved date and December 31 every valid day is scanned once, except February
        // 29.
        while (sk == false)
        {
            if (menuo == 1 && diena != 31 || menuo == 3 && diena != 31 || menuo == 5 && diena != 31 || menuo == 7 && diena != 31 || menuo == 8 && diena != 31 || menuo == 10 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < data.Length; i++)
                {
                    if (data[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (data[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (data[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                // Each new entry is parented under transformParent, after the
                                // children that are waiting to be destroyed this frame.
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = data[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = data[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                // A storage prefab dated 2010, 10, 3 shows the text 2010-10-3.
                                dalys[i].GetComponentInChildren<Text>().text = data[i].GetComponent<ReleaseDate>().year.ToString() + "-" + data[i].GetComponent<ReleaseDate>().month.ToString() + "-" + data[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Starts the next month at day 0, ready for that month's block to scan day 1.
            if (menuo == 1 && diena == 31 || menuo == 3 && diena == 31 || menuo == 5 && diena == 31 || menuo == 7 && diena == 31 || menuo == 8 && diena == 31 || menuo == 10 && diena == 31)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            if (menuo == 12 && diena != 31)
            {
                diena = diena + 1;
                for (int i = 1; i < data.Length; i++)
                {
                    if (data[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (data[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (data[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = data[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = data[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = data[i].GetComponent<ReleaseDate>().year.ToString() + "-" + data[i].GetComponent<ReleaseDate>().month.ToString() + "-" + data[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            // Ends the first walk after December 31 of the saved year.
            if (menuo == 12 && diena == 31)
            {
                sk = true;
            }
            if (menuo == 2 && diena != 28)
            {
                diena = diena + 1;
                for (int i = 1; i < data.Length; i++)
                {
                    if (data[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (data[i].GetComponent<ReleaseDate>().month == menuo)
                        {
                            if (data[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = data[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = data[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = data[i].GetComponent<ReleaseDate>().year.ToString() + "-" + data[i].GetComponent<ReleaseDate>().month.ToString() + "-" + data[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 2 && diena == 28)
            {
                menuo = menuo + 1;
                diena = 0;
            }
            // April, June, September and November are scanned up to day 30.
            if (menuo == 4 && diena != 30 || menuo == 6 && diena != 30 || menuo == 9 && diena != 30 || menuo == 11 && diena != 30)
            {
                diena = diena + 1;
                for (int i = 1; i < data.Length; i++)
                {
                    if (data[i].GetComponent<ReleaseDate>().year == metai)
                    {
                        if (data[i].GetComponent<ReleaseDate>().month == menuo)
                        {

                            if (data[i].GetComponent<ReleaseDate>().day == diena)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = data[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = data[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = data[i].GetComponent<ReleaseDate>().year.ToString() + "-" + data[i].GetComponent<ReleaseDate>().month.ToString() + "-" + data[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (menuo == 4 && diena == 30 || menuo == 6 && diena == 30 || menuo == 9 && diena == 30 || menuo == 11 && diena == 30)
            {
                menuo = menuo + 1;
                diena = 0;
            }

        }

        // Only a December save also lists storage parts from the next year's first three months.
        while (AllItems.instance.otherData.month == 12 && yr == false)
        {
            if (f == 1 && dienos != 31 || f == 3 && dienos != 31)
            {
                dienos = dienos + 1;
                for (int i = 1; i < data.Length; i++)
                {
                    // Next-year prefabs only, compared against the year saved before the walks
                    // began.
                    if (data[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (data[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (data[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = data[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = data[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = data[i].GetComponent<ReleaseDate>().year.ToString() + "-" + data[i].GetComponent<ReleaseDate>().month.ToString() + "-" + data[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 1 && dienos == 31)
            {
                f = f + 1;
                dienos = 0;
            }
            // The walk ends after the last March day has been scanned.
            if (f == 3 && dienos == 31)
            {
                yr = true;
            }
            if (f == 2 && dienos != 28)
            {
                dienos = dienos + 1;
                for (int i = 1; i < data.Length; i++)
                {
                    if (data[i].GetComponent<ReleaseDate>().year - metai == 1)
                    {
                        if (data[i].GetComponent<ReleaseDate>().month == f)
                        {
                            if (data[i].GetComponent<ReleaseDate>().day == dienos)
                            {
                                dalys[i] = Instantiate(dalis, transformParent);
                                dalys[i].transform.GetChild(1).GetComponent<Text>().text = data[i].GetComponentInChildren<Text>().text;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().sprite = data[i].GetComponent<Image>().sprite;
                                dalys[i].transform.GetChild(2).GetComponent<Image>().preserveAspect = true;
                                dalys[i].GetComponentInChildren<Text>().text = data[i].GetComponent<ReleaseDate>().year.ToString() + "-" + data[i].GetComponent<ReleaseDate>().month.ToString() + "-" + data[i].GetComponent<ReleaseDate>().day.ToString();
                                kiek++;
                            }
                        }
                    }
                }
            }
            if (f == 2 && dienos == 28)
            {
                f = f + 1;
                dienos = 0;
            }
        }
        // The stored count now equals the number of storage entries under transformParent once the
        // old ones are gone.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", kiek);
    }
}
