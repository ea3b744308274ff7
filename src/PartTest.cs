/*
 * Fills a UI container with one row per GPU, CPU or RAM prefab, showing each part's stats, an
 * integer benchmark score and a price reduced by the part's age against a date the user enters.
 * Dropdown and input-field handlers only store the chosen category, sort mode and date in fields.
 * Generate reads category, year and month to rebuild the rows and records them in ListItems. The
 * sort methods then reorder ListItems and the rows' sibling order in place, reading back text
 * Generate wrote: the score in child 6 and the number prefix of the name in child 2. Generate must
 * run before any sort, and the category should stay the same between the two, because the date
 * sort looks prefabs up by the current category.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PartTest : MonoBehaviour
{

    /// <summary>
    /// Parent of every generated row; the sorts reorder its children through SetSiblingIndex.
    /// </summary>
    public GameObject content;
    /// <summary>
    /// Row template for GPU rows (category 0); ItemPrefab1 serves CPUs and ItemPrefab2 RAM. Each
    /// template needs at least 14 children, since Generate reads children 1 through 13 by index.
    /// </summary>
    public GameObject ItemPrefab;
    public GameObject ItemPrefab1;
    public GameObject ItemPrefab2;
    /// <summary>
    /// Source of the part prefabs. For each one, Generate reads an Image, a child Text holding the
    /// part name, PowerInfo, Price and ReleaseDate, plus the info component of its category.
    /// </summary>
    public ItemPrefabs ItemPrefs;
    /// <summary>
    /// Sort mode from the type dropdown: 1 sorts by score, while 0 and 2 sort by release date.
    /// </summary>
    private int type = 0;
    /// <summary>
    /// 0 is GPU, 1 is CPU, 2 is RAM; read by Generate and again by SortByReleaseDate.
    /// </summary>
    private int category = 0;
    /// <summary>
    /// Current date entered by the user; year and month feed the age calculation in GetNewPrice.
    /// </summary>
    private int year;
    private int month;
    private int day;
    /// <summary>
    /// Rows in display order. Slot 0 is never filled, so rows live at 1..Length-1, and right after
    /// Generate ListItems[i] belongs to prefab i.
    /// </summary>
    public GameObject[] ListItems;


    /// <summary>
    /// Creates one row per prefab for the current category. Rows from an earlier call are destroyed
    /// first, and ListItems is replaced.
    /// </summary>
    public void Generate()
    {
        // Destroy takes effect only at the end of the frame, so the old rows remain children of
        // content while the new ones are added.
        if (ListItems != null)
            foreach (var oldRow in ListItems)
                if (oldRow != null)
                    Destroy(oldRow);
        switch (category)
        {
            case 0:

                // Sized to the prefab count with slot 0 left null, so row indexes match prefab
                // indexes until a sort reorders them.
                ListItems = new GameObject[ItemPrefs.GPUPrefabs.Length];
                for (var i = 1; i < ItemPrefs.GPUPrefabs.Length; i++)
                {
                    var itemRow = Instantiate(ItemPrefab, content.transform);
                    ListItems[i] = itemRow;
                    // Child layout of a row: 1 picture, 2 name, 3 aged price, 4 power, 5 ID, 6
                    // score, then category-specific columns up to 13 for the list price. The sorts
                    // depend on children 2, 5 and 6 keeping these positions.
                    var gpuPic = itemRow.transform.GetChild(1).GetComponent<Image>();
                    var gpuName = itemRow.transform.GetChild(2).GetComponent<Text>();
                    var gpuPrice = itemRow.transform.GetChild(3).GetComponent<Text>();
                    var gpuPower = itemRow.transform.GetChild(4).GetComponent<Text>();
                    var gpuID = itemRow.transform.GetChild(5).GetComponent<Text>();
                    var gpuBench = itemRow.transform.GetChild(6).GetComponent<Text>();
                    var gpuBitcoinMining = itemRow.transform.GetChild(7).GetComponent<Text>();
                    var gpuVram = itemRow.transform.GetChild(8).GetComponent<Text>();
                    var gpuClockSpeed = itemRow.transform.GetChild(9).GetComponent<Text>();
                    var gpuShaderUnit = itemRow.transform.GetChild(10).GetComponent<Text>();
                    var gpuBandwidth = itemRow.transform.GetChild(11).GetComponent<Text>();
                    var gpuMemoryType = itemRow.transform.GetChild(12).GetComponent<Text>();
                    var gpuOriginalPrice = itemRow.transform.GetChild(13).GetComponent<Text>();

                    #region Set

                    gpuPic.sprite = ItemPrefs.GPUPrefabs[i].GetComponent<Image>().sprite;
                    // The "i. " prefix is what PrefabIndex parses after sorting. The release date
                    // comes from AllItems list 0 at i - 1, so that list counts from 0 while
                    // prefabs count from 1: prefab 3 shows "3. name; " plus
                    // allItems[0][2].releaseDate.
                    gpuName.text = i + ". " + ItemPrefs.GPUPrefabs[i].GetComponentInChildren<Text>().text + "; "
                        + AllItems.instance.allItems[0][i - 1].releaseDate;
                    // Aged against the year and month fields, so those should be set before
                    // Generate runs.
                    gpuPrice.text = GetNewPrice(ItemPrefs.GPUPrefabs[i]).ToString();
                    gpuPower.text = ItemPrefs.GPUPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                    // The ID shows the row's position; sorts overwrite it, while the name prefix
                    // keeps the prefab index.
                    gpuID.text = i.ToString();
                    // SortByScore later parses this text with int.Parse, which works because the
                    // benchmark returns an int.
                    gpuBench.text = BenchmarkGPU(ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>()).ToString();
                    gpuVram.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().VRAM.ToString();
                    gpuClockSpeed.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().ClockSpeed.ToString();
                    gpuShaderUnit.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().ShaderCores.ToString();
                    gpuBandwidth.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().Bandwidth.ToString();
                    gpuMemoryType.text = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>().MemoryType.ToString();
                    gpuOriginalPrice.text = ItemPrefs.GPUPrefabs[i].GetComponent<Price>().price.ToString();

                    #endregion
                }
                break;
            case 1:
                // Same layout as the GPU branch, built from ItemPrefab1 and ProcessorInfo; slot 0
                // again stays null.
                ListItems = new GameObject[ItemPrefs.CPUPrefabs.Length];
                for (var i = 1; i < ItemPrefs.CPUPrefabs.Length; i++)
                {
                    var itemRow = Instantiate(ItemPrefab1, content.transform);
                    ListItems[i] = itemRow;
                    var cpuPic = itemRow.transform.GetChild(1).GetComponent<Image>();
                    var cpuName = itemRow.transform.GetChild(2).GetComponent<Text>();
                    var cpuPrice = itemRow.transform.GetChild(3).GetComponent<Text>();
                    var cpuPower = itemRow.transform.GetChild(4).GetComponent<Text>();
                    var cpuID = itemRow.transform.GetChild(5).GetComponent<Text>();
                    var cpuBench = itemRow.transform.GetChild(6).GetComponent<Text>();
                    var cpuCinebench = itemRow.transform.GetChild(7).GetComponent<Text>();
                    var cpuCores = itemRow.transform.GetChild(8).GetComponent<Text>();
                    var cpuClockSpeed = itemRow.transform.GetChild(9).GetComponent<Text>();
                    var cpuSocket = itemRow.transform.GetChild(10).GetComponent<Text>();
                    var cpuTurbo = itemRow.transform.GetChild(11).GetComponent<Text>();
                    var cpuHyperthreading = itemRow.transform.GetChild(12).GetComponent<Text>();
                    var cpuOriginalPrice = itemRow.transform.GetChild(13).GetComponent<Text>();

                    #region Set

                    cpuPic.sprite = ItemPrefs.CPUPrefabs[i].GetComponent<Image>().sprite;
                    cpuName.text = i + ". " + ItemPrefs.CPUPrefabs[i].GetComponentInChildren<Text>().text + "; "
                        + ItemPrefs.CPUPrefabs[i].GetComponentInChildren<Text>().text + "; ";
                    cpuPrice.text = GetNewPrice(ItemPrefs.CPUPrefabs[i]).ToString();
                    cpuPower.text = ItemPrefs.CPUPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                    cpuID.text = i.ToString();
                    cpuBench.text = BenchmarkCPU(ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>()).ToString();
                    // Second score column is three times the CPU benchmark, for example 12901
                    // gives 38703.
                    cpuCinebench.text = 
                        (BenchmarkCPU(ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>()) * 3).ToString();
                    cpuCores.text= ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().Cores.ToString();
                    cpuClockSpeed.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().ClockSpeed.ToString();
                    cpuSocket.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().Socket.ToString();
                    cpuTurbo.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().TurboBoost.ToString();
                    cpuHyperthreading.text = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>().Hyperthreading.ToString();
                    cpuOriginalPrice.text = ItemPrefs.CPUPrefabs[i].GetComponent<Price>().price.ToString();

                    #endregion
                }
                break;
            case 2:
                // RAM rows use ItemPrefab2 and RAMInfo; slot 0 stays null as in the other
                // branches.
                ListItems = new GameObject[ItemPrefs.RAMPrefabs.Length];
                for (var i = 1; i < ItemPrefs.RAMPrefabs.Length; i++)
                {
                    var itemRow = Instantiate(ItemPrefab2, content.transform);
                    ListItems[i] = itemRow;
                    var ramPic = itemRow.transform.GetChild(1).GetComponent<Image>();
                    var ramName = itemRow.transform.GetChild(2).GetComponent<Text>();
                    var ramPrice = itemRow.transform.GetChild(3).GetComponent<Text>();
                    var ramPower = itemRow.transform.GetChild(4).GetComponent<Text>();
                    var ramID = itemRow.transform.GetChild(5).GetComponent<Text>();
                    var ramBench = itemRow.transform.GetChild(6).GetComponent<Text>();
                    var ramCinebench = itemRow.transform.GetChild(7).GetComponent<Text>();
                    var ramCapacity = itemRow.transform.GetChild(8).GetComponent<Text>();
                    var ramFrequency = itemRow.transform.GetChild(9).GetComponent<Text>();
                    var ramSocket = itemRow.transform.GetChild(10).GetComponent<Text>();
                    var ramTurbo = itemRow.transform.GetChild(11).GetComponent<Text>();
                    var ramHyperthreading = itemRow.transform.GetChild(12).GetComponent<Text>();
                    var ramOriginalPrice = itemRow.transform.GetChild(13).GetComponent<Text>();

                    #region Set

                    ramPic.sprite = ItemPrefs.RAMPrefabs[i].GetComponent<Image>().sprite;
                    // The RAM name is written without the "i. " prefix that GPU and CPU rows
                    // carry.
                    ramName.text = ItemPrefs.RAMPrefabs[i].GetComponentInChildren<Text>().text;
                    ramPrice.text = GetNewPrice(ItemPrefs.RAMPrefabs[i]).ToString();
                    ramPower.text = ItemPrefs.RAMPrefabs[i].GetComponent<PowerInfo>().Power.ToString();
                    ramID.text = i.ToString();
                    // For DDR3 at 1600 with capacity 16 this shows 5840 (see BenchmarkRAM).
                    ramBench.text = BenchmarkRAM(ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>()).ToString();
                    ramCinebench.text =
                        (BenchmarkRAM(ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>()) * 3).ToString();
                    ramCapacity.text = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>().Capacity.ToString();
                    ramFrequency.text = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>().Frequency.ToString();
                    // The column read as socket shows the memory type string for RAM.
                    ramSocket.text = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>().Type.ToString();
                    ramOriginalPrice.text = ItemPrefs.RAMPrefabs[i].GetComponent<Price>().price.ToString();

                    #endregion
                }
                break;
        }
        
    }
    /// <summary>
    /// Combines clock speed, shader count and bandwidth into one float, then compresses it with a
    /// squared base-1.1 logarithm and scales it down.
    /// </summary>
    private float BitcoinMiningGPU(GraphicsCardInfo gpu)
    {
        var Bitcoins = 0.0f;

        // ClockSpeed is integral (the int casts below are assigned back), so this is integer
        // division: 1000 gives 142.
        float coreClockPower = gpu.ClockSpeed / 7;
        var shaderUnit = (float)gpu.ShaderCores;
        // Architecture strings must match exactly, including case; an unlisted one keeps factor 1
        // on both terms. Each cast truncates, e.g. Kepler with 1536 shaders gives 3993.6, then
        // 3993.
        switch (gpu.Architecture)
        {
            case "TeraScale1":
                shaderUnit *= 1;
                break;
            case "Tesla":
                shaderUnit = (int)(shaderUnit * 3.2);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "TeraScale2":
                shaderUnit = (int)(shaderUnit * 1.11);
                coreClockPower = (int)(coreClockPower * 1.15);
                break;
            case "Fermi":
                shaderUnit = (int)(shaderUnit * 3.0);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "TeraScale3":
                shaderUnit = (int)(shaderUnit * 1.19);
                coreClockPower = (int)(coreClockPower * 1.2);
                break;
            case "GCN1stGen":
                shaderUnit = (int)(shaderUnit * 1.24);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "GCN2ndGen":
                shaderUnit = (int)(shaderUnit * 1.28);
                coreClockPower = (int)(coreClockPower * 1.33);
                break;
            case "Kepler":
                shaderUnit = (int)(shaderUnit * 2.6);
                coreClockPower = (int)(coreClockPower * 1.36);
                break;
            case "GCN3rdGen":
                shaderUnit = (int)(shaderUnit * 1.3);
                coreClockPower = (int)(coreClockPower * 1.36);
                break;
            case "GCN4thGen":
                shaderUnit = (int)(shaderUnit * 1.3);
                coreClockPower = (int)(coreClockPower * 1.4);
                break;
            case "Maxwell":
                shaderUnit = (int)(shaderUnit * 2.3);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
            case "Pascal":
                shaderUnit = (int)(shaderUnit * 2.0);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
            case "GCN5thGen":
                shaderUnit = (int)(shaderUnit * 2.1);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
            case "Volta":
                shaderUnit = (int)(shaderUnit * 2.2);
                coreClockPower = (int)(coreClockPower * 1.9);
                break;
        }

        Bitcoins += coreClockPower;
        Bitcoins += shaderUnit;
        // Integer division again: a bandwidth of 101 adds 50.
        Bitcoins += gpu.Bandwidth / 2;
        // Computes 0.8 times the square of log base 1.1. For a sum of 1000 the log is about 72.5,
        // giving about 4202, and after the two scalings about 0.0086. A sum of zero makes the log
        // -Infinity and the result +Infinity.
        Bitcoins = Mathf.Log(Bitcoins, 1.1f) * (Mathf.Log(Bitcoins, 1.1f) * 0.8f);
        Bitcoins /= 100000;
        Bitcoins *= 0.205f;
        return Bitcoins;
    }

    /// <summary>
    /// Builds an integer date key per row and sorts ListItems ascending, earliest release first.
    /// Only categories 0 and 1 fill keys; with category 2 every key stays 0, no swap happens, and
    /// only the renumbering loop changes anything.
    /// </summary>
    public void SortByReleaseDate()
    {
        var size = ListItems.Length;
        var itemDates = new int[size];
        for (var i = 1; i < ListItems.Length; i++)
        {
            switch (category)
            {
                case 0:
                    // The prefab is found through the name prefix, not through i, because an
                    // earlier sort may have moved rows. 27 May 2016 gives 27 + 500 + 20160000 =
                    // 20160527, so comparing keys orders by year, then month, then day, as long as
                    // month and day stay below 100.
                    itemDates[i] = ItemPrefs.GPUPrefabs[PrefabIndex(ListItems[i])].GetComponent<ReleaseDate>().day;
                    itemDates[i] += ItemPrefs.GPUPrefabs[PrefabIndex(ListItems[i])].GetComponent<ReleaseDate>().month * 100;
                    itemDates[i] += ItemPrefs.GPUPrefabs[PrefabIndex(ListItems[i])].GetComponent<ReleaseDate>().year * 10000;
                    break;
                case 1:
                    itemDates[i] = ItemPrefs.CPUPrefabs[PrefabIndex(ListItems[i])].GetComponent<ReleaseDate>().day;
                    itemDates[i] += ItemPrefs.CPUPrefabs[PrefabIndex(ListItems[i])].GetComponent<ReleaseDate>().month * 100;
                    itemDates[i] += ItemPrefs.CPUPrefabs[PrefabIndex(ListItems[i])].GetComponent<ReleaseDate>().year * 10000;
                    break;
            }
        }

        // Exchange sort: for every pair (i, j), swap when item i is smaller than item j, which
        // leaves positions 1..Length-1 ascending. Keys [3,1,2] become [1,3,2] at i=2 and [1,2,3]
        // at i=3. Keys and rows swap together to stay aligned.
        for (var i = 1; i < ListItems.Length; i++)
        {
            for (var j = 1; j < ListItems.Length; j++)
            {
                if (itemDates[i] < itemDates[j])
                {
                    var temporary = itemDates[i];
                    itemDates[i] = itemDates[j];
                    itemDates[j] = temporary;

                    var temporaryObj = ListItems[i];
                    ListItems[i] = ListItems[j];
                    ListItems[j] = temporaryObj;
                }
            }
        }

        // Working from the last row back, moves each row to sibling index i - 1 under content and
        // rewrites its ID text to i. The name prefix is left alone, so PrefabIndex still finds the
        // right prefab on a later sort.
        for (var i = ListItems.Length - 1; i > 0; i--)
        {
            ListItems[i].transform.SetSiblingIndex(i - 1);
            ListItems[i].transform.GetChild(5).GetComponent<Text>().text = (i).ToString();
        }
    }
    /// <summary>
    /// Parses the integer before the first '.' of the row's name text: "12. Name; ..." gives 12. A
    /// name without '.' makes IndexOf return -1 and Substring throw ArgumentOutOfRangeException;
    /// non-numeric text makes int.Parse throw FormatException.
    /// </summary>
    private int PrefabIndex(GameObject row)
    {
        var rowName = row.transform.GetChild(2).GetComponent<Text>().text;
        return int.Parse(rowName.Substring(0, rowName.IndexOf('.')));
    }

    /// <summary>
    /// Sorts ascending by the score text in child 6, lowest first, with the same exchange sort as
    /// the date sort. Both scores are parsed again on every comparison, and int.Parse throws on
    /// text that is not an integer. The final loop renumbers IDs the same way.
    /// </summary>
    public void SortByScore()
    {
        for (var i = 1; i < ListItems.Length; i++)
        {
            for (var j = 1; j < ListItems.Length; j++)
            {
                if (int.Parse(ListItems[i].transform.GetChild(6).GetComponent<Text>().text) <
                int.Parse(ListItems[j].transform.GetChild(6).GetComponent<Text>().text))
                {
                    var temporaryObj = ListItems[i];
                    ListItems[i] = ListItems[j];
                    ListItems[j] = temporaryObj;
                }
            }
        }

        for (var i = ListItems.Length - 1; i > 0; i--)
        {
            ListItems[i].transform.SetSiblingIndex(i - 1);
            ListItems[i].transform.GetChild(5).GetComponent<Text>().text = (i).ToString();
        }
    }

    /// <summary>
    /// Takes the part's list price and release year and month and removes 15% for each full six
    /// months between release and the year/month fields, capped at four steps (60%). Release May
    /// 2016 with date March 2018: 24219 - 24197 = 22 months, 22 / 6 = 3, so a price of 200 becomes
    /// 200 - 90 = 110.
    /// </summary>
    double GetNewPrice(GameObject Part)
    {
        var releaseDateYear = Part.GetComponent<ReleaseDate>().year;
        var releaseDateMonth = Part.GetComponent<ReleaseDate>().month;
        double price = Part.GetComponent<Price>().price;
        double priceDevaluationRate = 0.15;
        // Integer division truncates toward zero, so anything under six months gives 0. A date
        // before release, or no year entered yet, leaves the price unchanged.
        int deviation = (year * 12 + month - (releaseDateYear * 12 + releaseDateMonth)) / 6;
        if (deviation >= 4)
            price -= (price * (priceDevaluationRate * 4));
        else if (deviation > 0)
            price -= (price * (priceDevaluationRate * deviation));

        // Rounds to two decimals through float: 12.3456 gives 1234.56, then 1235, then 12.35.
        price = Mathf.Round((float)price * 100) / 100;

        return price;
    }

    /// <summary>
    /// Sums three integer terms, clock ×4, shaders ×3 and bandwidth ×11, each scaled by table
    /// factors, then halves the total. Pascal with clock 1000, 1000 shaders, bandwidth 200, 32768
    /// VRAM and GDDR3: 7200 + 9000 + 3300 = 19500, giving 9750.
    /// </summary>
    int BenchmarkGPU(GraphicsCardInfo gpu)
    {
        var score = 0;
        var coreClockPower = gpu.ClockSpeed * 4;
        var shaderUnit = gpu.ShaderCores * 3;
        // An unlisted architecture leaves both terms at their base values; each factor is
        // truncated to int.
        switch (gpu.Architecture)
        {
            case "TeraScale1":
                shaderUnit = shaderUnit * 1;
                break;
            case "Tesla":
                shaderUnit = (int)(shaderUnit * 4.4);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "TeslaV2":
                shaderUnit = (int)(shaderUnit * 1.3);
                coreClockPower = (int)(coreClockPower * 1.15);
                break;
            case "TeraScale2":
                shaderUnit = (int)(shaderUnit * 1.11);
                coreClockPower = (int)(coreClockPower * 1.15);
                break;
            case "Fermi":
                shaderUnit = (int)(shaderUnit * 4.4);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "TeraScale3":
                shaderUnit = (int)(shaderUnit * 1.19);
                coreClockPower = (int)(coreClockPower * 1.2);
                break;
            case "GCN1stGen":
                shaderUnit = (int)(shaderUnit * 1.24);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "GCN2ndGen":
                shaderUnit = (int)(shaderUnit * 1.28);
                coreClockPower = (int)(coreClockPower * 1.33);
                break;
            case "Kepler":
                shaderUnit = (int)(shaderUnit * 2.3);
                coreClockPower = (int)(coreClockPower * 1.36);
                break;
            case "GCN3rdGen":
                shaderUnit = (int)(shaderUnit * 1.3);
                coreClockPower = (int)(coreClockPower * 1.36);
                break;
            case "GCN4thGen":
                shaderUnit = (int)(shaderUnit * 1.3);
                coreClockPower = (int)(coreClockPower * 1.4);
                break;
            case "Maxwell":
                shaderUnit = (int)(shaderUnit * 2.0);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
            case "Pascal":
                shaderUnit = (int)(shaderUnit * 3.00);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
            case "GCN5thGen":
                shaderUnit = (int)(shaderUnit * 2.55);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
            case "Volta":
                shaderUnit = (int)(shaderUnit * 3.2);
                coreClockPower = (int)(coreClockPower * 1.9);
                break;
        }
        score += coreClockPower;
        score += shaderUnit;
        var vramUnit = gpu.Bandwidth * 11;
        // Only these exact sizes match; any other value, such as 2000, logs an error and keeps the
        // unscaled bandwidth term.
        switch (gpu.VRAM)
        {
            case 512:
                vramUnit = vramUnit * 1;
                break;
            case 768:
                vramUnit = (int)(vramUnit * 1.13);
                break;
            case 896:
                vramUnit = (int)(vramUnit * 1.15);
                break;
            case 1024:
                vramUnit = (int)(vramUnit * 1.25);
                break;
            case 1536:
                vramUnit = (int)(vramUnit * 1.3);
                break;
            case 1792:
                vramUnit = (int)(vramUnit * 1.33);
                break;
            case 2048:
                vramUnit = (int)(vramUnit * 1.38);
                break;
            case 3072:
                vramUnit = (int)(vramUnit * 1.42);
                break;
            case 4096:
                vramUnit = (int)(vramUnit * 1.46);
                break;
            case 6144:
                vramUnit = (int)(vramUnit * 1.52);
                break;
            case 8192:
                vramUnit = (int)(vramUnit * 1.58);
                break;
            case 12288:
                vramUnit = (int)(vramUnit * 1.65);
                break;
            case 16384:
                vramUnit = (int)(vramUnit * 1.71);
                break;
            case 32768:
                vramUnit = vramUnit * 2;
                break;
            default:
                Debug.LogError("Unspecified GPU VRAM!!! " + gpu.VRAM);
                break;
        }
        // Applied on top of the VRAM factor; an unlisted memory type logs an error and leaves the
        // term as it is.
        switch (gpu.MemoryType)
        {
            case "DDR3":
                vramUnit = vramUnit * 1;
                break;
            case "DDR2":
                vramUnit = (int)(vramUnit * 1.1);
                break;
            case "GDDR2":
                vramUnit = (int)(vramUnit * 1.25);
                break;
            case "GDDR3":
                vramUnit = (int)(vramUnit * 1.5);
                break;
            case "GDDR5":
                vramUnit = (int)(vramUnit * 1.8);
                break;
            case "GDDR5X":
                vramUnit = (int)(vramUnit * 2.2);
                break;
            case "HBM":
                vramUnit = (int)(vramUnit * 2.2);
                break;
            case "HBM2":
                vramUnit = (int)(vramUnit * 2.4);
                break;
            default:
                Debug.LogError("Unspecified GPU Memory Type!!!");
                break;
        }
        score+=vramUnit;

        // Integer division drops the remainder: 19501 also gives 9750.
        score /= 2;
        return score;
    }

    /// <summary>
    /// Starts from clock ×1000 and applies a core-count factor, 1.22 for Hyperthreading, 1.12 for
    /// TurboBoost, a socket factor and finally 0.7, truncating to int after each step. Clock 3, 4
    /// cores, both flags and LGA1151: 10800, 13176, 14757, 18431, 12901.
    /// </summary>
    int BenchmarkCPU(ProcessorInfo cpu)
    {
        var score = (int)(cpu.ClockSpeed * 1000);
        // Only the listed core counts are scaled; any other count, such as 5, logs an error and
        // keeps the single-core value.
        switch (cpu.Cores)
        {
            case 1:
                score = score * 1;
                break;
            case 2:
                score = (int)(score * 2.0f);
                break;
            case 3:
                score = (int)(score * 2.8);
                break;
            case 4:
                score = (int)(score * 3.6);
                break;
            case 6:
                score = (int)(score * 4.8);
                break;
            case 8:
                score = (int)(score * 6.0f);
                break;
            case 10:
                score = (int)(score * 7.7);
                break;
            case 12:
                score = (int)(score * 9.2);
                break;
            case 14:
                score = (int)(score * 9.7);
                break;
            case 15:
                score = (int)(score * 10.2);
                break;
            case 16:
                score = (int)(score * 11.2);
                break;
            case 18:
                score = (int)(score * 12.2);
                break;
            case 20:
                score = (int)(score * 13.0f);
                break;
            case 22:
                score = (int)(score * 14.0f);
                break;
            case 28:
                score = (int)(score * 16.0f);
                break;
            default:
                Debug.LogError("Unspecified CPU Cores!!! " + cpu.Cores);
                break;
        }

        // Since every step truncates, changing the order of these multiplications can shift the
        // result by a point or so.
        if (cpu.Hyperthreading)
            score = (int)(score * 1.22f);
        if (cpu.TurboBoost)
            score = (int)(score * 1.12f);

        // Socket strings must match exactly; an unknown socket logs an error and leaves the score
        // unscaled.
        switch (cpu.Socket)
        {
            case "A":
                score = (int)(score * 0.95);
                break;
            case "754":
                score = score * 1;
                break;
            case "939":
                score = (int)(score * 1.03);
                break;
            case "LGA775":
                score = (int)(score * 1.07);
                break;
            case "AM2":
                score = (int)(score * 1.08);
                break;
            case "AM2+":
                score = (int)(score * 1.1);
                break;
            case "LGA1366":
                score = (int)(score * 1.1);
                break;
            case "AM3":
                score = (int)(score * 1.14);
                break;
            case "LGA1156":
                score = (int)(score * 1.14);
                break;
            case "LGA1567":
                score = (int)(score * 1.16);
                break;
            case "LGA1155":
                score = (int)(score * 1.18);
                break;
            case "AM3+":
                score = (int)(score * 1.18);
                break;
            case "LGA2011-v1":
                score = (int)(score * 1.21);
                break;
            case "LGA1356":
                score = (int)(score * 1.19);
                break;
            case "LGA1150":
                score = (int)(score * 1.23);
                break;
            case "LGA2011-v3":
                score = (int)(score * 1.24);
                break;
            case "LGA1151":
                score = (int)(score * 1.249);
                break;
            case "AM4":
                score = (int)(score * 1.302);
                break;
            case "LGA2066":
                score = (int)(score * 1.352);
                break;
            case "TR4":
                score = (int)(score * 1.338);
                break;
            default:
                Debug.LogError("Unspecified CPU Socket Type!!! " + cpu.Socket);
                break;
        }

        return (int)(score * 0.7f);
    }

    /// <summary>
    /// Scales the frequency by a memory-type factor and then by a capacity factor, truncating to
    /// int each time. DDR3 at 1600 gives 4000, and capacity 16 gives 5840.
    /// </summary>
    int BenchmarkRAM(RAMInfo ram)
    {
        var score = ram.Frequency;
        // EDO, FPM and any unlisted type keep the raw frequency.
        switch (ram.Type)
        {
            case "EDO":
                break;
            case "FPM":
                break;
            case "SDRAM":
                score=(int)(score * 0.5f);
                break;
            case "DDR":
                score = (int)(score * 1.0f);
                break;
            case "DDR2":
                score = (int)(score * 2.0f);
                break;
            case "DDR3":
                score = (int)(score * 2.5f);
                break;
            case "DDR4":
                score = (int)(score * 2.9f);
                break;
        }

        switch (ram.Capacity)
        {
            case 512:
                score = (int)(score * 0.9f);
                break;
            case 1:
                score = (int)(score * 0.95f);
                break;
            case 2:
                score = (int)(score * 1.0f);
                break;
            case 3:
                score = (int)(score * 1.06f);
                break;
            case 4:
                score = (int)(score * 1.15f);
                break;
            case 8:
                score = (int)(score * 1.26f);
                break;
            case 16:
                score = (int)(score * 1.46f);
                break;
            // The fallback adds rather than multiplies: capacity 32 logs an error and adds 32064
            // to the score.
            default:
                Debug.LogError("Unknown RAM capacity!!!");
                score += ram.Capacity * 1002;
                break;
        }
        return score;
    }

    /// <summary>
    /// Same pipeline as BitcoinMiningGPU, but with its own architecture factors and the constants
    /// 0.9 and 0.8. GCN5thGen and Volta have no case here, so their terms stay unscaled.
    /// </summary>
    float BenchmarkBitcoinMining(GraphicsCardInfo gpu)
    {
        var Bitcoins = 0.0f;
        float coreClockPower = gpu.ClockSpeed / 7;
        var shaderUnit = (float)gpu.ShaderCores;
        switch (gpu.Architecture)
        {
            case "TeraScale1":
                shaderUnit *= 1;
                break;
            case "Tesla":
                shaderUnit = (int)(shaderUnit * 4.4);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "TeraScale2":
                shaderUnit = (int)(shaderUnit * 1.11);
                coreClockPower = (int)(coreClockPower * 1.15);
                break;
            case "Fermi":
                shaderUnit = (int)(shaderUnit * 4.4);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "TeraScale3":
                shaderUnit = (int)(shaderUnit * 1.19);
                coreClockPower = (int)(coreClockPower * 1.2);
                break;
            case "GCN1stGen":
                shaderUnit = (int)(shaderUnit * 1.24);
                coreClockPower = (int)(coreClockPower * 1.3);
                break;
            case "GCN2ndGen":
                shaderUnit = (int)(shaderUnit * 1.28);
                coreClockPower = (int)(coreClockPower * 1.33);
                break;
            case "Kepler":
                shaderUnit = (int)(shaderUnit * 2.3);
                coreClockPower = (int)(coreClockPower * 1.36);
                break;
            case "GCN3rdGen":
                shaderUnit = (int)(shaderUnit * 1.3);
                coreClockPower = (int)(coreClockPower * 1.36);
                break;
            case "GCN4thGen":
                shaderUnit = (int)(shaderUnit * 1.3);
                coreClockPower = (int)(coreClockPower * 1.4);
                break;
            case "Maxwell":
                shaderUnit = (int)(shaderUnit * 2.0);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
            case "Pascal":
                shaderUnit = (int)(shaderUnit * 1.8);
                coreClockPower = (int)(coreClockPower * 1.8);
                break;
        }
        Bitcoins += coreClockPower;
        Bitcoins += shaderUnit;
        Bitcoins += gpu.Bandwidth / 2;
        // For a sum of 1000: 72.5 squared times 0.9 is about 4727, which becomes about 0.038 after
        // the scalings below.
        Bitcoins = Mathf.Log(Bitcoins, 1.1f) * (Mathf.Log(Bitcoins, 1.1f) * 0.9f);
        Bitcoins /= 100000;
        Bitcoins *= 0.8f;
        return Bitcoins;
    }

    /// <summary>
    /// Sorts the rows that already exist, so Generate must run first; while ListItems is null the
    /// sorts throw NullReferenceException. A type outside 0 to 2 does nothing.
    /// </summary>
    public void OnSortPressed()
    {
        switch(type)
        {
            case 0:
                SortByReleaseDate();
                break;
            case 1:
                SortByScore();
                break;
            case 2:
                SortByReleaseDate();
                break;
        }
    }

    /// <summary>
    /// Only stores the index; the rows change on the next Generate.
    /// </summary>
    public void OnCategoryValueChanged(Dropdown dropdown)
    {
        category = dropdown.value;
    }

    /// <summary>
    /// Takes effect on the next OnSortPressed.
    /// </summary>
    public void OnTypeValueChanged(Dropdown dropdown)
    {
        type = dropdown.value;
    }

    /// <summary>
    /// int.Parse throws FormatException on empty or non-numeric text, leaving the previous year in
    /// place. Prices change only when Generate runs again.
    /// </summary>
    public void OnYearValueChanged(InputField inputField)
    {
        year = int.Parse(inputField.text);
    }

    /// <summary>
    /// Same parsing rule as the year; GetNewPrice counts it as 1-based months when computing age.
    /// </summary>
    public void OnMonthValueChanged(InputField inputField)
    {
        month = int.Parse(inputField.text);
    }

    /// <summary>
    /// Same parsing rule as the year and month handlers.
    /// </summary>
    public void OnDayValueChanged(InputField inputField)
    {
        day = int.Parse(inputField.text);
    }
}
