/*
 * Keeps the game's part catalog and all of the player's item lists in one singleton that survives
 * scene loads, and writes them to binary .dat files under Application.persistentDataPath plus
 * PlayerPrefs keys. Awake loads 13 part categories from Resources into allItems and sorts each one
 * by index. It then runs PrepareForLoad, TransferOldSaves and LoadAll, so the shared lists already
 * have their fixed shapes before any file is read into them. A saved item keeps only its category,
 * its 1-based index and its per-copy values, and loading rebuilds it by cloning
 * allItems[type][index - 1], so the catalog order must match the saved data. Most file names and
 * PlayerPrefs keys start with currentSaveName, which selects the save slot; the item backups, the
 * unlock lists and the transfer flags do not.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Holds the catalog and every list the player owns. Only the first instance survives Awake, and it
/// is kept across scene loads, so other code reaches it through the static instance.
/// </summary>
[Serializable]
public class AllItems : MonoBehaviour
{
    /// <summary>
    /// Catalog, with one array per category in the order Awake loads them: 0 GPUs, 1 RAMs, 2 MOBOs,
    /// 3 DATAs, 4 PSUs, 5 CPUs, 6 Cases, 7 SKINS, 8 BRIDGEs, 9 CPU coolers, 10 GPU coolers, 11 case
    /// coolers, 12 THERMALs. These positions are the type numbers used in saved files and switch
    /// statements, and the reason many lists here are sized to 13.
    /// </summary>
    public List<Item[]> allItems = new List<Item[]>();
    /// <summary>
    /// For each category, the catalog items whose releaseDate is on or before the in-game date in
    /// otherData. GenerateAvailableParts rebuilds it and GenerateItemStockParts samples it.
    /// Category 7 is always left empty.
    /// </summary>
    public List<List<Item>> AvailableItems = new List<List<Item>>();
    /// <summary>
    /// Shop stock for each category. Stock is drawn with replacement, so entries can repeat. Each
    /// category is saved to its own file named prefix + "IST" + category.
    /// </summary>
    public List<List<Item>> ItemsInStock = new List<List<Item>>();
    /// <summary>
    /// Flat list of items in transit. It is the only list saved through ItemData2, which also keeps
    /// each item's shipmentTime.
    /// </summary>
    public List<Item> ItemsInShippment = new List<Item>();
    /// <summary>
    /// Flat list saved to prefix + "IBX".
    /// </summary>
    public List<Item> ItemsInBoxes = new List<Item>();
    /// <summary>
    /// Inventory for each category, saved as prefix + "III" + category.
    /// </summary>
    public List<List<Item>> ItemsInInventory = new List<List<Item>>();
    /// <summary>
    /// Three lists of 28 positions, one list for each pcID used by PartInSlotNotNull. An empty
    /// position is either null or an Item whose type is -1. Loading turns -1 into null, and saving
    /// turns null back into a shared type -1 placeholder.
    /// </summary>
    public List<List<Item>> ItemsInSlots = new List<List<Item>>();

    /// <summary>
    /// Set by the first Awake. Any later copy destroys its own GameObject.
    /// </summary>
    public static AllItems instance;
    public bool ThereAreSaveFiles = false;

    /// <summary>
    /// Saved to prefix + "BT" by SaveBitcoins.
    /// </summary>
    public int Bitcoins = 0;
    /// <summary>
    /// Saved to prefix + "CSH". LoadMoney falls back to start_money when that file is absent.
    /// </summary>
    public float money = 0;

    /// <summary>
    /// Holds the prefab arrays that TransferToItemPrefs writes catalog values into.
    /// </summary>
    public ItemPrefabs ItemPrefs;

    /// <summary>
    /// Lookup table for SwapSprites, matched by sprite name.
    /// </summary>
    public Sprite[] sprites;

    /// <summary>
    /// Prefix for save file names and PlayerPrefs keys, so the data of different slots sits side by
    /// side in one folder. Awake reads it from PlayerPrefs and uses "PCS1_" when the key is
    /// missing.
    /// </summary>
    public string currentSaveName;

    private bool debuging = false;

    /// <summary>
    /// Holds the in-game date (year, month, day) that the availability checks compare against. It
    /// is saved whole to prefix + "oth".
    /// </summary>
    public OtherData otherData;

    /// <summary>
    /// Thirteen int lists, one per category, each stored in its own "nll" + category file. These
    /// file names carry no currentSaveName, so every slot reads and writes the same lists.
    /// </summary>
    public List<List<int>> UnlockedList = new List<List<int>>();
    /// <summary>
    /// Starts true and is only read in this class, so LoadAll reloads UnlockedList on every call.
    /// </summary>
    bool locked = true;

    public bool Lock {get{return locked;}}
    public bool debug {get{return debuging;}}

    /// <summary>
    /// Fixed starting values. start_money is used in three places: as the cash when no money file
    /// exists, on ResetProgress, and as the default when the PlayerPrefs "money" value is
    /// converted.
    /// </summary>
    public int start_year() { return 2009; }
    public int start_month() { return 1; }
    public int start_day() { return 1; }
    public int start_money() { return 400; }

    
    /// <summary>
    /// Needs UnlockedList to hold at least type + 1 lists, which PrepareForLoad provides (13).
    /// Otherwise UnlockedList[type] is out of range.
    /// </summary>
    public void SaveUnlockedList(int type)
    {
        SaveIntList("nll"+type,UnlockedList[type]);
    }
    
    /// <summary>
    /// Replaces each of the 13 lists with the contents of its file. A list with no file keeps what
    /// it holds, which after PrepareForLoad is an empty list.
    /// </summary>
    public void LoadUnlockedList()
    {
        for (int i = 0; i < 13; i++)
        {
            UnlockedList[i] = LoadIntList(UnlockedList[i], "nll"+i);
        }
    }

    /// <summary>
    /// Sets up the singleton and runs the startup sequence once. The catalog is loaded only while
    /// allItems is empty, so categories cannot be appended twice.
    /// </summary>
    void Awake()
    {
        // Turns off Unity's logger for the whole game, so the Debug.Log calls in this class print
        // nothing.
        Debug.unityLogger.logEnabled = false;
        if (instance == null)
        {
            instance = this;
            // Keeps this object when scenes change, which is why any later copy is destroyed
            // below.
            DontDestroyOnLoad(instance);

            // Picks the active save slot. All file and key names built below start with this
            // prefix.
            currentSaveName = PlayerPrefs.GetString("currentSaveName", "PCS1_");

            // Created before any load so PrepareForLoad can call ResetButNotSave on it.
            // LoadOtherData later replaces the object when a saved file exists.
            otherData = new OtherData();

            if (instance.allItems.Count == 0)
            {
                // Each line appends one array, so the order of these lines fixes the category
                // numbers used everywhere else, including in saved files. Putting a folder in the
                // middle would shift every later category.
                instance.allItems.Add(Resources.LoadAll("Items/GPUs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/RAMs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/MOBOs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/DATAs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/PSUs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/CPUs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/Cases", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/SKINS", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/BRIDGEs", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/COOLERS/CPUCoolers", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/COOLERS/GPUCoolers", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/COOLERS/CaseCoolers", typeof(Item)).Cast<Item>().ToArray());
                instance.allItems.Add(Resources.LoadAll("Items/THERMALs", typeof(Item)).Cast<Item>().ToArray());
                //Sort allItems ---------------------------------------------

                for (int i = 0; i < allItems.Count; i++)
                {
                    // Sorts each category by index in ascending order. For every j it compares
                    // against every l from the start and swaps when item j's index is smaller.
                    // Example with indices [3,1,2]: at j=1 it swaps with position 0, giving
                    // [1,3,2]; at j=2 it swaps with position 1, giving [1,2,3]. The number of
                    // comparisons grows with the square of the length. Lookups by
                    // allItems[type][index - 1] find the right item only when a category's indices
                    // run 1, 2, 3 without gaps.
                    for (int j = 0; j < allItems[i].Length; j++)
                    {
                        for (int l = 0; l < allItems[i].Length; l++)
                        {
                            if (allItems[i][j].index < allItems[i][l].index)
                            {
                                Item tempi = allItems[i][j];
                                allItems[i][j] = allItems[i][l];
                                allItems[i][l] = tempi;
                            }
                        }
                    }
                }

                // The order matters. PrepareForLoad shapes the lists. TransferOldSaves may load
                // unprefixed data, resave it and leave currentSaveName at "PCS1_". LoadAll then
                // reads whatever slot is active.
                PrepareForLoad();
                TransferOldSaves();
                LoadAll();

                GenerateLockedPartCount();
            }
        }
        else if (instance != this)
        {
            // Any other copy removes itself, so the first instance keeps the loaded state.
            Destroy(gameObject);
        }

        
    }

    /// <summary>
    /// Looks at the first six categories, skipping position 0 of each. It counts how many items
    /// have Locked set, in the counter named partsNotLocked, and how many items were checked. Both
    /// totals are local to the method.
    /// </summary>
    public void GenerateLockedPartCount()
    {
        int partsNotLocked=0;
        int totalPartCount=0;
        for (int i = 0; i < 6; i++)
        {
            for (int l = 1; l < allItems[i].Length; l++)
            {
                if (allItems[i][l].Locked) partsNotLocked++;
                totalPartCount++;
            }
        }
    }

    /// <summary>
    /// Empties every player list and pads it to the shape the loaders index into: 13 lists, one per
    /// category, plus 3 slot lists of 28 placeholder Items. Load appends and LoadAndAsign writes by
    /// position, so skipping this step would duplicate items or reach positions that do not exist.
    /// otherData is reset without writing a file.
    /// </summary>
    public void PrepareForLoad()
    {
        ItemsInInventory.Clear();
        AvailableItems.Clear();
        ItemsInStock.Clear();
        ItemsInSlots.Clear();
        ItemsInShippment.Clear();
        ItemsInBoxes.Clear();
        UnlockedList.Clear();

        // UnlockedList was just cleared, so this builds 13 fresh empty lists.
        UnlockedList = IncreaseIntListSize(UnlockedList, 13);
        AvailableItems = IncreaseItemListArraySize(AvailableItems, 13);
        ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 13);
        ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 13);
        // Slot positions are filled with placeholder Items because LoadAndAsign assigns by index,
        // and those indexes must already exist.
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            ItemsInSlots[i] = IncreaseItemArraySize(ItemsInSlots[i], 28);
        }

        otherData.ResetButNotSave();
    }

    /// <summary>
    /// pcID picks one of the three slot lists and slotID a position from 0 to 27. Any negative pcID
    /// reports an empty slot without touching the lists. A null entry and a type -1 placeholder
    /// both count as empty, because saving leaves placeholders in the live lists.
    /// </summary>
    public bool PartInSlotNotNull(int pcID, int slotID)
    {
        if (pcID > -1)
            return ItemsInSlots[pcID][slotID] != null && ItemsInSlots[pcID][slotID].type != -1;
        else return false;
    }

    /// <summary>
    /// Runs two one-time transfers, each guarded by a PlayerPrefs flag that has no slot prefix, so
    /// each runs at most once for all slots together. The first copies the PlayerPrefs float
    /// "money" (default start_money) into a cash file.
    /// </summary>
    void TransferOldSaves()
    {
        if (PlayerPrefs.GetInt("moneyConverted", 0) == 0)
        {
            money = PlayerPrefs.GetFloat("money", start_money());
            // The file gets the bare name "CSH" with no slot prefix. That is the same name the
            // empty-prefix LoadAll below reads, so this cash is carried into the second transfer.
            SaveFloat("CSH", money);
            PlayerPrefs.SetInt("moneyConverted", 1);
        }

        // Reads the unprefixed files into memory, then writes everything under the "PCS1_" prefix.
        // The prefix is forced to "PCS1_" here, whatever Awake read from PlayerPrefs, and it stays
        // that way afterwards.
        if (PlayerPrefs.GetInt("TransferedFrom1.3SaveSystem", 0) == 0)
        {
            currentSaveName = "";
            PrepareForLoad();
            LoadAll();
            currentSaveName = "PCS1_";

            // SaveAll runs only after currentSaveName has changed, so the data just loaded from
            // unprefixed files is written to PCS1_ files.
            SaveAll();

            otherData.Transfer();
            // Rolls fresh shop stock from the transferred date and saves it under PCS1_.
            GenerateItemStockParts();

            PlayerPrefs.SetInt("TransferedFrom1.3SaveSystem", 1);
            SaveOtherData();

            // SavePlayerPrefs copies keys from currentSaveName to its argument. The prefix is
            // emptied for a moment so the unprefixed keys become the source and "PCS1_" the
            // target, then it is restored.
            string tempSave = currentSaveName;
            currentSaveName = "";
            SavePlayerPrefs(tempSave);
            currentSaveName = tempSave;
        }
    }

    /// <summary>
    /// Sets maxTemp for GPUs from catalog position 125 onward and for CPUs from position 346
    /// onward. The value is temp plus a margin that rises with releasePrice, then clamped. GPU with
    /// temp 70 and price 450: 70 + 30 = 100, which lies inside [82, 120]. GPU with temp 50 and
    /// price 80: 50 + 18 = 68, which is raised to 82. The CPU tiers differ (200 or more gives +24,
    /// 70 or more gives +20), and the CPU floor is 80. The changes are made on the catalog objects
    /// in memory.
    /// </summary>
    void GeneratePartMaxTemp()
    {
        for (int i = 125; i < allItems[0].Length; i++)
        {
            if (allItems[0][i].releasePrice >= 600) allItems[0][i].maxTemp = allItems[0][i].temp+35;
            else if (allItems[0][i].releasePrice >= 500) allItems[0][i].maxTemp = allItems[0][i].temp+32;
            else if (allItems[0][i].releasePrice >= 400) allItems[0][i].maxTemp = allItems[0][i].temp+30;
            else if (allItems[0][i].releasePrice >= 300) allItems[0][i].maxTemp = allItems[0][i].temp+26;
            else if (allItems[0][i].releasePrice >= 250) allItems[0][i].maxTemp = allItems[0][i].temp + 24;
            else if (allItems[0][i].releasePrice >= 200) allItems[0][i].maxTemp = allItems[0][i].temp + 22;
            else if (allItems[0][i].releasePrice >= 100) allItems[0][i].maxTemp = allItems[0][i].temp+20;
            else allItems[0][i].maxTemp = allItems[0][i].temp+18;

            // The clamp comes after the tier choice, so both bounds apply to every tier.
            if (allItems[0][i].maxTemp > 120)
                allItems[0][i].maxTemp = 120;
            if (allItems[0][i].maxTemp < 82)
                allItems[0][i].maxTemp = 82;
        }

        for (int i = 346; i < allItems[5].Length; i++)
        {
            if (allItems[5][i].releasePrice >= 600) allItems[5][i].maxTemp = allItems[5][i].temp+35;
            else if (allItems[5][i].releasePrice >= 500) allItems[5][i].maxTemp = allItems[5][i].temp+32;
            else if (allItems[5][i].releasePrice >= 400) allItems[5][i].maxTemp = allItems[5][i].temp+30;
            else if (allItems[5][i].releasePrice >= 300) allItems[5][i].maxTemp = allItems[5][i].temp + 26;
            else if (allItems[5][i].releasePrice >= 200) allItems[5][i].maxTemp = allItems[5][i].temp + 24;
            else if (allItems[5][i].releasePrice >= 100) allItems[5][i].maxTemp = allItems[5][i].temp + 22;
            else if (allItems[5][i].releasePrice >= 70) allItems[5][i].maxTemp = allItems[5][i].temp+20;
            else allItems[5][i].maxTemp = allItems[5][i].temp+18;

            if (allItems[5][i].maxTemp > 120)
                allItems[5][i].maxTemp = 120;
            if (allItems[5][i].maxTemp < 80)
                allItems[5][i].maxTemp = 80;
        }
    }

    /// <summary>
    /// Sets integrity from 3 to 10 by releasePrice tier, over the same position ranges as
    /// GeneratePartMaxTemp. GPU with price 260 gives 6 (250 or more). CPU with price 260 also gives
    /// 6 (200 or more, since the CPU tiers have no 250 step). CPU with price 80 gives 4. Anything
    /// below the lowest tier gives 3.
    /// </summary>
    void GeneratePartIntegrity()
    {
        for (int i = 125; i < allItems[0].Length; i++)
        {
            if (allItems[0][i].releasePrice >= 600) allItems[0][i].integrity = 10;
            else if (allItems[0][i].releasePrice >= 500) allItems[0][i].integrity = 9;
            else if (allItems[0][i].releasePrice >= 400) allItems[0][i].integrity = 8;
            else if (allItems[0][i].releasePrice >= 300) allItems[0][i].integrity = 7;
            else if (allItems[0][i].releasePrice >= 250) allItems[0][i].integrity = 6;
            else if (allItems[0][i].releasePrice >= 200) allItems[0][i].integrity = 5;
            else if (allItems[0][i].releasePrice >= 100) allItems[0][i].integrity = 4;
            else allItems[0][i].integrity = 3;
        }

        for (int i = 346; i < allItems[5].Length; i++)
        {
            if (allItems[5][i].releasePrice >= 600) allItems[5][i].integrity = 10;
            else if (allItems[5][i].releasePrice >= 500) allItems[5][i].integrity = 9;
            else if (allItems[5][i].releasePrice >= 400) allItems[5][i].integrity = 8;
            else if (allItems[5][i].releasePrice >= 300) allItems[5][i].integrity = 7;
            else if (allItems[5][i].releasePrice >= 200) allItems[5][i].integrity = 6;
            else if (allItems[5][i].releasePrice >= 100) allItems[5][i].integrity = 5;
            else if (allItems[5][i].releasePrice >= 70) allItems[5][i].integrity = 4;
            else allItems[5][i].integrity = 3;
        }
    }

    void Start()
    {

    }

    /// <summary>
    /// Logs the smallest releaseDate among the CPUs whose Socket equals the argument. If nothing
    /// matches, the starting value is logged unchanged. Every entry of category 5 is cast to CPU.
    /// </summary>
    void GetCPUsReleaseYear(string socket)
    {
        int temp = 222222222;
        for (int i = 0; i < allItems[5].Length; i++)
        {
            CPU tempC = (CPU)allItems[5][i];
            if (tempC.Socket == socket && tempC.releaseDate < temp)
            {
                temp = tempC.releaseDate;
            }
        }
        Debug.Log("CPU: " + socket + ": " + temp);
    }

    /// <summary>
    /// Runs the same search over motherboards, matching on CPUSocket.
    /// </summary>
    void GetMOBOReleaseYear(string socket)
    {
        int temp = 222222222;
        for (int i = 0; i < allItems[2].Length; i++)
        {
            MOBO tempC = (MOBO)allItems[2][i];
            if (tempC.CPUSocket == socket && tempC.releaseDate < temp)
            {
                temp = tempC.releaseDate;
            }
        }
        Debug.Log("MB "+socket + ": " + temp);
    }
    
    /// <summary>
    /// Refreshes AvailableItems for the current date, then rerolls the shop stock for each
    /// category. For categories 0–6 the range grows with the year: maxStock = year - 2003 and
    /// minStock = maxStock / 2 - 1. In 2009 that is 6 and 2, and Random.Range with ints excludes
    /// its upper bound, so 2 to 5 picks are made. Categories 8–12 use fixed ranges, and category 7
    /// and empty categories get nothing. The result is saved at once.
    /// </summary>
    public void GenerateItemStockParts()
    {
        Debug.Log("GenerateItemStockParts");
        GenerateAvailableParts();
        ItemsInStock.Clear();
        // Sized by allItems.Count, and it replaces the padded lists left by PrepareForLoad.
        for (int i = 0; i < allItems.Count; i++)
        {
            ItemsInStock.Add(new List<Item>());
        }
        for (int i = 0; i < AvailableItems.Count; i++)
        {
            // Skipping empty categories also keeps Random.Range(0, 0) from being used as an index
            // below.
            if (AvailableItems[i].Count == 0 || i == 7) continue;

            int maxStock = otherData.year -2003;
            int minStock = 1;

            // Integer arithmetic. For year 2004, maxStock is 1 and minStock is -1, so the roll is
            // -1 or 0 and the loop adds nothing.
            minStock = maxStock / 2 - 1;
            
            switch (i)
            {
                case 8: minStock = 1; maxStock = 3; break;
                case 9: minStock = 2; maxStock = 7; break;
                case 10: minStock = 1; maxStock = 5; break;
                case 11: minStock = 1; maxStock = 5; break;
                case 12: minStock = 1; maxStock = 2; break;
                default: break;
            }

            // The upper bound is exclusive, so case 8 yields 1 or 2 items, never 3.
            int rng = UnityEngine.Random.Range(minStock, maxStock);
            for (int j = 0; j < rng; j++)
            {
                // Each pick is independent, so the same item can be stocked more than once.
                int rnd = UnityEngine.Random.Range(0, AvailableItems[i].Count);
                instance.ItemsInStock[i].Add(AvailableItems[i][rnd]);
            }
        }
        SaveItemStock();
    }

    /// <summary>
    /// Fills the shop with a fixed selection for the tutorial, chosen by catalog position, and
    /// saves it. The positions are literal (GPUs 0, 6, 47 and 73, for example), so each category
    /// must hold at least that many entries. Categories 2, 5 and 7 stay empty. AvailableItems is
    /// not refreshed here.
    /// </summary>
    public void GenerateItemStockPartsForTutorial()
    {
        ItemsInStock.Clear();
        for (int i = 0; i < allItems.Count; i++)
        {
            ItemsInStock.Add(new List<Item>());
        }
        for (int i = 0; i < AvailableItems.Count; i++)
        {
            if (i == 7) continue;
            int stockCount = 0;
            switch (i)
            {
                case 0: { stockCount = 4;
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                        instance.ItemsInStock[i].Add(allItems[i][6]);
                        instance.ItemsInStock[i].Add(allItems[i][47]);
                        instance.ItemsInStock[i].Add(allItems[i][73]);
                    } break;
                case 1:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                    }
                    break;
                case 2: break;
                case 3:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][1]);
                        instance.ItemsInStock[i].Add(allItems[i][3]);
                    } break;
                case 4:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][5]);
                        instance.ItemsInStock[i].Add(allItems[i][4]);
                        instance.ItemsInStock[i].Add(allItems[i][3]);
                    } break;
                case 5: break;
                case 6:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                        instance.ItemsInStock[i].Add(allItems[i][9]);
                        instance.ItemsInStock[i].Add(allItems[i][2]);
                    } break;
                case 8:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                    }
                    break;
                case 9:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                        instance.ItemsInStock[i].Add(allItems[i][1]);
                        instance.ItemsInStock[i].Add(allItems[i][2]);
                    }
                    break;
                case 10:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                    }
                    break;
                case 11:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                    }
                    break;
                case 12:
                    {
                        instance.ItemsInStock[i].Add(allItems[i][0]);
                        instance.ItemsInStock[i].Add(allItems[i][1]);
                    }
                    break;
                default: break;
            }
        }
        SaveItemStock();
    }

    /// <summary>
    /// Rebuilds AvailableItems with one list per category. It keeps, in catalog order, the items
    /// released on or before otherData's date.
    /// </summary>
    public void GenerateAvailableParts()
    {
        AvailableItems.Clear();

        for (int i = 0; i < allItems.Count; i++)
        {
            AvailableItems.Add(new List<Item>());
        }
        
        for (int i = 0; i < allItems.Count; i++)
        {
            if (allItems[i].Length == 0 || i == 7) continue;

            for (int j = 0; j < allItems[i].Length; j++)
            {
                Item item = allItems[i][j];
                // releaseDate packs the date as yyyymmdd. For example, 20090115 gives year 2009,
                // month 1 and day 15.
                int year = item.releaseDate/10000;
                int month = item.releaseDate /100 % 100;
                int day = item.releaseDate %100;
                // Compares the year, then the month, then the day. An item dated 20090115 is
                // available from in-game 2009-01-15 on, but not on 2009-01-14.
                if (year < otherData.year)
                {
                    AddToAvailableParts(i, j, item);
                }
                else if (year == otherData.year)
                {
                    if (month < otherData.month)
                    {
                        AddToAvailableParts(i, j, item);
                    }
                    else if (month == otherData.month && day <= otherData.day)
                    {
                        AddToAvailableParts(i, j, item);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Works like GenerateAvailableParts but checks only two GPU entries, positions 17 and 0, in
    /// that order. Every other category stays empty.
    /// </summary>
    public void GenerateSimplifiedAvailableParts()
    {
        AvailableItems.Clear();

        for (int i = 0; i < allItems.Count; i++)
        {
            AvailableItems.Add(new List<Item>());
        }
        
        for (int i = 0; i < allItems.Count; i++)
        {
            if (allItems[i].Length == 0 || i == 7) continue;

            Item ItemInfo = new Item();

            if (i != 0)
            continue;

            // Picked by position. AddItemInfo files the item under its own type field, not under
            // the loop index.
            ItemInfo = allItems[i][17];
            AddItemInfo(ItemInfo);

            ItemInfo = allItems[i][0];
            AddItemInfo(ItemInfo);
        }
    }

    /// <summary>
    /// Applies the same date test as GenerateAvailableParts to a single item. The list is chosen by
    /// ItemInfo.type, so that type must be a valid index into AvailableItems.
    /// </summary>
    void AddItemInfo(Item ItemInfo)
    {
        int year = ItemInfo.releaseDate/10000;
        int month = ItemInfo.releaseDate /100 % 100;
        int day = ItemInfo.releaseDate %100;

        if (year < otherData.year)
        {
            AddToAvailableParts(ItemInfo.type, ItemInfo.index, ItemInfo);
        }
        else if (year == otherData.year)
        {
            if (month < otherData.month)
            {
                AddToAvailableParts(ItemInfo.type, ItemInfo.index, ItemInfo);
            }
            else if (month == otherData.month && day <= otherData.day)
            {
                AddToAvailableParts(ItemInfo.type, ItemInfo.index, ItemInfo);
            }
        }
    }

    /// <summary>
    /// Appends the item to the list of category j.
    /// </summary>
    void AddToAvailableParts(int j, int i, Item item)
    {
        AvailableItems[j].Add(item);
    }

    /// <summary>
    /// For each GPU, replaces its sprite with the entry in sprites that has the same name. When
    /// several entries share a name, the last one wins, and GPUs with no match keep their sprite.
    /// Every GPU needs a sprite, since its name is read.
    /// </summary>
    public void SwapSprites()
    {
        for (int i = 0; i < allItems[0].Length; i++)
        {
            for (int j = 0; j < sprites.Length; j++)
            {
                if (allItems[0][i].sprite.name == sprites[j].name)
                {
                    allItems[0][i].sprite = sprites[j];
                }
            }
        }
    }

    /// <summary>
    /// Appends a text listing to Assets/Resources/ItemList.txt, a path resolved against the
    /// process's working directory; the true argument keeps any earlier content. Each category gets
    /// a blank line, a header, and lines numbered from 1 such as "1. name( 20090115)". The outer
    /// loop visits categories 0 to 5.
    /// </summary>
    public void GenerateItemList()
    {
        string path = "Assets/Resources/ItemList.txt"; 
        StreamWriter writer = new StreamWriter(path, true);
 
        for (int i = 0; i < 6; i++)
        {
            switch (i)
            {
                case 0: writer.WriteLine(" ");
                        writer.WriteLine("----GPU----"); break;
                case 1: writer.WriteLine(" ");
                        writer.WriteLine("----RAM----"); break;
                case 2: writer.WriteLine(" ");
                        writer.WriteLine("----MOBO----"); break;
                case 3: writer.WriteLine(" ");
                        writer.WriteLine("----DATA----"); break;
                case 4: writer.WriteLine(" ");
                        writer.WriteLine("----PSU----"); break;
                case 5: writer.WriteLine(" ");
                        writer.WriteLine("----CPU----"); break;
                case 6: writer.WriteLine(" ");
                        writer.WriteLine("----CASE----"); break;
            }

            // j runs from 1 to Length, so the printed number is the array position plus one.
            for (int j = 1; j < allItems[i].Length + 1; j++)
            {
                Item temp = allItems[i][j-1];
                writer.WriteLine(j + ". " + allItems[i][j - 1].name + "( " + allItems[i][j - 1].releaseDate + ")");
            }
        }
        writer.Close();
    }

    /// <summary>
    /// Copies catalog data onto the UI prefabs. The prefab arrays are offset by one: prefab j
    /// receives allItems[category][j - 1], so prefab 0 is never written and each prefab array needs
    /// Length + 1 entries. First the discount is copied for categories 0–5. Then each category gets
    /// its fields, price, sprite, release date split from yyyymmdd, power and shipping time, with
    /// the name written to the Text on child 0.
    /// </summary>
    public void TransferToItemPrefs()
    {
        for (int i = 0; i < 6; i++)
        {
            for (int j = 1; j < allItems[i].Length + 1; j++)
            {
                Item temp = allItems[i][j-1];
                Price priceTemp = null;
                if (i == 0)
                    priceTemp = ItemPrefs.GPUPrefabs[j].GetComponent<Price>();
                else if (i == 1)
                    priceTemp = ItemPrefs.RAMPrefabs[j].GetComponent<Price>();
                else if (i == 2)
                    priceTemp = ItemPrefs.MOBOPrefabs[j].GetComponent<Price>();
                else if (i == 3)
                    priceTemp = ItemPrefs.DATAPrefabs[j].GetComponent<Price>();
                else if (i == 4)
                    priceTemp = ItemPrefs.PSUPrefabs[j].GetComponent<Price>();
                else if (i == 5)
                    priceTemp = ItemPrefs.CPUPrefabs[j].GetComponent<Price>();


                priceTemp.discountAmmount = temp.discountAmmount;
            }
        }
        for (int i = 1; i < allItems[2].Length + 1; i++)
        {
            Item temp = allItems[2][i-1];
            ReleaseDate date = ItemPrefs.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            date.year = temp.releaseDate /10000;
            date.month = temp.releaseDate /100 % 100;
            date.day =  temp.releaseDate%100;
        }
        for (int i = 1; i < allItems[0].Length + 1; i++)
        {
            GPU temp = (GPU)allItems[0][i-1];
            GraphicsCardInfo GCInfo = ItemPrefs.GPUPrefabs[i].GetComponent<GraphicsCardInfo>();
            Price priceTemp = ItemPrefs.GPUPrefabs[i].GetComponent<Price>();;
            ReleaseDate date = ItemPrefs.GPUPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo power = ItemPrefs.GPUPrefabs[i].GetComponent<PowerInfo>();
            Shipping shipping = ItemPrefs.GPUPrefabs[i].GetComponent<Shipping>();


            GCInfo.VRAM = temp.VRAM;
            GCInfo.ClockSpeed = temp.ClockSpeed;
            GCInfo.ShaderCores = temp.ShaderCores;
            GCInfo.Bandwidth = temp.Bandwidth;
            GCInfo.MemoryType = temp.MemoryType;
            GCInfo.OtherViewSprite = temp.OtherViewSprite;
            GCInfo.Architecture = temp.Architecture;
            GCInfo.Index = temp.index;

            priceTemp.price = temp.releasePrice;
            GCInfo.GetComponent<Image>().sprite = temp.sprite;
            date.year = temp.releaseDate/10000;
            date.month = temp.releaseDate /100 % 100;
            date.day = temp.releaseDate %100;
            power.Power = temp.power;
            shipping.howLong = temp.shipmentTime;

            GCInfo.transform.GetChild(0).GetComponent<Text>().text = temp.name;
        }
        for (int i = 1; i < allItems[1].Length + 1; i++)
        {
            RAM temp = (RAM)allItems[1][i-1];
            RAMInfo RInfo = ItemPrefs.RAMPrefabs[i].GetComponent<RAMInfo>();
            Price priceTemp = ItemPrefs.RAMPrefabs[i].GetComponent<Price>();;
            ReleaseDate date = ItemPrefs.RAMPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo power = ItemPrefs.RAMPrefabs[i].GetComponent<PowerInfo>();
            Shipping shipping = ItemPrefs.RAMPrefabs[i].GetComponent<Shipping>();


            RInfo.Type = temp.Type;
            RInfo.Capacity = temp.Capacity;
            RInfo.Frequency = temp.Frequency;
            RInfo.OtherViewSprite = temp.OtherViewSprite;
            RInfo.Index = temp.index;

            priceTemp.price = temp.releasePrice;
            RInfo.GetComponent<Image>().sprite = temp.sprite;
            date.year = temp.releaseDate/10000;
            date.month = temp.releaseDate /100 % 100;
            date.day = temp.releaseDate %100;
            power.Power = temp.power;
            shipping.howLong = temp.shipmentTime;

            RInfo.transform.GetChild(0).GetComponent<Text>().text = temp.name;
        }
        for (int i = 1; i < allItems[2].Length + 1; i++)
        {
            MOBO temp = (MOBO)allItems[2][i-1];
            MotherboardInfo MBInfo = ItemPrefs.MOBOPrefabs[i].GetComponent<MotherboardInfo>();
            Price priceTemp = ItemPrefs.MOBOPrefabs[i].GetComponent<Price>();;
            ReleaseDate date = ItemPrefs.MOBOPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo power = ItemPrefs.MOBOPrefabs[i].GetComponent<PowerInfo>();
            Shipping shipping = ItemPrefs.MOBOPrefabs[i].GetComponent<Shipping>();


            MBInfo.CPUOverclocking = temp.CPUOverclocking;
            MBInfo.DualChannelRAM = temp.DualChannelRAM;
            MBInfo.CPUSocket = temp.CPUSocket;
            MBInfo.DIMMType = temp.DIMMType;
            MBInfo.PCIType = temp.PCIType;
            MBInfo.SATA = temp.SATA;
            MBInfo.DIMMs = temp.DIMMs;
            MBInfo.PCIx = temp.PCIx;
            MBInfo.Index = temp.index;

            priceTemp.price = temp.releasePrice;
            MBInfo.GetComponent<Image>().sprite = temp.sprite;
            date.year = temp.releaseDate/10000;
            date.month = temp.releaseDate /100 % 100;
            date.day = temp.releaseDate %100;
            power.Power = temp.power;
            shipping.howLong = temp.shipmentTime;

            MBInfo.transform.GetChild(0).GetComponent<Text>().text = temp.name;
        }
        for (int i = 1; i < allItems[3].Length + 1; i++)
        {
            DATA temp = (DATA)allItems[3][i-1];
            DATAInfo DInfo = ItemPrefs.DATAPrefabs[i].GetComponent<DATAInfo>();
            Price priceTemp = ItemPrefs.DATAPrefabs[i].GetComponent<Price>();;
            ReleaseDate date = ItemPrefs.DATAPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo power = ItemPrefs.DATAPrefabs[i].GetComponent<PowerInfo>();
            Shipping shipping = ItemPrefs.DATAPrefabs[i].GetComponent<Shipping>();


            DInfo.StorageInGB = temp.StorageInGB;
            DInfo.Type = temp.Type;
            DInfo.Storage = temp.Storage;
            DInfo.Speed = temp.Speed;
            DInfo.Index = temp.index;
            DInfo.OtherViewSprite = temp.OtherViewSprite;

            priceTemp.price = temp.releasePrice;
            DInfo.GetComponent<Image>().sprite = temp.sprite;
            date.year = temp.releaseDate/10000;
            date.month = temp.releaseDate /100 % 100;
            date.day = temp.releaseDate %100;
            power.Power = temp.power;
            shipping.howLong = temp.shipmentTime;

            DInfo.transform.GetChild(0).GetComponent<Text>().text = temp.name;
        }
        for (int i = 1; i < allItems[4].Length + 1; i++)
        {
            PSU temp = (PSU)allItems[4][i-1];
            PSUInfo PSUInfoV = ItemPrefs.PSUPrefabs[i].GetComponent<PSUInfo>();
            Price priceTemp = ItemPrefs.PSUPrefabs[i].GetComponent<Price>();;
            ReleaseDate date = ItemPrefs.PSUPrefabs[i].GetComponent<ReleaseDate>();
            PSUInfo power = ItemPrefs.PSUPrefabs[i].GetComponent<PSUInfo>();
            Shipping shipping = ItemPrefs.PSUPrefabs[i].GetComponent<Shipping>();


            // For PSUs the catalog power goes into PSUInfo.MaximumPower. The variables power and
            // PSUInfoV both hold the same PSUInfo component.
            power.MaximumPower = temp.power;
            PSUInfoV.Index = temp.index;


            priceTemp.price = temp.releasePrice;
            PSUInfoV.GetComponent<Image>().sprite = temp.sprite;
            date.year = temp.releaseDate/10000;
            date.month = temp.releaseDate /100 % 100;
            date.day = temp.releaseDate %100;
            shipping.howLong = temp.shipmentTime;

            PSUInfoV.transform.GetChild(0).GetComponent<Text>().text = temp.name;
        }
        for (int i = 1; i < allItems[5].Length + 1; i++)
        {
            CPU temp = (CPU)allItems[5][i-1];
            ProcessorInfo CInfo = ItemPrefs.CPUPrefabs[i].GetComponent<ProcessorInfo>();
            Price priceTemp = ItemPrefs.CPUPrefabs[i].GetComponent<Price>();;
            ReleaseDate date = ItemPrefs.CPUPrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo power = ItemPrefs.CPUPrefabs[i].GetComponent<PowerInfo>();
            Shipping shipping = ItemPrefs.CPUPrefabs[i].GetComponent<Shipping>();


            CInfo.Hyperthreading = temp.Hyperthreading;
            CInfo.TurboBoost = temp.TurboBoost;

            CInfo.K = temp.K;
            CInfo.T = temp.T;
            CInfo.Cores = temp.Cores;
            CInfo.PowerConsumption = temp.power;
            CInfo.ClockSpeed = temp.ClockSpeed;
            CInfo.Socket = temp.Socket;
            CInfo.Index = temp.index;

            priceTemp.price = temp.releasePrice;
            CInfo.GetComponent<Image>().sprite = temp.sprite;
            date.year = temp.releaseDate/10000;
            date.month = temp.releaseDate /100 % 100;
            date.day = temp.releaseDate %100;
            power.Power = temp.power;
            shipping.howLong = temp.shipmentTime;

            CInfo.transform.GetChild(0).GetComponent<Text>().text = temp.name;
        }
        // Cases use the Index component and set three images: the main one on the prefab itself,
        // the front on child 1 and the panel on child 2. The name goes to child 0.
        for (int i = 1; i < allItems[6].Length + 1; i++)
        {
            PCCASE temp = (PCCASE)allItems[6][i-1];
            Index CInfo = ItemPrefs.CasePrefabs[i].GetComponent<Index>();
            Price priceTemp = ItemPrefs.CasePrefabs[i].GetComponent<Price>();;
            ReleaseDate date = ItemPrefs.CasePrefabs[i].GetComponent<ReleaseDate>();
            PowerInfo power = ItemPrefs.CasePrefabs[i].GetComponent<PowerInfo>();
            Shipping shipping = ItemPrefs.CasePrefabs[i].GetComponent<Shipping>();

            CInfo.index = temp.index;

            priceTemp.price = temp.releasePrice;
            CInfo.GetComponent<Image>().sprite = temp.sprite;
            CInfo.transform.GetChild(1).GetComponent<Image>().sprite = temp.spriteFront;
            CInfo.transform.GetChild(2).GetComponent<Image>().sprite = temp.spritePanel;
            date.year = temp.releaseDate/10000;
            date.month = temp.releaseDate /100 % 100;
            date.day = temp.releaseDate %100;
            shipping.howLong = temp.shipmentTime;

            CInfo.transform.GetChild(0).GetComponent<Text>().text = temp.name;
        }
    }
    
    /// <summary>
    /// Starts the active slot over. It empties the lists, sets Bitcoins to 0 and money to
    /// start_money, pads the list shapes, and overwrites each save file with the emptied data. It
    /// then resets otherData and deletes this slot's PlayerPrefs keys. AvailableItems and
    /// UnlockedList are not cleared here. The final TransferOldSaves does nothing once both of its
    /// global flags are set.
    /// </summary>
    public void ResetProgress()
    {
        ItemsInStock.Clear();
        ItemsInShippment.Clear();
        ItemsInBoxes.Clear();
        ItemsInInventory.Clear();
        ItemsInSlots.Clear();
        Bitcoins = 0;
        money = start_money();
        AvailableItems = IncreaseItemListArraySize(AvailableItems, 13);
        ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 13);
        ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 13);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            ItemsInSlots[i] = IncreaseItemArraySize(ItemsInSlots[i], 28);
        }

        SaveBitcoins();
        SaveMoney();
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();
        SaveShippment();
        SaveItemStock();

        otherData.Reset();
        ResetPlayerPrefs();
        TransferOldSaves();
    }

    /// <summary>
    /// Deletes or empties this slot's PlayerPrefs entries. Plain keys are deleted so their getters
    /// fall back to their defaults. Array keys are overwritten with empty arrays or with 11-element
    /// arrays of default values, the length SavePlayerPrefs reads them with. DATE is set to the
    /// text "Empty Save File", the same key the save methods stamp with a timestamp.
    /// </summary>
    public void ResetPlayerPrefs()
    {
        PlayerPrefs.DeleteKey(currentSaveName + "gameMode");
        PlayerPrefs.DeleteKey(currentSaveName + "setupCompleted");
        PlayerPrefs.DeleteKey(currentSaveName + "kiekVisko");
        PlayerPrefs.DeleteKey(currentSaveName + "indeksas");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark1");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark2");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark3");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark4");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark5");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark6");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark7");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark8");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark9");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark10");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilBenchmark11");
        PlayerPrefs.DeleteKey(currentSaveName + "questCooldown");
        PlayerPrefs.DeleteKey(currentSaveName + "unredEmail");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilSpecialBench1");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilSpecialBench3");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilSpecialBench4");
        PlayerPrefs.DeleteKey(currentSaveName + "NextDay");
        PlayerPrefs.DeleteKey(currentSaveName + "didBenchmarkDate");
        PlayerPrefs.DeleteKey(currentSaveName + "ungeneratedLetters");
        PlayerPrefs.DeleteKey(currentSaveName + "dayEvent");
        PlayerPrefsX.SetIntArray(currentSaveName + "ungeneratedIDs", new int[] { });
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilSpecialBench1temp");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilSpecialBench2temp");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilSpecialBench3temp");
        PlayerPrefs.DeleteKey(currentSaveName + "daysUntilSpecialBench4temp");
        PlayerPrefs.DeleteKey(currentSaveName + "tutStage");
        PlayerPrefsX.SetIntArray(currentSaveName + "monthEvents", new int[] { });
        PlayerPrefsX.SetIntArray(currentSaveName + "MonthEvents", new int[] { });
        // Highscore keys use the numbers 1–11 and 101–104. Both ranges are cleared here, matching
        // SavePlayerPrefs.
        for (int i = 1; i <= 11; i++)
        {
            PlayerPrefs.DeleteKey(currentSaveName + "BenchHighscore" + i);
        }
        for (int i = 101; i <= 104; i++)
        {
            PlayerPrefs.DeleteKey(currentSaveName + "BenchHighscore" + i);
        }
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.DeleteKey(currentSaveName + "BitcoinMine" + i);
        }
        PlayerPrefs.DeleteKey(currentSaveName + "didBenchmarkDate");
        PlayerPrefsX.SetStringArray(currentSaveName + "parts1", new string[] { });

        PlayerPrefs.DeleteKey(currentSaveName + "laiskai");
        PlayerPrefsX.SetIntArray(currentSaveName + "WelcomeID", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "NamesID", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "ReputationID", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "ReasonID", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "ProgramsID", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "EndLetterID", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "MinBench", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "Rewards", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "mailIDs", new int[11]);
        PlayerPrefsX.SetBoolArray(currentSaveName + "unredMail", new bool[11]);
        PlayerPrefsX.SetBoolArray(currentSaveName + "completed", new bool[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "untilMonth", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "untilDay", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "untilYear", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "moreRequests1", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "moreRequests2", new int[11]);
        PlayerPrefsX.SetIntArray(currentSaveName + "moreRequests3", new int[11]);

        PlayerPrefs.SetString(currentSaveName + "DATE", "Empty Save File");
    }

    /// <summary>
    /// Copies each per-slot PlayerPrefs entry listed here from the currentSaveName prefix to the
    /// SaveName prefix. When the source key is missing, the getter's default is used; for example,
    /// daysUntilBenchmark1 falls back to 2 and daysUntilSpecialBench4 to 365. Called with SaveName
    /// equal to currentSaveName, it rewrites the values in place and fills in any missing keys with
    /// defaults. It ends by stamping SaveName's DATE with the current time.
    /// </summary>
    public void SavePlayerPrefs(string SaveName)
    {
        PlayerPrefs.SetInt(SaveName + "setupCompleted", PlayerPrefs.GetInt(currentSaveName + "setupCompleted", 0));
        PlayerPrefs.SetInt(SaveName + "gameMode", PlayerPrefs.GetInt(currentSaveName + "gameMode", 0));
        PlayerPrefs.SetInt(SaveName + "indeksas", PlayerPrefs.GetInt(currentSaveName + "indeksas", 0));
        PlayerPrefs.SetInt(SaveName + "kiekVisko", PlayerPrefs.GetInt(currentSaveName + "kiekVisko", 0));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark1", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark1", 2));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark2", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark2", 6));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark3", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark3", 10));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark4", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark4", 5));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark5", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark5", 13));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark6", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark6", 3));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark7", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark7", 7));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark8", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark8", 11));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark9", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark9", 4));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark10", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark10", 9));
        PlayerPrefs.SetInt(SaveName + "daysUntilBenchmark11", PlayerPrefs.GetInt(currentSaveName + "daysUntilBenchmark11", 12));
        PlayerPrefs.SetInt(SaveName + "questCooldown", PlayerPrefs.GetInt(currentSaveName + "questCooldown", 2));
        PlayerPrefsX.SetBool(SaveName + "unredEmail", PlayerPrefsX.GetBool(currentSaveName + "unredEmail"));
        PlayerPrefs.SetInt(SaveName + "daysUntilSpecialBench1", PlayerPrefs.GetInt(currentSaveName + "daysUntilSpecialBench1", 14));
        PlayerPrefs.SetInt(SaveName + "daysUntilSpecialBench3", PlayerPrefs.GetInt(currentSaveName + "daysUntilSpecialBench3", 120));
        PlayerPrefs.SetInt(SaveName + "daysUntilSpecialBench4", PlayerPrefs.GetInt(currentSaveName + "daysUntilSpecialBench4", 365));
        PlayerPrefs.SetInt(SaveName + "NextDay", PlayerPrefs.GetInt(currentSaveName + "NextDay"));
        // didBenchmarkDate is also written further down. When the source key is missing, the later
        // write, with its default of 20080101, is the value that remains.
        PlayerPrefs.SetInt(SaveName + "didBenchmarkDate", PlayerPrefs.GetInt(currentSaveName + "didBenchmarkDate"));
        PlayerPrefs.SetInt(SaveName + "ungeneratedLetters", PlayerPrefs.GetInt(currentSaveName + "ungeneratedLetters"));
        PlayerPrefs.SetInt(SaveName + "dayEvent", PlayerPrefs.GetInt(currentSaveName + "dayEvent"));
        PlayerPrefs.SetInt(SaveName + "tutStage", PlayerPrefs.GetInt(currentSaveName + "tutStage"));
        PlayerPrefsX.SetIntArray(SaveName + "ungeneratedIDs", PlayerPrefsX.GetIntArray(currentSaveName + "ungeneratedIDs"));
        PlayerPrefsX.SetIntArray(SaveName + "monthEvents", PlayerPrefsX.GetIntArray(currentSaveName + "monthEvents"));
        PlayerPrefsX.SetIntArray(SaveName + "MonthEvents", PlayerPrefsX.GetIntArray(currentSaveName + "MonthEvents"));
        PlayerPrefs.SetInt(SaveName + "bought", PlayerPrefs.GetInt(currentSaveName + "bought"));
        for (int i = 1; i <= 11; i++)
        {
            PlayerPrefs.SetFloat(SaveName + "BenchHighscore" + i, PlayerPrefs.GetFloat(currentSaveName + "BenchHighscore" + i, 0));
        }
        for (int i = 101; i <= 104; i++)
        {
            PlayerPrefs.SetFloat(SaveName + "BenchHighscore" + i, PlayerPrefs.GetFloat(currentSaveName + "BenchHighscore" + i, 0));
        }
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.SetFloat(SaveName + "BitcoinMine" + i, PlayerPrefs.GetFloat(currentSaveName + "BitcoinMine" + i));
        }
        PlayerPrefs.SetInt(SaveName + "didBenchmarkDate", PlayerPrefs.GetInt(currentSaveName + "didBenchmarkDate", 20080101));
        PlayerPrefsX.SetStringArray(SaveName + "parts1", PlayerPrefsX.GetStringArray(currentSaveName + "parts1"));

        PlayerPrefs.SetInt(SaveName + "laiskai", PlayerPrefs.GetInt(currentSaveName + "laiskai"));
        PlayerPrefsX.SetIntArray(SaveName + "WelcomeID", PlayerPrefsX.GetIntArray(currentSaveName + "WelcomeID", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "NamesID", PlayerPrefsX.GetIntArray(currentSaveName + "NamesID", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "ReputationID", PlayerPrefsX.GetIntArray(currentSaveName + "ReputationID", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "ReasonID", PlayerPrefsX.GetIntArray(currentSaveName + "ReasonID", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "ProgramsID", PlayerPrefsX.GetIntArray(currentSaveName + "ProgramsID", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "EndLetterID", PlayerPrefsX.GetIntArray(currentSaveName + "EndLetterID", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "MinBench", PlayerPrefsX.GetIntArray(currentSaveName + "MinBench", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "Rewards", PlayerPrefsX.GetIntArray(currentSaveName + "Rewards", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "mailIDs", PlayerPrefsX.GetIntArray(currentSaveName + "mailIDs", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "Rewards", PlayerPrefsX.GetIntArray(currentSaveName + "Rewards", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "untilMonth", PlayerPrefsX.GetIntArray(currentSaveName + "untilMonth", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "untilDay", PlayerPrefsX.GetIntArray(currentSaveName + "untilDay", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "untilYear", PlayerPrefsX.GetIntArray(currentSaveName + "untilYear", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "moreRequests1", PlayerPrefsX.GetIntArray(currentSaveName + "moreRequests1", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "moreRequests2", PlayerPrefsX.GetIntArray(currentSaveName + "moreRequests2", 0, 11));
        PlayerPrefsX.SetIntArray(SaveName + "moreRequests3", PlayerPrefsX.GetIntArray(currentSaveName + "moreRequests3", 0, 11));
        PlayerPrefsX.SetBoolArray(SaveName + "unredMail", PlayerPrefsX.GetBoolArray(currentSaveName + "unredMail", true, 11));
        PlayerPrefsX.SetBoolArray(SaveName + "completed", PlayerPrefsX.GetBoolArray(currentSaveName + "completed", false, 11));


        // Uses local time in the format "yyyy/MM/dd HH:mm:ss", the same format every save method
        // stamps.
        PlayerPrefs.SetString(SaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    /// <summary>
    /// Pads the list in place with new empty lists up to size and returns the same object. Longer
    /// lists are left as they are and never trimmed. For example, a list with 10 entries and a size
    /// of 13 gets 3 new lists.
    /// </summary>
    public List<List<Item>> IncreaseItemListArraySize(List<List<Item>> list, int size)
    {
        while (list.Count < size)
        {
            list.Add(new List<Item>());
        }
        return list;
    }

    /// <summary>
    /// Pads a slot list with new Items so that LoadAndAsign can write by index into every position.
    /// </summary>
    public List<Item> IncreaseItemArraySize(List<Item> list, int size)
    {
        while (list.Count < size)
        {
            list.Add(new Item());
        }
        return list;
    }

    /// <summary>
    /// Pads UnlockedList in the same way, with empty int lists.
    /// </summary>
    public List<List<int>> IncreaseIntListSize(List<List<int>> list, int size)
    {
        while (list.Count < size)
        {
            list.Add(new List<int>());
        }
        return list;
    }
    /// <summary>
    /// Restores the active slot from the backup set, then saves it as the slot's own data. Item
    /// backups are read from "(BCKP)" names without currentSaveName, while the Bitcoins and money
    /// backups include it. So the item backups are shared by all slots, and the cash backups belong
    /// to each slot. BckpLoadInfo restores and saves the date. AvailableItems is only padded, not
    /// rebuilt.
    /// </summary>
    public void LoadBackup()
    {
        ItemsInStock.Clear();
        ItemsInShippment.Clear();
        ItemsInBoxes.Clear();
        ItemsInInventory.Clear();
        ItemsInSlots.Clear();
        AvailableItems = IncreaseItemListArraySize(AvailableItems, 13);
        ItemsInStock = IncreaseItemListArraySize(ItemsInStock, 13);
        ItemsInInventory = IncreaseItemListArraySize(ItemsInInventory, 13);
        ItemsInSlots = IncreaseItemListArraySize(ItemsInSlots, 3);
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            ItemsInSlots[i] = IncreaseItemArraySize(ItemsInSlots[i], 28);
        }
        // Load appends, which is why the lists were cleared above first.
        BckpLoadItemsInBoxes();
        BckpLoadItemsInInventory();
        BckpLoadItemsInSlots();
        BckpLoadShippment();
        BckpLoadShopStock();
        BckpLoadInfo();
        // LoadInt and LoadFloat return the value passed in when the backup file is absent, so
        // Bitcoins and money then stay unchanged.
        Bitcoins = LoadInt(Bitcoins, currentSaveName + "(BCKP)" + "BT");
        money = LoadFloat(money, currentSaveName + "(BCKP)" + "CSH");

        SaveBitcoins();
        SaveMoney();
        SaveItemInventory();
        SaveItemsInBoxes();
        SaveItemSlots();
        SaveShippment();
        SaveItemStock();
    }

    /// <summary>
    /// Writes the backup set. Item lists go to "(BCKP)" files, the date and cash go to PlayerPrefs
    /// through BckpSaveInfo, and Bitcoins and money go to slot-prefixed "(BCKP)" files. Unlike the
    /// regular saves, it does not stamp DATE.
    /// </summary>
    public void SaveBackup()
    {
        BckpSaveItemInventory();
        BckpSaveItemsInBoxes();
        BckpSaveItemSlots();
        BckpSaveItemStock();
        BckpSaveShippment();
        BckpSaveInfo();
        SaveInt(currentSaveName + "(BCKP)" + "BT", Bitcoins);
        SaveFloat(currentSaveName + "(BCKP)" + "CSH", money);
    }

    /// <summary>
    /// Loads the whole active slot. PrepareForLoad runs first because the item loaders append or
    /// write by position into pre-shaped lists; calling LoadAll twice without it would double every
    /// list. A loader whose file is missing leaves its list empty, money gets start_money, and
    /// otherData is reset.
    /// </summary>
    public void LoadAll()
    {
        PrepareForLoad();
        LoadShopStock();
        LoadItemsInBoxes();
        LoadItemsInInventory();
        LoadItemsInSlots();
        LoadShippment();
        LoadBitcoins();
        LoadMoney();
        LoadOtherData();
        if (locked)
            LoadUnlockedList();
    }

    /// <summary>
    /// Reads one file per category. ItemsInStock must already hold allItems.Count lists.
    /// </summary>
    private void LoadShopStock()
    {
        for (int i = 0; i < instance.allItems.Count; i++)
        {
            Load(ItemsInStock[i], currentSaveName + "IST" + i);
        }
    }
    /// <summary>
    /// Shipments use the ItemData2 format, so each item's shipmentTime comes back with it.
    /// </summary>
    private void LoadShippment()
    {
        Load2(ItemsInShippment, currentSaveName + "ISH");
    }
    private void LoadItemsInBoxes()
    {
        Load(ItemsInBoxes, currentSaveName + "IBX");
    }
    private void LoadItemsInInventory()
    {
        for (int i = 0; i < instance.allItems.Count; i++)
        {
            Load(ItemsInInventory[i], currentSaveName + "III" + i);
        }
    }
    /// <summary>
    /// Slot files are named prefix + slot number + "IISL", for example "PCS1_0IISL". LoadAndAsign
    /// overwrites positions 0 to n-1 of the 28 placeholders. The second pass then turns type -1
    /// placeholders into null, so that null means empty in memory.
    /// </summary>
    private void LoadItemsInSlots()
    {
        for (int j = 0; j < 3; j++)
        {
            LoadAndAsign(ItemsInSlots[j], currentSaveName + j + "IISL");
        }
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            // Every position is read for its type, so each one must hold an Item. PrepareForLoad's
            // padding covers the positions that the file does not.
            for (int j = 0; j < ItemsInSlots[i].Count; j++)
            {
                if (ItemsInSlots[i][j].type == -1)
                {
                    ItemsInSlots[i][j] = null;
                }
            }
        }
    }
    private void LoadBitcoins()
    {
        Bitcoins = LoadInt(Bitcoins, currentSaveName + "BT");
    }
    /// <summary>
    /// Unlike LoadBitcoins, a missing cash file is created at once with start_money.
    /// </summary>
    private void LoadMoney()
    {
        if (File.Exists(Application.persistentDataPath + "/" + currentSaveName + "CSH" + ".dat"))
        {
            money = LoadFloat(money, currentSaveName + "CSH");
        }
        else
        {
            money = start_money();
            SaveMoney();
        }
    }

    /// <summary>
    /// Returns a random overclock ceiling for the catalog item at 1-based index. GPU: ClockSpeed +
    /// 100 to + 399, because int Random.Range excludes the upper end. RAM: Frequency + 180 to +
    /// 399. CPU: ClockSpeed is scaled by 1000, rolled, then scaled back, so 3.2 gives 3500 to 3849
    /// and returns 3.5 to 3.849. Other categories return 0.
    /// </summary>
    public double GenerateMaxOverclock(int type, int index)
    {
        double temp = 0;
        switch (type)
        {
            case 0:
                temp = UnityEngine.Random.Range(((GPU)allItems[type][index - 1]).ClockSpeed + 100, ((GPU)allItems[type][index - 1]).ClockSpeed + 400);
                break;
            case 1:
                temp = UnityEngine.Random.Range(((RAM)allItems[type][index - 1]).Frequency + 180, ((RAM)allItems[type][index - 1]).Frequency + 400);
                break;
            case 5:
                temp = UnityEngine.Random.Range((int)(((CPU)allItems[type][index - 1]).ClockSpeed * 1000) + 300, (int)(((CPU)allItems[type][index - 1]).ClockSpeed * 1000) + 650);
                temp /= 1000;
                break;
            default: break;
        }
        return temp;
    }
    //save and load backup
    public void BckpLoadInfo()
    {
        // Reads the backed-up date from PlayerPrefs keys that have no slot prefix; a missing key
        // gives 0. The date is then saved into the slot's "oth" file.
        otherData.year = PlayerPrefs.GetInt("BckpYear");
        otherData.month = PlayerPrefs.GetInt("BckpMonth");
        otherData.day = PlayerPrefs.GetInt("BckpDay");
        SaveOtherData();
    }
    /// <summary>
    /// Reads "(BCKP)IST" + category for each category, the names written by BckpSaveItemStock.
    /// </summary>
    private void BckpLoadShopStock()
    {
        for (int i = 0; i < instance.allItems.Count; i++)
        {
            Load(ItemsInStock[i], "(BCKP)" + "IST" + i);
        }
    }
    private void BckpLoadShippment()
    {
        Load2(ItemsInShippment, "(BCKP)" + "ISH");
    }
    private void BckpLoadItemsInBoxes()
    {
        Load(ItemsInBoxes, "(BCKP)" + "IBX");
    }
    private void BckpLoadItemsInInventory()
    {
        for (int i = 0; i < instance.allItems.Count; i++)
        {
            Load(ItemsInInventory[i], "(BCKP)" + "III" + i);
        }
    }
    /// <summary>
    /// Works like LoadItemsInSlots, but the file names put the slot number before "(BCKP)IISL",
    /// matching BckpSaveItemSlots.
    /// </summary>
    private void BckpLoadItemsInSlots()
    {
        for (int j = 0; j < 3; j++)
        {
            LoadAndAsign(ItemsInSlots[j], j + "(BCKP)IISL");
        }
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            for (int j = 0; j < ItemsInSlots[i].Count; j++)
            {
                if (ItemsInSlots[i][j].type == -1)
                {
                    ItemsInSlots[i][j] = null;
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds items from an ItemData file and appends them, so the caller should empty the list
    /// first. ItemData holds parallel arrays read with the same counter, with the count taken from
    /// stats. When the integrity array is absent, the catalog item's integrity is used. When
    /// maxstat is absent, a new ceiling is rolled through GenerateMaxOverclock, so it can differ on
    /// each load. A missing file leaves the list untouched.
    /// </summary>
    public void Load(List<Item> itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);
            // BinaryFormatter returns the object type that was written, so a file holding any
            // other type makes this cast throw.
            ItemData data = (ItemData)bf.Deserialize(file);
            for (int counter = 0; counter < data.stats.Count(); counter++)
            {
                if (data.integrity != null)
                {
                    if (data.maxstat != null)
                    {
                        itemsToLoad.Add(ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                            data.enhanced[counter], data.stats[counter], data.stats2[counter], data.integrity[counter], data.maxstat[counter]));
                    }
                    else
                    {
                        itemsToLoad.Add(ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                            data.enhanced[counter], data.stats[counter], data.stats2[counter], data.integrity[counter], GenerateMaxOverclock(data.type[counter], data.index[counter])));
                    }
                }
                else
                {
                    if (data.maxstat != null)
                    {
                        itemsToLoad.Add(ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                            data.enhanced[counter], data.stats[counter], data.stats2[counter], allItems[data.type[counter]][data.index[counter] - 1].integrity, data.maxstat[counter]));
                    }
                    else
                    {
                        itemsToLoad.Add(ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                            data.enhanced[counter], data.stats[counter], data.stats2[counter], allItems[data.type[counter]][data.index[counter] - 1].integrity, GenerateMaxOverclock(data.type[counter], data.index[counter])));
                    }
                }
            }
            file.Close();
        }
    }
    /// <summary>
    /// Shipment variant. Only type, index, bought price and buy date are rebuilt. shipmentTime is
    /// copied onto the item just added when the file has that array; otherwise the clone keeps the
    /// catalog's shipmentTime.
    /// </summary>
    public void Load2(List<Item> itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);
            ItemData2 data = (ItemData2)bf.Deserialize(file);
            for (int counter = 0; counter < data.type.Length; counter++)
            {
                itemsToLoad.Add(ReturnItemFromIndex2(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter]));
                if (data.shipmentTime != null) itemsToLoad[itemsToLoad.Count - 1].shipmentTime = data.shipmentTime[counter];

            }
            file.Close();
        }
    }
    /// <summary>
    /// Returns the passed value when no file exists, so callers pass the current value as the
    /// default.
    /// </summary>
    public int LoadInt(int itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);
            itemsToLoad = (int)bf.Deserialize(file);
            file.Close();
        }

        return itemsToLoad;
    }
    public float LoadFloat(float itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);
            itemsToLoad = (float)bf.Deserialize(file);
            file.Close();
        }

        return itemsToLoad;
    }
    /// <summary>
    /// Same as LoadInt, and the returned list replaces the caller's reference.
    /// </summary>
    public List<int> LoadIntList(List<int> list, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);
            list = (List<int>)bf.Deserialize(file);
            file.Close();
        }

        return list;
    }
    /// <summary>
    /// Works like Load, but writes into positions 0 to n-1 of an existing list instead of
    /// appending, for the fixed-size slot lists. Missing arrays are handled differently from Load.
    /// With no maxstat, the ceiling is 0. With neither array, integrity is passed as 0, which
    /// ReturnItemFromIndex then replaces with the catalog integrity for real items. A file with
    /// more entries than the list has positions throws.
    /// </summary>
    public void LoadAndAsign(List<Item> itemsToLoad, string filename)
    {
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);
            ItemData data = (ItemData)bf.Deserialize(file);
            for (int counter = 0; counter < data.stats.Count(); counter++)
            {
                if (data.integrity != null)
                {
                    if (data.maxstat != null)
                    {
                        itemsToLoad[counter] = ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                                   data.enhanced[counter], data.stats[counter], data.stats2[counter], data.integrity[counter], data.maxstat[counter]);
                    }
                    else
                    {
                        itemsToLoad[counter] = ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                                   data.enhanced[counter], data.stats[counter], data.stats2[counter], data.integrity[counter], 0);
                    }
                }
                else
                {
                    if (data.maxstat != null)
                    {
                        itemsToLoad[counter] = ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                                   data.enhanced[counter], data.stats[counter], data.stats2[counter], allItems[data.type[counter]][data.index[counter] - 1].integrity, data.maxstat[counter]);
                    }
                    else
                    {
                        itemsToLoad[counter] = ReturnItemFromIndex(data.type[counter], data.index[counter], data.boughtPrice[counter], data.buyDate[counter],
                                                                   data.enhanced[counter], data.stats[counter], data.stats2[counter], 0, 0);
                    }
                }

            }
            file.Close();
        }
    }

    /// <summary>
    /// Replaces otherData with the deserialized object. Without a file, the existing object is
    /// reset instead.
    /// </summary>
    public void LoadOtherData()
    {
        string filename = currentSaveName + "oth";
        if (File.Exists(Application.persistentDataPath + "/" + filename + ".dat"))
        {
            var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            FileStream file = File.Open(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Open);
            otherData = (OtherData)bf.Deserialize(file);
            file.Close();
        }
        else
        {
            otherData.Reset();
        }
    }

    /// <summary>
    /// Rebuilds one saved item. Type -1 gives a blank Item with type -1, the empty-slot marker.
    /// Otherwise it clones the catalog entry at id - 1, so per-copy changes do not touch the shared
    /// catalog. It then applies bought price, buy date, Enhanced and integrity, and for GPUs, RAM
    /// and CPUs the saved current stat, power and maximum. For example, type 5, id 12 and stats1
    /// 3.4 give a copy of allItems[5][11] with ClockSpeed 3.4.
    /// </summary>
    private Item ReturnItemFromIndex(int type, int id, double boughtPrice, int buyDate, bool enhanced, double stats1, int stats2, int integrity, double maxstat)
    {
        Item item = new Item();

        if (type != -1)
        {
            item = Instantiate(allItems[type][id - 1]);
            item.boughtPrice = boughtPrice;
            item.buyDate = buyDate;
            item.Enhanced = enhanced;
            item.integrity = integrity;
            switch (type)
            {
                case 0:
                    GPU gpuTemp = (GPU)item;

                    // The GPU clock and its maximum are truncated to int, so 1250.9 becomes 1250.
                    gpuTemp.ClockSpeed = (int)stats1;
                    gpuTemp.power = stats2;
                    gpuTemp.MaxClockSpeed = (int)maxstat;


                    item = gpuTemp;
                    break;
                case 1:
                    RAM ramTemp = (RAM)item;

                    ramTemp.Frequency = (int)stats1;
                    ramTemp.power = stats2;
                    ramTemp.MaxFrequency = (int)maxstat;



                    item = ramTemp;
                    break;
                case 5:
                    CPU cpuTemp = (CPU)item;

                    cpuTemp.ClockSpeed = stats1;
                    cpuTemp.power = stats2;
                    cpuTemp.MaxClockSpeed=maxstat;

                    item = cpuTemp;
                    break;

                default: break;
            }
        }
        else
        {
            item.type = type;
        }

        // An integrity of 0 is treated as unset and replaced by the catalog value. The type check
        // keeps -1 placeholders out of the lookup.
        if (item.integrity == 0 && type >= 0 && id >= 0) item.integrity = allItems[type][id - 1].integrity;

        return item;
    }

    /// <summary>
    /// Shipment variant: it clones the catalog entry and sets only the bought price and buy date.
    /// Type -1 gives the same blank marker.
    /// </summary>
    private Item ReturnItemFromIndex2(int type, int id, double boughtPrice, int buyDate)
    {
        Item item = new Item();

        if (type != -1)
        {
            item = Instantiate(allItems[type][id - 1]);
            item.boughtPrice = boughtPrice;
            item.buyDate = buyDate;

        }
        else
        {
            item.type = type;
        }
        return item;
    }
    //save procedures---------------------------------
    public void SaveAll()
    {
        // Writes every part of the active slot. Each Save method also stamps DATE, so the last one
        // sets the timestamp. UnlockedList is not included; it is saved per category through
        // SaveUnlockedList.
        Debug.Log(currentSaveName);
        SaveItemsInBoxes();
        SaveShippment();
        SaveItemStock();
        SaveItemInventory();
        SaveBitcoins();
        SaveMoney();
        SaveItemSlots();
        SaveOtherData();
    }

    public void SaveItemsInBoxes()
    {
        SaveItem(currentSaveName + "IBX", ItemsInBoxes);
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }
    public void SaveShippment()
    {
        SaveItem2(currentSaveName + "ISH", ItemsInShippment);
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    /// <summary>
    /// Writes one file for each list present. A shorter ItemsInStock writes fewer files, and any
    /// existing files for higher categories stay on disk.
    /// </summary>
    public void SaveItemStock()
    {
        for (int i = 0; i < ItemsInStock.Count; i++)
        {
            SaveItem(currentSaveName + "IST" + i, ItemsInStock[i]);
        }
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    public void SaveItemInventory()
    {
        for (int i = 0; i < ItemsInInventory.Count; i++)
        {
            SaveItem(currentSaveName + "III" + i, ItemsInInventory[i]);
        }
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    public void SaveBitcoins()
    {
        SaveInt(currentSaveName + "BT", Bitcoins);
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    public void SaveMoney()
    {
        SaveFloat(currentSaveName + "CSH", money);
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    /// <summary>
    /// Replaces nulls in the live lists with one shared type -1 Item before saving, so every
    /// position in the file has a type. After this call ItemsInSlots holds placeholders instead of
    /// nulls until the next load; PartInSlotNotNull treats both as empty.
    /// </summary>
    public void SaveItemSlots()
    {
        Item nothing = new Item();
        nothing.type = -1;
        for (int j = 0; j < ItemsInSlots.Count; j++)
        {
            for (int k = 0; k < ItemsInSlots[j].Count; k++)
            {
                if (ItemsInSlots[j][k] == null) ItemsInSlots[j][k] = nothing;
            }
        }
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            SaveItem(currentSaveName + i + "IISL", ItemsInSlots[i]);
        }
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }

    public void BckpSaveItemsInBoxes()
    {
        SaveItem("(BCKP)" + "IBX", ItemsInBoxes);
    }
    /// <summary>
    /// The backup date and cash go to PlayerPrefs keys with no slot prefix, so they are shared by
    /// all slots.
    /// </summary>
    public void BckpSaveInfo()
    {
        PlayerPrefs.SetFloat("BckpCSH", money);
        PlayerPrefs.SetInt("BckpYear", otherData.year);
        PlayerPrefs.SetInt("BckpMonth", otherData.month);
        PlayerPrefs.SetInt("BckpDay", otherData.day);
    }
    public void BckpSaveShippment()
    {
        SaveItem2("(BCKP)" + "ISH", ItemsInShippment);
    }

    public void BckpSaveItemStock()
    {
        for (int i = 0; i < ItemsInStock.Count; i++)
        {
            SaveItem("(BCKP)" + "IST" + i, ItemsInStock[i]);
        }
    }

    public void BckpSaveItemInventory()
    {
        for (int i = 0; i < ItemsInInventory.Count; i++)
        {
            SaveItem("(BCKP)" + "III" + i, ItemsInInventory[i]);
        }
    }

    /// <summary>
    /// Makes the same null replacement as SaveItemSlots, then writes to the "(BCKP)IISL" names.
    /// </summary>
    public void BckpSaveItemSlots()
    {
        Item nothing = new Item();
        nothing.type = -1;
        for (int j = 0; j < ItemsInSlots.Count; j++)
        {
            for (int k = 0; k < ItemsInSlots[j].Count; k++)
            {
                if (ItemsInSlots[j][k] == null) ItemsInSlots[j][k] = nothing;
            }
        }
        for (int i = 0; i < ItemsInSlots.Count; i++)
        {
            SaveItem(i + "(BCKP)IISL", ItemsInSlots[i]);
        }
    }
    /// <summary>
    /// FileMode.Create replaces any existing file, so each save writes the full value from scratch
    /// to persistentDataPath/filename.dat.
    /// </summary>
    public void SaveInt(string filename, int numberToSave)
    {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        bf.Serialize(file, numberToSave);
        file.Close();
    }
    public void SaveFloat(string filename, float numberToSave)
    {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        bf.Serialize(file, numberToSave);
        file.Close();
    }
    public void SaveIntList(string filename, List<int> list)
    {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        bf.Serialize(file, list);
        file.Close();
    }
    /// <summary>
    /// Wraps the list in ItemData and writes it. Load and LoadAndAsign read this format; Load2
    /// reads the ItemData2 format written by SaveItem2.
    /// </summary>
    public void SaveItem(string filename, List<Item> ItemList)
    {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        ItemData data = new ItemData(ItemList);
        bf.Serialize(file, data);
        file.Close();
    }
    public void SaveItem2(string filename, List<Item> ItemList)
    {
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        ItemData2 data = new ItemData2(ItemList);
        bf.Serialize(file, data);
        file.Close();
    }

    /// <summary>
    /// Writes otherData whole; it is the same object that LoadOtherData deserializes.
    /// </summary>
    public void SaveOtherData()
    {
        string filename = currentSaveName + "oth";
        FileStream file = new FileStream(Application.persistentDataPath + "/" + filename + ".dat", FileMode.Create);
        var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        bf.Serialize(file, otherData);
        file.Close();
        PlayerPrefs.SetString(currentSaveName + "DATE", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
    }
}
