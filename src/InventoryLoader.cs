/*
 * Loads, shows and saves a parts inventory and the parts fitted into three PC builds, keeping
 * everything in PlayerPrefs through the PlayerPrefsX array helpers. Awake reads each category's
 * saved count and parallel arrays, creates one inventory button per stored part, then rebuilds
 * every build's slots from the per-build keys. AddPart moves a fitted part from a build slot to
 * the end of its category's inventory. RemovePart does the reverse, taking the part at a given
 * inventory position and closing the gap. In each category the button array, prefab-index array,
 * overclock, power, price and buy-date arrays are kept aligned by position, and each button's
 * ItemBox.placeIndex records that position. SyncInventory runs after most changes and saves the
 * enhanced flags of inventory parts and of the current build's slots.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour that owns all of this state, so its Inspector references (slot roots, list
/// parents, prefabs, sprites, BuildRestrictions, UiManager) must be assigned before Awake runs.
/// BuildRestrictions receives references to the button arrays, and UiManager is told about parts
/// entering or leaving a build.
/// </summary>
public class InventoryLoader : MonoBehaviour
{
    //CONTAINS FUNCTIONS FOR ADDING, REMOVING, LOADING INVENTORY
    public GameObject test;
    //-----------------------------Arrays for storing PC-s slot data-----------------------------
    public GameObject[] Slot;
    /// <summary>
    /// Gets the per-category inventory button arrays. Its CheckAvailableParts or DisableParts is
    /// called whenever the motherboard slot or the inventory changes.
    /// </summary>
    public BuildRestrictions BuildRestrScript;

    //Array for storing part slot overclock parameters for pc builds
    public int[] SlotOC;
    /// <summary>
    /// Power override per slot, where 0 keeps the prefab's power. When parts are put back into a
    /// build, slot 5 (PSU) never takes this override.
    /// </summary>
    public int[] SlotOCTDP;
    //Array for storing part prices for pc builds
    public int[] SlotPrice;
    //Array for storing part buy dates for pc builds
    public int[] SlotBuyDate;
    //-----------------------------Arrays for storing inventory data-----------------------------
    #region GPUInventory
    //GPU inventory variables
    private int GPUCount;
    /// <summary>
    /// Prefab index per inventory position, used to pick from ItemPref.GPUPrefabs when the
    /// inventory is rebuilt.
    /// </summary>
    private int[] GPUIndex;
    /// <summary>
    /// Inventory box created for every stored part, whatever its category. It must carry an ItemBox
    /// component, and the part prefab is instantiated as its child.
    /// </summary>
    public GameObject ButtonPrefab;
    /// <summary>
    /// Parent transform that GPU inventory buttons are created under.
    /// </summary>
    public GameObject ListGPU;
    /// <summary>
    /// Button objects, one per inventory position. Position i here matches GPUIndex[i],
    /// OCGPUInventory[i], OCTDPGPUInventory[i], InventoryGPUPrice[i] and InventoryGPUBuyDate[i].
    /// </summary>
    public GameObject[] GPUInventory;
    /// <summary>
    /// Clock overclock per GPU position; 0 means the prefab clock is kept.
    /// </summary>
    public int[] OCGPUInventory;
    /// <summary>
    /// Power override per GPU position; 0 means the prefab power is kept.
    /// </summary>
    public int[] OCTDPGPUInventory;
    public int[] InventoryGPUPrice;
    public int[] InventoryGPUBuyDate;
    #endregion
    #region MotherboardInventory
    //Motherboard inventory variables
    public GameObject ListMotherboard;
    /// <summary>
    /// Motherboard count, saved under "MoboCount" rather than a name matching the field.
    /// </summary>
    private int MotherboardCount;
    /// <summary>
    /// Motherboard prefab index per inventory position, saved under "MoboIndex".
    /// </summary>
    private int[] MotherboardIndex;
    public GameObject[] MOBOInventory;
    public int[] InventoryMOBOPrice;
    public int[] InventoryMOBOBuyDate;
    #endregion
    #region RAMInventory
    //RAM inventory variables
    public GameObject ListRAM;
    /// <summary>
    /// RAM count, shared by all six RAM slots (2 and 7 to 11), which draw from and return to one
    /// RAM inventory.
    /// </summary>
    private int RAMCount;
    private int[] RAMIndex;
    public GameObject[] RAMInventory;
    /// <summary>
    /// RAM frequency overclock per position; 0 keeps the prefab frequency.
    /// </summary>
    public int[] OCRAMInventory;
    public int[] OCTDPRAMInventory;
    public int[] InventoryRAMPrice;
    public int[] InventoryRAMBuyDate;
    #endregion
    #region CPUInventory
    //CPU inventory variables
    public GameObject ListCPU;
    /// <summary>
    /// CPU count. All CPU arrays below are sized to it.
    /// </summary>
    private int CPUCount;
    private int[] CPUIndex;
    public GameObject[] CPUInventory;
    /// <summary>
    /// CPU overclock per position in thousandths of the clock value, divided by 1000 when applied.
    /// </summary>
    public int[] OCCPUInventory;
    public int[] OCTDPCPUInventory;
    public int[] InventoryCPUPrice;
    public int[] InventoryCPUBuyDate;
    #endregion
    #region DATAInventory
    //Storage drive inventory variables
    public GameObject ListDATA;
    /// <summary>
    /// Data drive count. Drives carry no overclock, power or enhanced data, only an index, a price
    /// and a buy date.
    /// </summary>
    private int DATACount;
    private int[] DATAIndex;
    public GameObject[] DATAInventory;
    public int[] InventoryDATAPrice;
    public int[] InventoryDATABuyDate;
    #endregion
    #region PSUInventory
    //PSU inventory variables
    public GameObject ListPSU;
    /// <summary>
    /// PSU count. Like drives, PSUs store only an index, a price and a buy date.
    /// </summary>
    private int PSUCount;
    private int[] PSUIndex;
    public GameObject[] PSUInventory;
    public int[] InventoryPSUPrice;
    public int[] InventoryPSUBuyDate;
    #endregion
    //Object containing all items and their corresponding index
    public ItemPrefabs ItemPref;

    //------------MULTIPLE PCs INVENTORY-------------
    public GameObject ItemPrefs;
    /// <summary>
    /// Build (0, 1 or 2) that the Slot* arrays and per-build keys refer to. It is used as the
    /// suffix of keys such as "SlotOC0". Most public methods reread it from the "selectedPC" key
    /// first.
    /// </summary>
    int selectedPC;
    /// <summary>
    /// One root object per build. Children 0 to 5 are slots 1 to 6, child 6 holds the RAM slots 7
    /// to 11 three levels deeper, and child 7 is the case slot.
    /// </summary>
    public GameObject[] PCSlots;
    public UiManager UIScript;
    /// <summary>
    /// Case image layers, one per build and indexed by selectedPC. ChangedPCCase sets them from
    /// ItemPref.CaseH, CaseL and CaseP.
    /// </summary>
    public Image[] PCCaseH;
    public Image[] PCCaseL;
    public Image[] PCCaseP;
    #region CaseInventory
    //PC case inventory variables
    public GameObject ListCase;
    /// <summary>
    /// Case count. Cases are stored under "CaseCount", "CaseIndex" and the case price and date
    /// keys.
    /// </summary>
    private int CaseCount;
    private int[] CaseIndex;
    public GameObject[] CaseInventory;
    public int[] InventoryCasePrice;
    public int[] InventoryCaseBuyDate;
    #endregion
    /// <summary>
    /// Shown on the L and P case layers when a build has no case.
    /// </summary>
    public Sprite Empty;
    /// <summary>
    /// Shown on the H case layer when a build has no case.
    /// </summary>
    public Sprite EmptyCase;
    /// <summary>
    /// Enhanced flag per GPU inventory position. It is loaded from "EnhancedGPUInv" at start, then
    /// rebuilt and saved by SyncInventory from the live parts' PowerInfo.
    /// </summary>
    private bool[] EnhancedGPU;
    private bool[] EnhancedCPU;
    private bool[] EnhancedRAM;
    /// <summary>
    /// Marker instantiated inside each enhanced part by EnhancePart.
    /// </summary>
    public GameObject EnhancedLogo;

    /// <summary>
    /// Startup sequence. Slot data is read first, the seven inventory categories are built next,
    /// and the saved builds are then fitted. RefreshInventory runs last because it reads Slot[3],
    /// which LoadInsertedParts assigns.
    /// </summary>
    public void Awake()
    {
        //-------LOAD SLOT DATA--------
        SlotOC = PlayerPrefsX.GetIntArray("SlotOC" + selectedPC, 0, 13);
        SlotOCTDP = PlayerPrefsX.GetIntArray("SlotOCTDP" + selectedPC, 0, 13);
        SlotPrice = PlayerPrefsX.GetIntArray("SlotPrice" + selectedPC, 0, 13);
        SlotBuyDate = PlayerPrefsX.GetIntArray("SlotBuyDate" + selectedPC, 0, 13);
        //-------LOAD INVENTORY DATA-------
        GetGPUInventory();
        GetMotherboardInventory();
        GetRAMInventory();
        GetCPUInventory();
        GetDATAInventory();
        GetPSUInventory();
        GetCaseInventory();
        // LoadInsertedParts sets selectedPC to its loop index. After it returns, selectedPC is 2
        // and Slot points at build 2's slots until a method rereads the key or ChangedPCBuild
        // runs.
        selectedPC = PlayerPrefs.GetInt("selectedPC");
        LoadInsertedParts();
        RefreshInventory();

    }
    /// <summary>
    /// Updates BuildRestrictions from whatever motherboard sits under Slot[3], then rereads every
    /// category's count and data arrays from PlayerPrefs. The button arrays and the on-screen
    /// buttons are not touched.
    /// </summary>
    public void RefreshInventory()
    {
        // GetComponentInChildren also searches Slot[3]'s descendants, so a fitted motherboard is
        // found at any depth. With none, every part is disabled.
        if (Slot[3].GetComponentInChildren<MotherboardInfo>() != null)
            BuildRestrScript.CheckAvailableParts(Slot[3].GetComponentInChildren<MotherboardInfo>(), "a");
        else
            BuildRestrScript.DisableParts();
        #region GetArrays
        //Get array for storing inventory GPU overclock ammount
        GPUCount = PlayerPrefs.GetInt("GPUCount");
        // Index arrays are read without a fallback length, so they keep whatever length was saved
        // instead of being resized to the count.
        GPUIndex = PlayerPrefsX.GetIntArray("GPUIndex");
        OCGPUInventory = PlayerPrefsX.GetIntArray("OCGPUInventory", 0, GPUCount);
        OCTDPGPUInventory = PlayerPrefsX.GetIntArray("OCTDPGPUInventory", 0, GPUCount);
        InventoryGPUPrice = PlayerPrefsX.GetIntArray("InventoryGPUPrice", 0, GPUCount);
        InventoryGPUBuyDate = PlayerPrefsX.GetIntArray("InventoryGPUBuyDate", 0, GPUCount);
        //Get array for storing inventory MOBO overclock ammount
        MotherboardCount = PlayerPrefs.GetInt("MoboCount");
        // Motherboard keys use "Mobo", so renaming them would detach existing saves.
        MotherboardIndex = PlayerPrefsX.GetIntArray("MoboIndex");
        InventoryMOBOPrice = PlayerPrefsX.GetIntArray("InventoryMoboPrice", 0, MotherboardCount);
        InventoryMOBOBuyDate = PlayerPrefsX.GetIntArray("InventoryMoboBuyDate", 0, MotherboardCount);
        //Get array for storing inventory RAM overclock ammount
        RAMCount = PlayerPrefs.GetInt("RAMCount");
        // RAM data is shared by all six RAM slots.
        RAMIndex = PlayerPrefsX.GetIntArray("RAMIndex");
        OCRAMInventory = PlayerPrefsX.GetIntArray("OCRAMInventory", 0, RAMCount);
        OCTDPRAMInventory = PlayerPrefsX.GetIntArray("OCTDPRAMInventory", 0, RAMCount);
        InventoryRAMPrice = PlayerPrefsX.GetIntArray("InventoryRAMPrice", 0, RAMCount);
        InventoryRAMBuyDate = PlayerPrefsX.GetIntArray("InventoryRAMBuyDate", 0, RAMCount);
        //Get array for storing inventory CPU overclock ammount
        CPUCount = PlayerPrefs.GetInt("CPUCount");
        // CPU overclocks read here are still in thousandths.
        CPUIndex = PlayerPrefsX.GetIntArray("CPUIndex");
        OCCPUInventory = PlayerPrefsX.GetIntArray("OCCPUInventory", 0, CPUCount);
        OCTDPCPUInventory = PlayerPrefsX.GetIntArray("OCTDPCPUInventory", 0, CPUCount);
        InventoryCPUPrice = PlayerPrefsX.GetIntArray("InventoryCPUPrice", 0, CPUCount);
        InventoryCPUBuyDate = PlayerPrefsX.GetIntArray("InventoryCPUBuyDate", 0, CPUCount);

        //Get array for storing inventory PSU overclock ammount
        PSUCount = PlayerPrefs.GetInt("PSUCount");
        // PSU and drive categories have no overclock or power arrays to reload.
        PSUIndex = PlayerPrefsX.GetIntArray("PSUIndex");
        InventoryPSUPrice = PlayerPrefsX.GetIntArray("InventoryPSUPrice", 0, PSUCount);
        InventoryPSUBuyDate = PlayerPrefsX.GetIntArray("InventoryPSUBuyDate", 0, PSUCount);
        //Get array for storing inventory Data drive overclock ammount
        DATACount = PlayerPrefs.GetInt("DATACount");
        DATAIndex = PlayerPrefsX.GetIntArray("DATAIndex");
        InventoryDATAPrice = PlayerPrefsX.GetIntArray("InventoryDATAPrice", 0, DATACount);
        InventoryDATABuyDate = PlayerPrefsX.GetIntArray("InventoryDATABuyDate", 0, DATACount);
        //Get arrays for PC Case inventory
        CaseCount = PlayerPrefs.GetInt("CaseCount");
        // Case arrays are read the same way as the other categories.
        CaseIndex = PlayerPrefsX.GetIntArray("CaseIndex");
        InventoryCasePrice = PlayerPrefsX.GetIntArray("InventoryCasePrice", 0, CaseCount);
        InventoryCaseBuyDate = PlayerPrefsX.GetIntArray("InventoryCaseBuyDate", 0, CaseCount);
        #endregion
    }
    /// <summary>
    /// Loads current pc build. Is run on awake.
    /// </summary>
    public void LoadInsertedParts()
    {
        // Rebuilds all three builds in turn. Each pass points Slot at build j's slot objects,
        // loads build j's saved slot arrays and enhanced flags, and instantiates a prefab into
        // every slot whose saved part index is not 0.
        for (int j = 0; j < 3; j++)
        {
            // Hides all three build roots and then shows only the saved selected build. The show
            // and hide run on every pass but give the same result each time.
            for (int i = 0; i < 3; i++)
            {
                PCSlots[i].SetActive(false);
            }
            PCSlots[PlayerPrefs.GetInt("selectedPC")].SetActive(true);
            // Assigned before the key reads below so that each pass reads keys with build j's
            // suffix.
            selectedPC = j;
            // Binds Slot[1] to Slot[12] to the scene objects of build j. For example i = 9 (RAM-4)
            // resolves to nested child 9 - 7 = 2 under child 6, and i = 12 resolves to child 7.
            for (int i = 1; i < 13; i++)
            {
                if (i < 7)
                {
                    Slot[i] = PCSlots[j].transform.GetChild(i - 1).gameObject;
                }
                else
                    if (i < 12)
                {
                    Slot[i] = PCSlots[j].transform.GetChild(6).GetChild(0).GetChild(0).GetChild(i - 7).gameObject;
                }
                else
                {
                    Slot[i] = PCSlots[j].transform.GetChild(7).gameObject;
                }
            }
            //Adds tdp and oc to parts

            SlotOC = PlayerPrefsX.GetIntArray("SlotOC" + selectedPC, 0, 13);
            // The remaining per-build arrays are read with 13 entries so that slot numbers can
            // index them directly.
            SlotOCTDP = PlayerPrefsX.GetIntArray("SlotOCTDP" + selectedPC, 0, 13);
            SlotPrice = PlayerPrefsX.GetIntArray("SlotPrice" + selectedPC, 0, 13);
            SlotBuyDate = PlayerPrefsX.GetIntArray("SlotBuyDate" + selectedPC, 0, 13);
            // Enhanced flags per slot, saved by SyncInventory under the same per-build keys. A
            // missing key reads as false.
            bool GPUEnhanced = PlayerPrefsX.GetBool("EnhancedGPUSlot" + selectedPC);
            bool RAM1Enhanced = PlayerPrefsX.GetBool("EnhancedRAMSlot" + selectedPC);
            bool RAM2Enhanced = PlayerPrefsX.GetBool("EnhancedRAM2Slot" + selectedPC);
            bool RAM3Enhanced = PlayerPrefsX.GetBool("EnhancedRAM3Slot" + selectedPC);
            bool RAM4Enhanced = PlayerPrefsX.GetBool("EnhancedRAM4Slot" + selectedPC);
            bool RAM5Enhanced = PlayerPrefsX.GetBool("EnhancedRAM5Slot" + selectedPC);
            bool RAM6Enhanced = PlayerPrefsX.GetBool("EnhancedRAM6Slot" + selectedPC);
            bool CPUEnhanced = PlayerPrefsX.GetBool("EnhancedCPUSlot" + selectedPC);


            //For each slot, check if the slot isn't empty. If it isn't, add part to the prefab slot
            for (int k = 1; k < Slot.Length; k++)
            {
                // Saved prefab index of the part in slot k of this build. PlayerPrefs.GetInt
                // returns 0 for a missing key, and DeletePartFromSlot removes the key, so 0 means
                // the slot is empty.
                int boughtIndex = PlayerPrefs.GetInt("Slot[" + k + "]Part" + selectedPC);
                if (boughtIndex != 0)
                {
                    GameObject item;
                    //Depending on slot number, add it with parent Slot[i]
                    switch (k)
                    {

                        case 1: //GPU

                            // Slot k becomes the parent of the new part. GPU overclocks are stored
                            // as the final clock value, so a stored 1850 sets ClockSpeed to 1850.
                            item = Instantiate(ItemPref.GPUPrefabs[boughtIndex], Slot[k].transform);
                            if (SlotOC[k] != 0)
                            {
                                item.GetComponent<GraphicsCardInfo>().ClockSpeed = SlotOC[k];
                            }
                            item.GetComponent<PowerInfo>().Enhanced = GPUEnhanced;
                            break;
                        case 2: //RAM

                            // RAM overclocks are stored as the final frequency value.
                            item = Instantiate(ItemPref.RAMPrefabs[boughtIndex], Slot[k].transform);
                            if (SlotOC[k] != 0)
                            {
                                item.GetComponent<RAMInfo>().Frequency = SlotOC[k];
                            }

                            item.GetComponent<PowerInfo>().Enhanced = RAM1Enhanced;
                            break;
                        case 3: //MOBO

                            // Motherboard prefabs carry no overclock or enhanced data.
                            item = Instantiate(ItemPref.MOBOPrefabs[boughtIndex], Slot[k].transform);
                            // The code treats a slot with three children as holding a part. The
                            // new instance is the last child at this point, which is why index 2
                            // is used; it moves to sibling index 1 further down.
                            if (Slot[3].transform.childCount == 3)
                            {
                                BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(2).GetComponent<MotherboardInfo>(), "InventoryLoader: LoadInsertedParts()");
                            }
                            break;
                        case 4: //DATA DRIVE

                            // Drive and PSU slots only get their prefab here. Price and buy date
                            // are applied after the switch.
                            item = Instantiate(ItemPref.DATAPrefabs[boughtIndex], Slot[k].transform);
                            break;
                        case 5: //PSU

                            item = Instantiate(ItemPref.PSUPrefabs[boughtIndex], Slot[k].transform);
                            break;
                        case 6: //CPU

                            // The enhanced flag is applied before the overclock, and EnhancePart
                            // below checks the saved overclock itself, so the order does not
                            // change the clock.
                            item = Instantiate(ItemPref.CPUPrefabs[boughtIndex], Slot[k].transform);
                            item.GetComponent<PowerInfo>().Enhanced = CPUEnhanced;
                            if (SlotOC[k] != 0)
                            {
                                // Converts stored thousandths back to the clock value. A stored
                                // 4350 becomes 4.35.
                                item.GetComponent<ProcessorInfo>().ClockSpeed = SlotOC[k] / 1000d;
                            }
                            break;

                        case 7: //RAM-2
                            // RAM-2 to RAM-6 use the same RAM prefab list and overclock rule as
                            // slot 2. Each has its own enhanced key.
                            item = Instantiate(ItemPref.RAMPrefabs[boughtIndex], Slot[k].transform);
                            item.GetComponent<PowerInfo>().Enhanced = RAM2Enhanced;
                            if (SlotOC[k] != 0)
                            {
                                item.GetComponent<RAMInfo>().Frequency = SlotOC[k];
                            }
                            break;
                        case 8: //RAM-3

                            item = Instantiate(ItemPref.RAMPrefabs[boughtIndex], Slot[k].transform);
                            item.GetComponent<PowerInfo>().Enhanced = RAM3Enhanced;
                            if (SlotOC[k] != 0)
                            {
                                item.GetComponent<RAMInfo>().Frequency = SlotOC[k];
                            }
                            break;
                        case 9: //RAM-4

                            item = Instantiate(ItemPref.RAMPrefabs[boughtIndex], Slot[k].transform);
                            item.GetComponent<PowerInfo>().Enhanced = RAM4Enhanced;
                            if (SlotOC[k] != 0)
                            {
                                item.GetComponent<RAMInfo>().Frequency = SlotOC[k];
                            }
                            break;

                        case 10: //RAM-5

                            item = Instantiate(ItemPref.RAMPrefabs[boughtIndex], Slot[k].transform);
                            item.GetComponent<PowerInfo>().Enhanced = RAM5Enhanced;
                            if (SlotOC[k] != 0)
                            {
                                item.GetComponent<RAMInfo>().Frequency = SlotOC[k];
                            }
                            break;

                        case 11: //RAM-6

                            item = Instantiate(ItemPref.RAMPrefabs[boughtIndex], Slot[k].transform);
                            item.GetComponent<PowerInfo>().Enhanced = RAM6Enhanced;
                            if (SlotOC[k] != 0)
                            {
                                item.GetComponent<RAMInfo>().Frequency = SlotOC[k];
                            }
                            break;
                        case 12:
                            // Case slot. Its sprites are set through ChangedPCCase rather than
                            // here.
                            item = Instantiate(ItemPref.CasePrefabs[boughtIndex], Slot[k].transform);
                            break;
                        // Only reached if Slot holds more than 13 entries. The slot object itself
                        // stands in as item so that the code after the switch still has an object
                        // to work on.
                        default:
                            Debug.LogError("Nepriskirtas case'as");
                            item = Slot[k];
                            break;
                    }
                    // Updates build j's case sprites. It runs once per fitted part, though only
                    // the case slot affects the result.
                    ChangedPCCase();
                    // Tells UiManager that this part is now in slot k of build j.
                    UIScript.AddedPartToPC(item, k, selectedPC);
                    // A stored power of 0 keeps the prefab's power. The PSU slot is skipped even
                    // when a value is stored.
                    if (SlotOCTDP[k] != 0)
                    {
                        if (k != 5)
                            item.GetComponent<PowerInfo>().Power = SlotOCTDP[k];
                    }
                    // Price and buy date are restored for every slot type, so every part prefab
                    // must carry a Price component.
                    item.GetComponent<Price>().boughtPrice = SlotPrice[k];
                    item.GetComponent<Price>().buyDate = SlotBuyDate[k];


                    // Normalises scale and places the part 10 units below the slot's origin. It
                    // then becomes sibling 1, which puts it behind any later children.
                    item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                    item.transform.localPosition = new Vector2(0, -10);
                    item.transform.SetSiblingIndex(1);
                    // Only GPU, RAM and CPU slots can be enhanced, matching the slot numbers
                    // EnhancePart handles.
                    if (k == 1 || k == 2 || k == 6 || k == 7 || k == 8 || k == 9 || k == 10 || k == 11)
                    {
                        if (item.GetComponent<PowerInfo>().Enhanced)
                        {
                            // The saved overclock is passed so that the enhancement clock bonus is
                            // applied only when no overclock was stored.
                            EnhancePart(item, k, SlotOC[k]);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the current build's three case image layers from the case prefab index saved for slot
    /// 12. With no case saved (index 0), the H layer gets EmptyCase and the others get Empty.
    /// </summary>
    public void ChangedPCCase()
    {
        int boughtIndex = PlayerPrefs.GetInt("Slot[12]Part" + selectedPC);
        if (boughtIndex != 0)
        {
            PCCaseH[selectedPC].sprite = ItemPref.CaseH[boughtIndex];
            PCCaseL[selectedPC].sprite = ItemPref.CaseL[boughtIndex];
            PCCaseP[selectedPC].sprite = ItemPref.CaseP[boughtIndex];
        }
        else
        {
            PCCaseH[selectedPC].sprite = EmptyCase;
            PCCaseL[selectedPC].sprite = Empty;
            PCCaseP[selectedPC].sprite = Empty;
        }
    }
    //On build changed, change varibles
    public void ChangedPCBuild()
    {
        // Switches to the build saved as selected and rebinds Slot to its objects, using the same
        // child layout as LoadInsertedParts.
        selectedPC = PlayerPrefs.GetInt("selectedPC");
        // Within this loop, i != 12 selects the same i values (7 to 11) as the i < 12 test in
        // LoadInsertedParts.
        for (int i = 1; i < 13; i++)
        {
            if (i < 7)
            {
                Slot[i] = PCSlots[selectedPC].transform.GetChild(i - 1).gameObject;
            }
            else if (i != 12)
            {
                Slot[i] = PCSlots[selectedPC].transform.GetChild(6).GetChild(0).GetChild(0).GetChild(i - 7).gameObject;
            }
            else
            {
                Slot[i] = PCSlots[selectedPC].transform.GetChild(7).gameObject;
            }
        }

        // Loads the newly selected build's slot arrays so that later AddPart and RemovePart calls
        // start from its data.
        SlotOC = PlayerPrefsX.GetIntArray("SlotOC" + selectedPC, 0, 13);
        SlotOCTDP = PlayerPrefsX.GetIntArray("SlotOCTDP" + selectedPC, 0, 13);
        SlotPrice = PlayerPrefsX.GetIntArray("SlotPrice" + selectedPC, 0, 13);
        SlotBuyDate = PlayerPrefsX.GetIntArray("SlotBuyDate" + selectedPC, 0, 13);
        // Saves the enhanced flags of the build now bound to Slot.
        SyncInventory();
    }
    //-------------------------------------FUNCTIONS THAT ARE CALLED BY INVENTORY CONTROLLER-------------------------------------
    //Main functions for adding and removing parts
    public void AddPart(GameObject Part, int SelectedSlot)
    {
        // Moves the part in slot SelectedSlot of the current build into inventory. Each category
        // grows its parallel arrays by one, copies the slot's values into the new last position,
        // zeroes them in the slot arrays and saves the changed arrays.
        selectedPC = PlayerPrefs.GetInt("selectedPC");
        switch (SelectedSlot)
        {
            // With GPUCount at 2, the increment makes 3 and every GPU array gains position 2. The
            // slot's overclock, power, price and date move there.
            case 1: //GPU
                GPUCount++; //Add up inventory item counter
                // AddPartToInv leaves the new last button entry null here. SyncInventory skips
                // null buttons when it rebuilds the enhanced flags.
                GPUInventory = AddPartToInv(GPUCount, GPUInventory);
                OCGPUInventory = AddPartToInv(GPUCount, OCGPUInventory);
                // The slot value is copied before being zeroed, so the order of these two lines
                // matters.
                OCGPUInventory[GPUCount - 1] = SlotOC[SelectedSlot];
                SlotOC[SelectedSlot] = 0;
                OCTDPGPUInventory = AddPartToInv(GPUCount, OCTDPGPUInventory);
                OCTDPGPUInventory[GPUCount - 1] = SlotOCTDP[SelectedSlot];
                SlotOCTDP[SelectedSlot] = 0;
                InventoryGPUPrice = AddPartToInv(GPUCount, InventoryGPUPrice);
                InventoryGPUPrice[GPUCount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryGPUBuyDate = AddPartToInv(GPUCount, InventoryGPUBuyDate);
                InventoryGPUBuyDate[GPUCount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                // Grows the index array in step with the count so that position GPUCount - 1 can
                // take the part's prefab index.
                GPUIndex = AddPartReturnIndex(GPUIndex, GPUCount);
                // Gives BuildRestrictions the same array reference, so it sees later writes to
                // this array until the field is replaced by a new array.
                BuildRestrScript.GPUInventorySlot = GPUInventory;
                // The prefab index is read from the part's own info component and is used to
                // rebuild the inventory on the next load.
                GPUIndex[GPUCount - 1] = Part.GetComponent<GraphicsCardInfo>().Index;
                // The count and the arrays are saved together. If the saved count and the array
                // lengths disagree, the next load reads data at the wrong length.
                PlayerPrefs.SetInt("GPUCount", GPUCount);
                PlayerPrefsX.SetIntArray("GPUIndex", GPUIndex);
                PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
                PlayerPrefsX.SetIntArray("OCGPUInventory", OCGPUInventory);
                PlayerPrefsX.SetIntArray("InventoryGPUPrice", InventoryGPUPrice);
                PlayerPrefsX.SetIntArray("InventoryGPUBuyDate", InventoryGPUBuyDate);
                PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
                PlayerPrefsX.SetIntArray("OCTDPGPUInventory", OCTDPGPUInventory);
                break;
            case 2: //RAM
                // Slot 2 and slots 7 to 11 all return RAM to the same inventory, so both branches
                // update identical arrays.
                RAMCount++; //Add up inventory item counter
                OCRAMInventory = AddPartToInv(RAMCount, OCRAMInventory);
                OCRAMInventory[RAMCount - 1] = SlotOC[SelectedSlot];
                SlotOC[SelectedSlot] = 0;
                OCTDPRAMInventory = AddPartToInv(RAMCount, OCTDPRAMInventory);
                OCTDPRAMInventory[RAMCount - 1] = SlotOCTDP[SelectedSlot];
                SlotOCTDP[SelectedSlot] = 0;
                InventoryRAMPrice = AddPartToInv(RAMCount, InventoryRAMPrice);
                InventoryRAMPrice[RAMCount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryRAMBuyDate = AddPartToInv(RAMCount, InventoryRAMBuyDate);
                InventoryRAMBuyDate[RAMCount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                //Attach index sprite
                RAMInventory = AddPartToInv(RAMCount, RAMInventory);
                // Assigned after the array is grown so that BuildRestrictions holds the new,
                // longer array.
                BuildRestrScript.RAMInventorySlot = RAMInventory;
                RAMIndex = AddPartReturnIndex(RAMIndex, RAMCount);
                RAMIndex[RAMCount - 1] = Part.GetComponent<RAMInfo>().Index;
                PlayerPrefs.SetInt("RAMCount", RAMCount);
                PlayerPrefsX.SetIntArray("RAMIndex", RAMIndex);
                PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
                PlayerPrefsX.SetIntArray("OCRAMInventory", OCRAMInventory);
                PlayerPrefsX.SetIntArray("InventoryRAMPrice", InventoryRAMPrice);
                PlayerPrefsX.SetIntArray("InventoryRAMBuyDate", InventoryRAMBuyDate);
                PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
                PlayerPrefsX.SetIntArray("OCTDPRAMInventory", OCTDPRAMInventory);
                break;
            case 3: //Motherboard
                // Motherboards only move price, buy date and prefab index.
                MotherboardCount++;//Add up inventory item counter
                InventoryMOBOPrice = AddPartToInv(MotherboardCount, InventoryMOBOPrice);
                InventoryMOBOPrice[MotherboardCount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryMOBOBuyDate = AddPartToInv(MotherboardCount, InventoryMOBOBuyDate);
                InventoryMOBOBuyDate[MotherboardCount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                // Re-evaluates which parts are available if a motherboard is still found as child
                // 2 of Slot[3] when this runs.
                if (Slot[3].transform.childCount == 3)
                {
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(2).GetComponent<MotherboardInfo>(), "InventoryLoader: AddPart");
                }
                // The button array is grown after the restriction check, so that check sees the
                // previous MOBOInventory.
                MOBOInventory = AddPartToInv(MotherboardCount, MOBOInventory);
                BuildRestrScript.MOBOInventorySlot = MOBOInventory;
                MotherboardIndex = AddPartReturnIndex(MotherboardIndex, MotherboardCount);
                MotherboardIndex[MotherboardCount - 1] = Part.GetComponent<MotherboardInfo>().Index;
                PlayerPrefs.SetInt("MoboCount", MotherboardCount);
                PlayerPrefsX.SetIntArray("MoboIndex", MotherboardIndex);
                PlayerPrefsX.SetIntArray("InventoryMoboPrice", InventoryMOBOPrice);
                PlayerPrefsX.SetIntArray("InventoryMoboBuyDate", InventoryMOBOBuyDate);
                break;
            case 4: //DATA Drive
                DATACount++;//Add up inventory item counter            
                InventoryDATAPrice = AddPartToInv(DATACount, InventoryDATAPrice);
                InventoryDATAPrice[DATACount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryDATABuyDate = AddPartToInv(DATACount, InventoryDATABuyDate);
                InventoryDATABuyDate[DATACount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                // Drives move only price, date and prefab index.
                DATAInventory = AddPartToInv(DATACount, DATAInventory);
                //Attach index sprite to pc part
                BuildRestrScript.DATAInventorySlot = DATAInventory;
                // The index is read from the DATAInfo component, so drive prefabs must carry one.
                DATAIndex = AddPartReturnIndex(DATAIndex, DATACount);
                DATAIndex[DATACount - 1] = Part.GetComponent<DATAInfo>().Index;

                PlayerPrefs.SetInt("DATACount", DATACount);
                PlayerPrefsX.SetIntArray("DATAIndex", DATAIndex);
                PlayerPrefsX.SetIntArray("InventoryDATAPrice", InventoryDATAPrice);
                PlayerPrefsX.SetIntArray("InventoryDATABuyDate", InventoryDATABuyDate);
                break;
            case 5: //PSU
                // PSUs move only price, date and prefab index.
                PSUCount++;//Add up inventory item counter
                InventoryPSUPrice = AddPartToInv(PSUCount, InventoryPSUPrice);
                InventoryPSUPrice[PSUCount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryPSUBuyDate = AddPartToInv(PSUCount, InventoryPSUBuyDate);
                InventoryPSUBuyDate[PSUCount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                PSUInventory = AddPartToInv(PSUCount, PSUInventory);
                BuildRestrScript.PSUInventorySlot = PSUInventory;
                PSUIndex = AddPartReturnIndex(PSUIndex, PSUCount);
                // PSU prefab index comes from PSUInfo.
                PSUIndex[PSUCount - 1] = Part.GetComponent<PSUInfo>().Index;
                PlayerPrefs.SetInt("PSUCount", PSUCount);
                PlayerPrefsX.SetIntArray("PSUIndex", PSUIndex);
                PlayerPrefsX.SetIntArray("InventoryPSUPrice", InventoryPSUPrice);
                PlayerPrefsX.SetIntArray("InventoryPSUBuyDate", InventoryPSUBuyDate);
                break;
            case 6: //CPU            
                // CPU overclock moves in thousandths, the same unit used in SlotOC.
                CPUCount++;//Add up inventory item counter
                CPUInventory = AddPartToInv(CPUCount, CPUInventory);
                OCCPUInventory = AddPartToInv(CPUCount, OCCPUInventory);
                OCCPUInventory[CPUCount - 1] = SlotOC[SelectedSlot];
                SlotOC[SelectedSlot] = 0;
                OCTDPCPUInventory = AddPartToInv(CPUCount, OCTDPCPUInventory);
                OCTDPCPUInventory[CPUCount - 1] = SlotOCTDP[SelectedSlot];
                SlotOCTDP[SelectedSlot] = 0;
                InventoryCPUPrice = AddPartToInv(CPUCount, InventoryCPUPrice);
                InventoryCPUPrice[CPUCount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryCPUBuyDate = AddPartToInv(CPUCount, InventoryCPUBuyDate);
                InventoryCPUBuyDate[CPUCount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                CPUIndex = AddPartReturnIndex(CPUIndex, CPUCount);
                BuildRestrScript.CPUInventorySlot = CPUInventory;
                CPUIndex[CPUCount - 1] = Part.GetComponent<ProcessorInfo>().Index;
                PlayerPrefs.SetInt("CPUCount", CPUCount);
                PlayerPrefsX.SetIntArray("CPUIndex", CPUIndex);
                PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
                PlayerPrefsX.SetIntArray("OCCPUInventory", OCCPUInventory);
                PlayerPrefsX.SetIntArray("InventoryCPUPrice", InventoryCPUPrice);
                PlayerPrefsX.SetIntArray("InventoryCPUBuyDate", InventoryCPUBuyDate);
                PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
                PlayerPrefsX.SetIntArray("OCTDPCPUInventory", OCTDPCPUInventory);
                break;
            // Cases 7 to 11 fall through to the same code as RAM slot 2, so any of the six RAM
            // slots returns RAM to one shared list.
            case 7: //RAM
            case 8:
            case 9:
            case 10:
            case 11:
                RAMCount++; //Add up inventory item counter
                OCRAMInventory = AddPartToInv(RAMCount, OCRAMInventory);
                OCRAMInventory[RAMCount - 1] = SlotOC[SelectedSlot];
                SlotOC[SelectedSlot] = 0;
                OCTDPRAMInventory = AddPartToInv(RAMCount, OCTDPRAMInventory);
                OCTDPRAMInventory[RAMCount - 1] = SlotOCTDP[SelectedSlot];
                SlotOCTDP[SelectedSlot] = 0;
                InventoryRAMPrice = AddPartToInv(RAMCount, InventoryRAMPrice);
                InventoryRAMPrice[RAMCount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryRAMBuyDate = AddPartToInv(RAMCount, InventoryRAMBuyDate);
                InventoryRAMBuyDate[RAMCount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                //Attach index sprite
                RAMInventory = AddPartToInv(RAMCount, RAMInventory);
                BuildRestrScript.RAMInventorySlot = RAMInventory;
                RAMIndex = AddPartReturnIndex(RAMIndex, RAMCount);
                RAMIndex[RAMCount - 1] = Part.GetComponent<RAMInfo>().Index;
                PlayerPrefs.SetInt("RAMCount", RAMCount);
                PlayerPrefsX.SetIntArray("RAMIndex", RAMIndex);
                PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
                PlayerPrefsX.SetIntArray("OCRAMInventory", OCRAMInventory);
                PlayerPrefsX.SetIntArray("InventoryRAMPrice", InventoryRAMPrice);
                PlayerPrefsX.SetIntArray("InventoryRAMBuyDate", InventoryRAMBuyDate);
                PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
                PlayerPrefsX.SetIntArray("OCTDPRAMInventory", OCTDPRAMInventory);
                break;
            case 12:
                // Cases keep no overclock or power data.
                CaseCount++;
                InventoryCasePrice = AddPartToInv(CaseCount, InventoryCasePrice);
                InventoryCasePrice[CaseCount - 1] = SlotPrice[SelectedSlot];
                SlotPrice[SelectedSlot] = 0;

                InventoryCaseBuyDate = AddPartToInv(CaseCount, InventoryCaseBuyDate);
                InventoryCaseBuyDate[CaseCount - 1] = SlotBuyDate[SelectedSlot];
                SlotBuyDate[SelectedSlot] = 0;

                CaseInventory = AddPartToInv(CaseCount, CaseInventory);
                //Attach index sprite to pc part
                BuildRestrScript.CaseInventorySlot = CaseInventory;
                CaseIndex = AddPartReturnIndex(CaseIndex, CaseCount);
                // Cases take their prefab index from the generic Index component rather than a
                // type-specific info component.
                CaseIndex[CaseCount - 1] = Part.GetComponent<Index>().index;

                PlayerPrefs.SetInt("CaseCount", CaseCount);
                PlayerPrefsX.SetIntArray("CaseIndex", CaseIndex);
                PlayerPrefsX.SetIntArray("InventoryCasePrice", InventoryCasePrice);
                PlayerPrefsX.SetIntArray("InventoryCaseBuyDate", InventoryCaseBuyDate);
                break;
        }

        // Saved after every branch. Slot buy dates are zeroed in memory above, but this method
        // does not save them.
        PlayerPrefsX.SetIntArray("SlotPrice" + selectedPC, SlotPrice);
        PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
        // The part has left the PC, so UiManager is told it was removed from this slot and build.
        UIScript.RemovedPartFromPC(Part, SelectedSlot, selectedPC);
        // Refreshes the case sprites in case slot 12 was just emptied.
        ChangedPCCase();
        // Saves enhanced flags for the inventory and the current build's slots.
        SyncInventory();
    }
    /// <summary>
    /// Removes a part from inventory
    /// </summary>
    /// <param name="Part">The part itself</param>
    /// <param name="SelectedSlot">The slot the part used to be in</param>
    /// <param name="placeIndex">What index the inventory box has with the itemBox</param>
    public void RemovePart(GameObject Part, int SelectedSlot, int placeIndex)
    {
        // Fits the inventory part at position placeIndex into slot SelectedSlot of the current
        // build. Slot arrays are reloaded first, each inventory value at placeIndex is copied into
        // the slot, and the category arrays are compacted before the count is decremented.
        selectedPC = PlayerPrefs.GetInt("selectedPC");
        SlotOC = PlayerPrefsX.GetIntArray("SlotOC" + selectedPC, 0, 13);
        SlotOCTDP = PlayerPrefsX.GetIntArray("SlotOCTDP" + selectedPC, 0, 13);
        SlotPrice = PlayerPrefsX.GetIntArray("SlotPrice" + selectedPC, 0, 13);
        SlotBuyDate = PlayerPrefsX.GetIntArray("SlotBuyDate" + selectedPC, 0, 13);
        // With GPUCount 3 and placeIndex 0, values [a, b, c] become [b, c], the slot receives a,
        // and the shifted buttons' placeIndex drop from 1 and 2 to 0 and 1.
        switch (SelectedSlot)
        {
            case 1: //GPU
                // The button array is compacted first, using the count before the decrement. That
                // call also lowers the placeIndex of each shifted button.
                GPUInventory = RemovePartFromInv(GPUInventory, GPUCount, SelectedSlot, placeIndex);
                // The index array uses the same count and position, so it stays aligned with the
                // buttons.
                GPUIndex = RemovePartReturnIndex(GPUIndex, GPUCount, placeIndex);

                // Each value is read at placeIndex before its array is compacted, because
                // compaction shifts the next part into that position.
                SlotOC[SelectedSlot] = OCGPUInventory[placeIndex];
                OCGPUInventory[placeIndex] = 0;
                OCGPUInventory = RemovePartFromInv(OCGPUInventory, GPUCount, SelectedSlot, placeIndex);

                SlotOCTDP[SelectedSlot] = OCTDPGPUInventory[placeIndex];
                OCTDPGPUInventory[placeIndex] = 0;
                OCTDPGPUInventory = RemovePartFromInv(OCTDPGPUInventory, GPUCount, SelectedSlot, placeIndex);

                SlotPrice[SelectedSlot] = InventoryGPUPrice[placeIndex];
               InventoryGPUPrice[placeIndex] = 0;
                InventoryGPUPrice = RemovePartFromInv(InventoryGPUPrice, GPUCount, SelectedSlot, placeIndex);

                SlotBuyDate[SelectedSlot] = InventoryGPUBuyDate[placeIndex];
                InventoryGPUBuyDate[placeIndex] = 0;
                InventoryGPUBuyDate = RemovePartFromInv(InventoryGPUBuyDate, GPUCount, SelectedSlot, placeIndex);

                BuildRestrScript.GPUInventorySlot = GPUInventory;
                // The count drops only after every array has been compacted with the old count.
                // Decrementing earlier would make each helper drop one element too many.
                GPUCount--;
                PlayerPrefs.SetInt("GPUCount", GPUCount);
                PlayerPrefsX.SetIntArray("GPUIndex", GPUIndex);
                PlayerPrefsX.SetIntArray("OCGPUInventory", OCGPUInventory);
                PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
                PlayerPrefsX.SetIntArray("InventoryGPUPrice", InventoryGPUPrice);
                PlayerPrefsX.SetIntArray("InventoryGPUBuyDate", InventoryGPUBuyDate);
                PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
                PlayerPrefsX.SetIntArray("OCTDPGPUInventory", OCTDPGPUInventory);
                break;
            case 2: //RAM 1
            case 7: //RAM 2
            case 8: //RAM 3
            case 9: //RAM 4
            case 10: // RAM 5
            case 11: // RAM 6
                // All six RAM slots take from the shared RAM inventory. SelectedSlot only chooses
                // which slot's entries receive the values.
                Debug.Log("REMOVING RAM from inv");
                // Same order as the GPU branch: buttons first, then the index, then each value
                // array read and compacted.
                RAMInventory = RemovePartFromInv(RAMInventory, RAMCount, SelectedSlot, placeIndex);
                RAMIndex = RemovePartReturnIndex(RAMIndex, RAMCount, placeIndex);

                SlotOC[SelectedSlot] = OCRAMInventory[placeIndex];
                OCRAMInventory[placeIndex] = 0;
                OCRAMInventory = RemovePartFromInv(OCRAMInventory, RAMCount, SelectedSlot, placeIndex);
                
                SlotOCTDP[SelectedSlot] = OCTDPRAMInventory[placeIndex];
                OCTDPRAMInventory[placeIndex] = 0;
                OCTDPRAMInventory = RemovePartFromInv(OCTDPRAMInventory, RAMCount, SelectedSlot, placeIndex);

                SlotPrice[SelectedSlot] = InventoryRAMPrice[placeIndex];
                InventoryRAMPrice[placeIndex] = 0;
                InventoryRAMPrice = RemovePartFromInv(InventoryRAMPrice, RAMCount, SelectedSlot, placeIndex);

                SlotBuyDate[SelectedSlot] = InventoryRAMBuyDate[placeIndex];
                InventoryRAMBuyDate[placeIndex] = 0;
                InventoryRAMBuyDate = RemovePartFromInv(InventoryRAMBuyDate, RAMCount, SelectedSlot, placeIndex);


                BuildRestrScript.RAMInventorySlot = RAMInventory;
                RAMCount--;
                PlayerPrefs.SetInt("RAMCount", RAMCount);
                PlayerPrefsX.SetIntArray("RAMIndex", RAMIndex);
                PlayerPrefsX.SetIntArray("OCRAMInventory", OCRAMInventory);
                PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
                PlayerPrefsX.SetIntArray("InventoryRAMPrice", InventoryRAMPrice);
                PlayerPrefsX.SetIntArray("InventoryRAMBuyDate", InventoryRAMBuyDate);
                PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
                PlayerPrefsX.SetIntArray("OCTDPRAMInventory", OCTDPRAMInventory);
                break;
            case 3: //MOBO
                // BuildRestrictions is given the compacted motherboard button array straight away.
                MOBOInventory = RemovePartFromInv(MOBOInventory, MotherboardCount, SelectedSlot, placeIndex);
                BuildRestrScript.MOBOInventorySlot = MOBOInventory;
                MotherboardIndex = RemovePartReturnIndex(MotherboardIndex, MotherboardCount, placeIndex);
                // Motherboards only carry price and buy date into the slot.
                SlotPrice[SelectedSlot] = InventoryMOBOPrice[placeIndex];
                InventoryMOBOPrice[placeIndex] = 0;
                InventoryMOBOPrice = RemovePartFromInv(InventoryMOBOPrice, MotherboardCount, SelectedSlot, placeIndex);
                SlotBuyDate[SelectedSlot] = InventoryMOBOBuyDate[placeIndex];
                InventoryMOBOBuyDate[placeIndex] = 0;
                InventoryMOBOBuyDate = RemovePartFromInv(InventoryMOBOBuyDate, MotherboardCount, SelectedSlot, placeIndex);

                // Re-checks part availability against the motherboard found as child 2 of Slot[3]
                // at this moment.
                if (Slot[3].transform.childCount == 3)
                {
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(2).GetComponent<MotherboardInfo>(), "InventoryLoader: RemovePart()");
                }
                // Decremented after all compactions, matching the other branches.
                MotherboardCount--;
                PlayerPrefs.SetInt("MoboCount", MotherboardCount);
                PlayerPrefsX.SetIntArray("MoboIndex", MotherboardIndex);
                PlayerPrefsX.SetIntArray("InventoryMoboPrice", InventoryMOBOPrice);
                PlayerPrefsX.SetIntArray("InventoryMoboBuyDate", InventoryMOBOBuyDate);

                break;
            case 4: //DATA Drive
                // Drive data is compacted the same way, with no overclock fields.
                DATAInventory = RemovePartFromInv(DATAInventory, DATACount, SelectedSlot, placeIndex);
                BuildRestrScript.DATAInventorySlot = DATAInventory;
                DATAIndex = RemovePartReturnIndex(DATAIndex, DATACount, placeIndex);
                SlotPrice[SelectedSlot] = InventoryDATAPrice[placeIndex];
                InventoryDATAPrice[placeIndex] = 0;
                InventoryDATAPrice = RemovePartFromInv(InventoryDATAPrice, DATACount, SelectedSlot, placeIndex);
                SlotBuyDate[SelectedSlot] = InventoryDATABuyDate[placeIndex];
                InventoryDATABuyDate[placeIndex] = 0;
                InventoryDATABuyDate = RemovePartFromInv(InventoryDATABuyDate, DATACount, SelectedSlot, placeIndex);

                DATACount--;
                PlayerPrefs.SetInt("DATACount", DATACount);
                PlayerPrefsX.SetIntArray("DATAIndex", DATAIndex);
                PlayerPrefsX.SetIntArray("InventoryDATAPrice", InventoryDATAPrice);
                PlayerPrefsX.SetIntArray("InventoryDATABuyDate", InventoryDATABuyDate);
                break;
            case 5: //PSU
                // PSU data is compacted the same way, with no overclock fields.
                PSUInventory = RemovePartFromInv(PSUInventory, PSUCount, SelectedSlot, placeIndex);
                BuildRestrScript.PSUInventorySlot = PSUInventory;
                PSUIndex = RemovePartReturnIndex(PSUIndex, PSUCount, placeIndex);

                SlotPrice[SelectedSlot] = InventoryPSUPrice[placeIndex];
                InventoryPSUPrice[placeIndex] = 0;
                InventoryPSUPrice = RemovePartFromInv(InventoryPSUPrice, PSUCount, SelectedSlot, placeIndex);
                SlotBuyDate[SelectedSlot] = InventoryPSUBuyDate[placeIndex];
                InventoryPSUBuyDate[placeIndex] = 0;
                InventoryPSUBuyDate = RemovePartFromInv(InventoryPSUBuyDate, PSUCount, SelectedSlot, placeIndex);
                PSUCount--;
                PlayerPrefs.SetInt("PSUCount", PSUCount);
                PlayerPrefsX.SetIntArray("PSUIndex", PSUIndex);
                PlayerPrefsX.SetIntArray("InventoryPSUPrice", InventoryPSUPrice);
                PlayerPrefsX.SetIntArray("InventoryPSUBuyDate", InventoryPSUBuyDate);
                break;
            case 6: //CPU
                // CPU overclock and power move into the slot in the same units they are stored in.
                CPUInventory = RemovePartFromInv(CPUInventory, CPUCount, SelectedSlot, placeIndex);
                BuildRestrScript.CPUInventorySlot = CPUInventory;
                CPUIndex = RemovePartReturnIndex(CPUIndex, CPUCount, placeIndex);
                SlotOC[SelectedSlot] = OCCPUInventory[placeIndex];
                OCCPUInventory[placeIndex] = 0;
                OCCPUInventory = RemovePartFromInv(OCCPUInventory, CPUCount, SelectedSlot, placeIndex);
                SlotOCTDP[SelectedSlot] = OCTDPCPUInventory[placeIndex];
                OCTDPCPUInventory[placeIndex] = 0;
                OCTDPCPUInventory = RemovePartFromInv(OCTDPCPUInventory, CPUCount, SelectedSlot, placeIndex);
                SlotPrice[SelectedSlot] = InventoryCPUPrice[placeIndex];
                InventoryCPUPrice[placeIndex] = 0;
                InventoryCPUPrice = RemovePartFromInv(InventoryCPUPrice, CPUCount, SelectedSlot, placeIndex);

                SlotBuyDate[SelectedSlot] = InventoryCPUBuyDate[placeIndex];
                InventoryCPUBuyDate[placeIndex] = 0;
                InventoryCPUBuyDate = RemovePartFromInv(InventoryCPUBuyDate, CPUCount, SelectedSlot, placeIndex);
                CPUCount--;
                PlayerPrefs.SetInt("CPUCount", CPUCount);
                PlayerPrefsX.SetIntArray("CPUIndex", CPUIndex);
                PlayerPrefsX.SetIntArray("OCCPUInventory", OCCPUInventory);
                PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
                PlayerPrefsX.SetIntArray("InventoryCPUPrice", InventoryCPUPrice);
                PlayerPrefsX.SetIntArray("InventoryCPUBuyDate", InventoryCPUBuyDate);
                PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
                PlayerPrefsX.SetIntArray("OCTDPCPUInventory", OCTDPCPUInventory);
                break;
            case 12:
                // Case data is compacted the same way. Case sprites update through ChangedPCCase
                // below.
                CaseInventory = RemovePartFromInv(CaseInventory, CaseCount, SelectedSlot, placeIndex);
                BuildRestrScript.CaseInventorySlot = CaseInventory;
                CaseIndex = RemovePartReturnIndex(CaseIndex, CaseCount, placeIndex);
                SlotPrice[SelectedSlot] = InventoryCasePrice[placeIndex];
                InventoryCasePrice[placeIndex] = 0;
                InventoryCasePrice = RemovePartFromInv(InventoryCasePrice, CaseCount, SelectedSlot, placeIndex);
                SlotBuyDate[SelectedSlot] = InventoryCaseBuyDate[placeIndex];
                InventoryCaseBuyDate[placeIndex] = 0;
                InventoryCaseBuyDate = RemovePartFromInv(InventoryCaseBuyDate, CaseCount, SelectedSlot, placeIndex);
                CaseCount--;
                PlayerPrefs.SetInt("CaseCount", CaseCount);
                PlayerPrefsX.SetIntArray("CaseIndex", CaseIndex);
                PlayerPrefsX.SetIntArray("InventoryCasePrice", InventoryCasePrice);
                PlayerPrefsX.SetIntArray("InventoryCaseBuyDate", InventoryCaseBuyDate);
                break;
        }

        // Price and buy date are saved for the current build after any branch.
        PlayerPrefsX.SetIntArray("SlotPrice" + selectedPC, SlotPrice);
        PlayerPrefsX.SetIntArray("SlotBuyDate" + selectedPC, SlotBuyDate);
        // The part is now in the PC, so UiManager is told it was added to this slot and build.
        UIScript.AddedPartToPC(Part, SelectedSlot, selectedPC);
        // Updates case sprites if a case was just fitted.
        ChangedPCCase();
        // Saves the enhanced flags after the change.
        SyncInventory();
    }


    /// <summary>
    /// Saves the enhanced state of inventory and slot parts
    /// </summary>
    public void SyncInventory()
    {
        // Rebuilds the three inventory enhanced arrays at the current counts and fills them from
        // each button's child PowerInfo. It then records the enhanced state of the current build's
        // GPU, RAM and CPU slots and saves all of it.
        EnhancedGPU = new bool[GPUCount];
        EnhancedRAM = new bool[RAMCount];
        EnhancedCPU = new bool[CPUCount];
        Debug.Log("GPUCount: " + GPUCount);
        Debug.Log("RAMCount: " + RAMCount);
        Debug.Log("CPUCount: " + CPUCount);
        // Indexes by button array length into arrays sized by count, so each button array's length
        // must equal its count. Null buttons leave false.
        for (int i = 0; i < GPUInventory.Length; i++)
        {
            if (GPUInventory[i] != null)
                EnhancedGPU[i] = GPUInventory[i].GetComponentInChildren<PowerInfo>().Enhanced;
        }
        for (int i = 0; i < RAMInventory.Length; i++)
        {
            if (RAMInventory[i] != null)
                EnhancedRAM[i] = RAMInventory[i].GetComponentInChildren<PowerInfo>().Enhanced;
        }
        for (int i = 0; i < CPUInventory.Length; i++)
        {
            if (CPUInventory[i] != null)
                EnhancedCPU[i] = CPUInventory[i].GetComponentInChildren<PowerInfo>().Enhanced;
        }
        // Saved as whole arrays. GetGPUInventory, GetRAMInventory and GetCPUInventory read them
        // back at start.
        PlayerPrefsX.SetBoolArray("EnhancedGPUInv", EnhancedGPU);
        PlayerPrefsX.SetBoolArray("EnhancedRAMInv", EnhancedRAM);
        PlayerPrefsX.SetBoolArray("EnhancedCPUInv", EnhancedCPU);

        // These defaults are replaced below by what is currently in the slots.
        bool GPUEnhanced = PlayerPrefsX.GetBool("EnhancedGPUSlot" + selectedPC, false);
        bool RAM1Enhanced = PlayerPrefsX.GetBool("EnhancedRAMSlot" + selectedPC, false);
        bool RAM2Enhanced = PlayerPrefsX.GetBool("EnhancedRAM2Slot" + selectedPC, false);
        bool RAM3Enhanced = PlayerPrefsX.GetBool("EnhancedRAM3Slot" + selectedPC, false);
        bool RAM4Enhanced = PlayerPrefsX.GetBool("EnhancedRAM4Slot" + selectedPC, false);
        bool RAM5Enhanced = PlayerPrefsX.GetBool("EnhancedRAM5Slot" + selectedPC, false);
        bool RAM6Enhanced = PlayerPrefsX.GetBool("EnhancedRAM6Slot" + selectedPC, false);
        bool CPUEnhanced = PlayerPrefsX.GetBool("EnhancedCPUSlot" + selectedPC, false);

        // The code treats three children as a filled slot and reads PowerInfo from the part under
        // it. An empty slot records false.
        if (Slot[1].transform.childCount == 3)
            GPUEnhanced = Slot[1].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            GPUEnhanced = false;
        if (Slot[2].transform.childCount == 3)
            RAM1Enhanced = Slot[2].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            RAM1Enhanced = false;
        // RAM slots 7 to 11 map to keys RAM2 to RAM6, and slot 2 maps to the plain
        // "EnhancedRAMSlot" key.
        if (Slot[7].transform.childCount == 3)
            RAM2Enhanced = Slot[7].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            RAM2Enhanced = false;
        if (Slot[8].transform.childCount == 3)
            RAM3Enhanced = Slot[8].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            RAM3Enhanced = false;
        if (Slot[9].transform.childCount == 3)
            RAM4Enhanced = Slot[9].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            RAM4Enhanced = false;
        if (Slot[10].transform.childCount == 3)
            RAM5Enhanced = Slot[10].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            RAM5Enhanced = false;
        if (Slot[11].transform.childCount == 3)
            RAM6Enhanced = Slot[11].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            RAM6Enhanced = false;
        // CPU slot 6 has its own key.
        if (Slot[6].transform.childCount == 3)
            CPUEnhanced = Slot[6].transform.GetComponentInChildren<PowerInfo>().Enhanced;
        else
            CPUEnhanced = false;

        // Saved under the current build's suffix. LoadInsertedParts reads them back when it refits
        // that build.
        PlayerPrefsX.SetBool("EnhancedGPUSlot" + selectedPC, GPUEnhanced);
        PlayerPrefsX.SetBool("EnhancedRAMSlot" + selectedPC, RAM1Enhanced);
        PlayerPrefsX.SetBool("EnhancedRAM2Slot" + selectedPC, RAM2Enhanced);
        PlayerPrefsX.SetBool("EnhancedRAM3Slot" + selectedPC, RAM3Enhanced);
        PlayerPrefsX.SetBool("EnhancedRAM4Slot" + selectedPC, RAM4Enhanced);
        PlayerPrefsX.SetBool("EnhancedRAM5Slot" + selectedPC, RAM5Enhanced);
        PlayerPrefsX.SetBool("EnhancedRAM6Slot" + selectedPC, RAM6Enhanced);
        PlayerPrefsX.SetBool("EnhancedCPUSlot" + selectedPC, CPUEnhanced);
    }

    /// <summary>
    /// Removes a part from the current build without adding it to inventory. The slot's key is
    /// deleted so the slot reads as empty next time, its four slot values are zeroed and saved, and
    /// the part object is destroyed.
    /// </summary>
    public void DeletePartFromSlot(GameObject Part, int SelectedSlot)
    {
        // Slot arrays are reloaded first so that only this one slot's entries change in the saved
        // data.
        selectedPC = PlayerPrefs.GetInt("selectedPC");
        SlotOC = PlayerPrefsX.GetIntArray("SlotOC" + selectedPC, 0, 13);
        SlotOCTDP = PlayerPrefsX.GetIntArray("SlotOCTDP" + selectedPC, 0, 13);
        SlotPrice = PlayerPrefsX.GetIntArray("SlotPrice" + selectedPC, 0, 13);
        SlotBuyDate = PlayerPrefsX.GetIntArray("SlotBuyDate" + selectedPC, 0, 13);
        // Deleting the key makes PlayerPrefs.GetInt return 0, which LoadInsertedParts and
        // ChangedPCCase treat as an empty slot.
        PlayerPrefs.DeleteKey("Slot[" + SelectedSlot + "]Part" + selectedPC);
        SlotOC[SelectedSlot] = 0;
        SlotOCTDP[SelectedSlot] = 0;
        SlotPrice[SelectedSlot] = 0;
        SlotBuyDate[SelectedSlot] = 0;
        PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
        PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
        PlayerPrefsX.SetIntArray("SlotPrice" + selectedPC, SlotPrice);
        PlayerPrefsX.SetIntArray("SlotBuyDate" + selectedPC, SlotBuyDate);
        // Destroys the part object passed in. Unity carries out Destroy at the end of the frame.
        Destroy(Part);
        Debug.Log("Deleting part from slot");
        // Re-saves the enhanced flags for the inventory and the current build.
        SyncInventory();
    }
    //---------------------------------------------------ADDITIONAL FUNCTIONS------------------------------------------
    //Adds part to inventory of PrefabS
    GameObject[] AddPartToInv(int count, GameObject[] array)
    {
        // Returns a new array of length count holding the first count - 1 old elements, so the
        // last position is null. For example [x, y] with count 3 becomes [x, y, null]. The old
        // array must have at least count - 1 entries.
        GameObject[] tempPrefabs = array;//Create temporary array (that has the old list)
        array = new GameObject[count]; ///Slots in the new array.
        for (int i = 0; i < count - 1; i++)
        {
            array[i] = tempPrefabs[i]; //tempPrefabs is the old array, which is being copied to the new array
        }
        // The caller has to store the returned array because the parameter only refers to the new
        // array locally.
        return array;
    }
    //Adds part to inventory of Enumerator
    int[] AddPartToInv(int count, int[] array)
    {
        // Integer version of the same growth. For example [5, 7] with count 3 becomes [5, 7, 0].
        int[] tempPrefabs = array;//Create temporary array (that has the old list)
        array = new int[count]; ///Slots in the new array.
        for (int i = 0; i < count - 1; i++)
        {
            array[i] = tempPrefabs[i]; //tempPrefabs is the old array, which is being copied to the new array
        }
        return array;
    }
    //Removes one part from GameObject arrays
    public GameObject[] RemovePartFromInv(GameObject[] Inventory, int count, int SelectedSlot, int placeIndex)
    {
        //Move all following prefabs one place back
        for (int i = placeIndex; i < count - 1; i++)
        {
            // Shifts each later button one place left. Every button in positions placeIndex + 1 to
            // count - 1 must be non-null and carry an ItemBox.
            Inventory[i] = Inventory[i + 1];
            // Lowers the stored position of the button that just moved, so placeIndex keeps
            // matching the array. With [A, B, C, D] and placeIndex 1, C goes from 2 to 1 and D
            // from 3 to 2.
            Inventory[i + 1].GetComponent<ItemBox>().placeIndex--;
        }
        // After the shift the last position holds a duplicate of the previous element. Copying
        // only count - 1 elements drops it, giving [A, C, D] in the example.
        GameObject[] TempPrefabs = Inventory;
        Inventory = new GameObject[count - 1];
        for (int i = 0; i < count - 1; i++)
        {
            Inventory[i] = TempPrefabs[i];
        }
        return Inventory;
    }
    //Removes one enumerator from int arrays
    public int[] RemovePartFromInv(int[] Inventory, int count, int SelectedSlot, int placeIndex)
    {
        //Move all following values one place back
        for (int i = placeIndex; i < count - 1; i++)
        {
            // Shifts integer values left the same way; there are no buttons to renumber.
            Inventory[i] = Inventory[i + 1];
        }
        // Returns count - 1 elements. For example [4, 8, 2] with placeIndex 0 becomes [8, 2].
        int[] TempPrefabs = Inventory;
        Inventory = new int[count - 1];
        for (int i = 0; i < count - 1; i++)
        {
            Inventory[i] = TempPrefabs[i];
        }
        return Inventory;
    }
    /// <summary>
    /// Same removal for index arrays. The local count decrement does not change the caller's count,
    /// so callers decrement their own count afterwards.
    /// </summary>
    int[] RemovePartReturnIndex(int[] Index, int count, int placeIndex)
    {
        for (int i = placeIndex; i < count - 1; i++)
        {
            Index[i] = Index[i + 1];
        }
        count--;
        int[] TempPrefabs = Index;
        Index = new int[count];
        for (int i = 0; i < count; i++)
        {
            Index[i] = TempPrefabs[i];
        }
        return Index;
    }
    /// <summary>
    /// Same growth as the integer AddPartToInv, leaving the new last index at 0 for the caller to
    /// set.
    /// </summary>
    int[] AddPartReturnIndex(int[] Index, int count)
    {
        int[] TempPrefabs = Index;
        Index = new int[count];
        for (int i = 0; i < count - 1; i++)
        {
            Index[i] = TempPrefabs[i];
        }

        return Index;
    }
    //Save out overclock amount chosen in inventory
    public void SaveOverclockedPart(GameObject Part, int SelectedSlot, int OCAmmount, int OCTDP)
    {
        // Saves an overclock and its power for one slot of the current build. The new values are
        // applied to the part the next time the build is fitted from saved data.
        selectedPC = PlayerPrefs.GetInt("selectedPC");
        SlotOC = PlayerPrefsX.GetIntArray("SlotOC" + selectedPC, 0, 13);
        SlotOCTDP = PlayerPrefsX.GetIntArray("SlotOCTDP" + selectedPC, 0, 13);
        SlotOC[SelectedSlot] = OCAmmount;
        SlotOCTDP[SelectedSlot] = OCTDP;
        PlayerPrefsX.SetIntArray("SlotOC" + selectedPC, SlotOC);
        PlayerPrefsX.SetIntArray("SlotOCTDP" + selectedPC, SlotOCTDP);
    }


    /// <summary>
    /// Copies every old element into a new array of length count, so count must be at least the old
    /// length. A shorter old array is padded with zeros, for example [3] with count 3 becomes [3,
    /// 0, 0].
    /// </summary>
    public int[] ResizeArray(int count, int[] array)
    {
        int[] tempArray = array;
        array = new int[count]; ///Slots in the new array.
        for (int i = 0; i < tempArray.Length; i++)
        {
            array[i] = tempArray[i]; //tempArray is the old array, which is being copied to the new array
        }
        return array;
    }

    /// <summary>
    /// The extra bound check lets this bool version also shrink. For example old length 5 with
    /// count 3 keeps the first 3 flags.
    /// </summary>
    public bool[] ResizeArray(int count, bool[] array)
    {
        bool[] tempArray = array;
        array = new bool[count]; ///Slots in the new array.
        for (int i = 0; i < tempArray.Length; i++)
        {
            // Skips any old element that does not fit in the new length.
            if (i < array.Length && i < tempArray.Length)
                array[i] = tempArray[i]; //tempArray is the old array, which is being copied to the new array
        }
        return array;
    }
    #region GetAndLoadFunctions
    /// <summary>
    /// Reads the saved GPU count and arrays, including the enhanced flags, and then builds the GPU
    /// buttons.
    /// </summary>
    public void GetGPUInventory()
    {
        GPUCount = PlayerPrefs.GetInt("GPUCount");
        GPUIndex = PlayerPrefsX.GetIntArray("GPUIndex");
        OCGPUInventory = PlayerPrefsX.GetIntArray("OCGPUInventory", 0, GPUCount);
        OCTDPGPUInventory = PlayerPrefsX.GetIntArray("OCTDPGPUInventory", 0, GPUCount);
        InventoryGPUPrice = PlayerPrefsX.GetIntArray("InventoryGPUPrice", 0, GPUCount);
        InventoryGPUBuyDate = PlayerPrefsX.GetIntArray("InventoryGPUBuyDate", 0, GPUCount);
        EnhancedGPU = PlayerPrefsX.GetBoolArray("EnhancedGPUInv", false, GPUCount);
        LoadGPUInventory();
    }
    /// <summary>
    /// Creates one button per saved GPU under ListGPU and instantiates prefab GPUIndex[i] inside
    /// it. It then applies the saved overclock, power, enhanced flag, price and date and sets the
    /// button's placeIndex to i.
    /// </summary>
    public void LoadGPUInventory()
    {
        // The overclock, power and enhanced arrays are padded to the count so that a saved array
        // shorter than the count can still be indexed up to GPUCount - 1.
        GPUInventory = new GameObject[GPUCount];
        OCGPUInventory = ResizeArray(GPUCount, OCGPUInventory);
        OCTDPGPUInventory = ResizeArray(GPUCount, OCTDPGPUInventory);
        EnhancedGPU = ResizeArray(GPUCount, EnhancedGPU);
        // BuildRestrictions gets its own array filled with the same buttons, rather than a
        // reference to GPUInventory.
        BuildRestrScript.GPUInventorySlot = new GameObject[GPUCount];
        for (int i = 0; i < GPUCount; i++)// Update UI
        {
            // The GPU button is parented with its world position kept, unlike the other
            // categories. Its scale is reset to 1 just after.
            GameObject item = Instantiate(ButtonPrefab, ListGPU.transform, true);
            item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            GPUInventory[i] = item;
            // GPUIndex must have at least GPUCount entries, since its length is not adjusted on
            // load.
            GameObject a = Instantiate(ItemPref.GPUPrefabs[GPUIndex[i]], item.transform, false);
            a.transform.localPosition = new Vector3(0, -10);
            a.transform.localScale = new Vector3(1, 1, 1);
            BuildRestrScript.GPUInventorySlot[i] = item;
            // A saved 0 keeps the prefab's clock. Any other value replaces it.
            if (OCGPUInventory[i] != 0)
            {
                a.GetComponent<GraphicsCardInfo>().ClockSpeed = OCGPUInventory[i];
            }
            if (OCTDPGPUInventory[i] != 0)
            {
                a.GetComponent<PowerInfo>().Power = OCTDPGPUInventory[i];
            }
            // Set from the saved flag. EnhancePart then adds the marker and applies the clock
            // bonus only if no overclock was stored.
            a.GetComponent<PowerInfo>().Enhanced = EnhancedGPU[i];
            if (a.GetComponent<PowerInfo>().Enhanced)
            {
                EnhancePart(a, 1, OCGPUInventory[i]);
            }
            a.GetComponent<Price>().boughtPrice = InventoryGPUPrice[i];
            a.GetComponent<Price>().buyDate = InventoryGPUBuyDate[i];
            // Ties this button to position i. RemovePart relies on it when the player takes the
            // part out of inventory.
            item.GetComponent<ItemBox>().placeIndex = i;
        }
    }
    /// <summary>
    /// Reads the saved motherboard data and builds its buttons.
    /// </summary>
    public void GetMotherboardInventory()
    {
        MotherboardCount = PlayerPrefs.GetInt("MoboCount");
        MotherboardIndex = PlayerPrefsX.GetIntArray("MoboIndex");
        InventoryMOBOPrice = PlayerPrefsX.GetIntArray("InventoryMoboPrice", 0, MotherboardCount);
        InventoryMOBOBuyDate = PlayerPrefsX.GetIntArray("InventoryMoboBuyDate", 0, MotherboardCount);
        LoadMotherboardInventory();
    }
    /// <summary>
    /// Creates a button per saved motherboard with its prefab, price, date and placeIndex.
    /// Motherboards carry no overclock or enhanced data.
    /// </summary>
    public void LoadMotherboardInventory()
    {
        BuildRestrScript.MOBOInventorySlot = new GameObject[MotherboardCount];
        MOBOInventory = new GameObject[MotherboardCount];
        for (int i = 0; i < MotherboardCount; i++)// Update UI
        {
            // Buttons here and in the later loaders are parented without keeping world position,
            // and their scale is still reset to 1.
            GameObject item = Instantiate(ButtonPrefab, ListMotherboard.transform, false);
            item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            MOBOInventory[i] = item;
            GameObject a = Instantiate(ItemPref.MOBOPrefabs[MotherboardIndex[i]], item.transform);
            a.transform.localPosition = new Vector3(0, -10);
            a.transform.localScale = new Vector3(1, 1, 1);
            BuildRestrScript.MOBOInventorySlot[i] = item;
            a.GetComponent<Price>().boughtPrice = InventoryMOBOPrice[i];
            a.GetComponent<Price>().buyDate = InventoryMOBOBuyDate[i];
            item.GetComponent<ItemBox>().placeIndex = i;
        }
    }
    /// <summary>
    /// Reads the saved RAM data, including enhanced flags, and builds one shared RAM button list.
    /// </summary>
    public void GetRAMInventory()
    {
        RAMCount = PlayerPrefs.GetInt("RAMCount");
        RAMIndex = PlayerPrefsX.GetIntArray("RAMIndex");
        OCRAMInventory = PlayerPrefsX.GetIntArray("OCRAMInventory", 0, RAMCount);
        OCTDPRAMInventory = PlayerPrefsX.GetIntArray("OCTDPRAMInventory", 0, RAMCount);
        InventoryRAMPrice = PlayerPrefsX.GetIntArray("InventoryRAMPrice", 0, RAMCount);
        InventoryRAMBuyDate = PlayerPrefsX.GetIntArray("InventoryRAMBuyDate", 0, RAMCount);
        EnhancedRAM = PlayerPrefsX.GetBoolArray("EnhancedRAMInv", false, RAMCount);
        LoadRAMInventory();
    }
    /// <summary>
    /// Same steps as the GPU loader, with frequency in place of clock speed.
    /// </summary>
    public void LoadRAMInventory()
    {
        // Padding to RAMCount lets a saved overclock array shorter than the count still be read by
        // position.
        OCRAMInventory = ResizeArray(RAMCount, OCRAMInventory);
        OCTDPRAMInventory = ResizeArray(RAMCount, OCTDPRAMInventory);
        EnhancedRAM = ResizeArray(RAMCount, EnhancedRAM);
        BuildRestrScript.RAMInventorySlot = new GameObject[RAMCount];
        RAMInventory = new GameObject[RAMCount];
        for (int i = 0; i < RAMCount; i++)// Update UI
        {
            GameObject item = Instantiate(ButtonPrefab, ListRAM.transform, false);
            item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            RAMInventory[i] = item;
            GameObject a = Instantiate(ItemPref.RAMPrefabs[RAMIndex[i]], item.transform);
            a.transform.localPosition = new Vector3(0, -10);
            a.transform.localScale = new Vector3(1, 1, 1);
            BuildRestrScript.RAMInventorySlot[i] = item;
            if (OCRAMInventory[i] != 0)
            {
                a.GetComponent<RAMInfo>().Frequency = OCRAMInventory[i];
            }
            if (OCTDPRAMInventory[i] != 0)
            {
                a.GetComponent<PowerInfo>().Power = OCTDPRAMInventory[i];
            }
            a.GetComponent<Price>().boughtPrice = InventoryRAMPrice[i];
            a.GetComponent<Price>().buyDate = InventoryRAMBuyDate[i];
            // Price and date are applied before the enhanced flag. The order has no effect on the
            // result, because EnhancePart only touches the marker and the frequency.
            a.GetComponent<PowerInfo>().Enhanced = EnhancedRAM[i];
            if (a.GetComponent<PowerInfo>().Enhanced)
            {
                EnhancePart(a, 2, OCRAMInventory[i]);
            }
            item.GetComponent<ItemBox>().placeIndex = i;

        }
    }
    /// <summary>
    /// Reads the saved CPU data, including enhanced flags, and builds the CPU buttons.
    /// </summary>
    public void GetCPUInventory()
    {
        CPUCount = PlayerPrefs.GetInt("CPUCount");
        CPUIndex = PlayerPrefsX.GetIntArray("CPUIndex");
        OCCPUInventory = PlayerPrefsX.GetIntArray("OCCPUInventory", 0, CPUCount);
        OCTDPCPUInventory = PlayerPrefsX.GetIntArray("OCTDPCPUInventory", 0, CPUCount);
        InventoryCPUPrice = PlayerPrefsX.GetIntArray("InventoryCPUPrice", 0, CPUCount);
        InventoryCPUBuyDate = PlayerPrefsX.GetIntArray("InventoryCPUBuyDate", 0, CPUCount);
        EnhancedCPU = PlayerPrefsX.GetBoolArray("EnhancedCPUInv", false, CPUCount);
        LoadCPUInventory();
    }
    /// <summary>
    /// Same steps as the GPU loader, except that overclocks are converted from thousandths.
    /// </summary>
    public void LoadCPUInventory()
    {
        OCCPUInventory = ResizeArray(CPUCount, OCCPUInventory);
        OCTDPCPUInventory = ResizeArray(CPUCount, OCTDPCPUInventory);
        EnhancedCPU = ResizeArray(CPUCount, EnhancedCPU);
        BuildRestrScript.CPUInventorySlot = new GameObject[CPUCount];

        CPUInventory = new GameObject[CPUCount];
        for (int i = 0; i < CPUCount; i++)// Update UI
        {
            GameObject item = Instantiate(ButtonPrefab, ListCPU.transform, false);
            item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            CPUInventory[i] = item;
            GameObject a = Instantiate(ItemPref.CPUPrefabs[CPUIndex[i]], item.transform);
            a.transform.localPosition = new Vector3(0, -10);
            a.transform.localScale = new Vector3(1, 1, 1);

            BuildRestrScript.CPUInventorySlot[i] = item;
            if (OCCPUInventory[i] != 0)
            {
                // A saved 3900 becomes a clock of 3.9.
                a.GetComponent<ProcessorInfo>().ClockSpeed = OCCPUInventory[i] / 1000d;
            }
            if (OCTDPCPUInventory[i] != 0)
            {
                a.GetComponent<PowerInfo>().Power = OCTDPCPUInventory[i];
            }
            item.GetComponent<ItemBox>().placeIndex = i;
            a.GetComponent<Price>().boughtPrice = InventoryCPUPrice[i];
            a.GetComponent<Price>().buyDate = InventoryCPUBuyDate[i];
            a.GetComponent<PowerInfo>().Enhanced = EnhancedCPU[i];
            if (a.GetComponent<PowerInfo>().Enhanced)
            {
                EnhancePart(a, 6, OCCPUInventory[i]);
            }
        }
    }
    /// <summary>
    /// Reads the saved data drive arrays and builds their buttons.
    /// </summary>
    public void GetDATAInventory()
    {
        DATACount = PlayerPrefs.GetInt("DATACount");
        DATAIndex = PlayerPrefsX.GetIntArray("DATAIndex");
        InventoryDATAPrice = PlayerPrefsX.GetIntArray("InventoryDATAPrice", 0, DATACount);
        InventoryDATABuyDate = PlayerPrefsX.GetIntArray("InventoryDATABuyDate", 0, DATACount);
        LoadDATAInventory();
    }
    /// <summary>
    /// Creates a button per drive with its prefab, price, date and placeIndex.
    /// </summary>
    public void LoadDATAInventory()
    {
        DATAInventory = new GameObject[DATACount];
        BuildRestrScript.DATAInventorySlot = new GameObject[DATACount];
        for (int i = 0; i < DATACount; i++)// Update UI
        {
            GameObject item = Instantiate(ButtonPrefab, ListDATA.transform, false);
            item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            DATAInventory[i] = item;
            GameObject a = Instantiate(ItemPref.DATAPrefabs[DATAIndex[i]], item.transform);
            a.transform.localPosition = new Vector3(0, -10);
            a.transform.localScale = new Vector3(1, 1, 1);

            BuildRestrScript.DATAInventorySlot[i] = item;
            item.GetComponent<ItemBox>().placeIndex = i;
            a.GetComponent<Price>().boughtPrice = InventoryDATAPrice[i];
            a.GetComponent<Price>().buyDate = InventoryDATABuyDate[i];
        }
    }
    /// <summary>
    /// Reads the saved PSU arrays and builds their buttons.
    /// </summary>
    public void GetPSUInventory()
    {
        PSUCount = PlayerPrefs.GetInt("PSUCount");
        PSUIndex = PlayerPrefsX.GetIntArray("PSUIndex");
        InventoryPSUPrice = PlayerPrefsX.GetIntArray("InventoryPSUPrice", 0, PSUCount);
        InventoryPSUBuyDate = PlayerPrefsX.GetIntArray("InventoryPSUBuyDate", 0, PSUCount);
        LoadPSUInventory();
    }
    /// <summary>
    /// Creates a button per PSU with its prefab, price, date and placeIndex.
    /// </summary>
    public void LoadPSUInventory()
    {
        PSUInventory = new GameObject[PSUCount];
        BuildRestrScript.PSUInventorySlot = new GameObject[PSUCount];
        for (int i = 0; i < PSUCount; i++)// Update UI
        {
            GameObject item = Instantiate(ButtonPrefab, ListPSU.transform, false);
            item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            PSUInventory[i] = item;
            GameObject a = Instantiate(ItemPref.PSUPrefabs[PSUIndex[i]], item.transform);
            a.transform.localPosition = new Vector3(0, -10);
            a.transform.localScale = new Vector3(1, 1, 1);

            BuildRestrScript.PSUInventorySlot[i] = item;
            item.GetComponent<ItemBox>().placeIndex = i;
            a.GetComponent<Price>().boughtPrice = InventoryPSUPrice[i];
            a.GetComponent<Price>().buyDate = InventoryPSUBuyDate[i];

        }
    }
    /// <summary>
    /// Reads the saved case arrays and builds their buttons.
    /// </summary>
    public void GetCaseInventory()
    {
        CaseCount = PlayerPrefs.GetInt("CaseCount");
        CaseIndex = PlayerPrefsX.GetIntArray("CaseIndex");
        InventoryCasePrice = PlayerPrefsX.GetIntArray("InventoryCasePrice", 0, CaseCount);
        InventoryCaseBuyDate = PlayerPrefsX.GetIntArray("InventoryCaseBuyDate", 0, CaseCount);
        LoadCaseInventory();
    }
    /// <summary>
    /// Creates a button per case with its prefab, price, date and placeIndex.
    /// </summary>
    public void LoadCaseInventory()
    {
        CaseInventory = new GameObject[CaseCount];
        BuildRestrScript.CaseInventorySlot = new GameObject[CaseCount];
        for (int i = 0; i < CaseCount; i++)// Update UI
        {
            GameObject item = Instantiate(ButtonPrefab, ListCase.transform, false);
            item.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            CaseInventory[i] = item;
            GameObject a = Instantiate(ItemPref.CasePrefabs[CaseIndex[i]], item.transform);
            a.transform.localPosition = new Vector3(0, -10);
            a.transform.localScale = new Vector3(1, 1, 1);

            BuildRestrScript.CaseInventorySlot[i] = item;
            // Writes the saved prefab index into the case's Index component, which AddPart reads
            // when the case goes back into inventory.
            a.GetComponent<Index>().index = CaseIndex[i];
            item.GetComponent<ItemBox>().placeIndex = i;
            a.GetComponent<Price>().boughtPrice = InventoryCasePrice[i];
            a.GetComponent<Price>().buyDate = InventoryCaseBuyDate[i];
        }
    }
    #endregion
    //Destorys all inventory prefabs
    public void DespawnInventory(int slot)
    {
        // Destroys a category's buttons for slot numbers 1 to 6. Slot 12 and any other number
        // destroy nothing, and counts, arrays and saved data are left unchanged.
        switch (slot)
        {
            case 1: //GPU
                for (int i = 0; i < GPUCount; i++)
                {
                    Destroy(GPUInventory[i]);
                }
                break;
            case 2: //RAM1
                for (int i = 0; i < RAMCount; i++)
                {
                    Destroy(RAMInventory[i]);
                }
                break;
            case 3: //MOBO
                for (int i = 0; i < MotherboardCount; i++)
                {
                    Destroy(MOBOInventory[i]);
                }
                break;
            case 4: // DATA
                for (int i = 0; i < DATACount; i++)
                {
                    Destroy(DATAInventory[i]);
                }
                break;
            case 5: //PSU
                for (int i = 0; i < PSUCount; i++)
                {
                    Destroy(PSUInventory[i]);
                }
                break;
            case 6: //CPU
                for (int i = 0; i < CPUCount; i++)
                {
                    Destroy(CPUInventory[i]);
                }
                break;
        }
    }
    //For in-game events
    public void SpawnOnePart(int slot, int index, int oc, int price, bool enhanced, int buyDate)
    {
        // Appends one new part to a category's inventory for in-game events. It reads the category
        // count from PlayerPrefs, so the caller must already have saved the incremented count. The
        // new button, prefab and values go at position count - 1.
        switch (slot)
        {
            case 1: //GPU
                // With a saved count of 4, the three existing buttons are copied and the new part
                // takes position 3.
                GPUCount = PlayerPrefs.GetInt("GPUCount");
                GameObject[] tempGPU = GPUInventory;
                GPUInventory = new GameObject[GPUCount];
                // Copies the old buttons, so the old array must hold at least count - 1 entries.
                for (int i = 0; i < GPUCount - 1; i++)
                {
                    GPUInventory[i] = tempGPU[i];
                }
                // Grows each value array with ResizeArray and writes the event's values at the
                // last position. The index arrays are not changed here.
                OCGPUInventory = ResizeArray(GPUCount, OCGPUInventory);
                OCGPUInventory[GPUCount - 1] = oc;
                // The new GPU's power entry stays 0, so it uses its prefab power.
                OCTDPGPUInventory = ResizeArray(GPUCount, OCTDPGPUInventory);
                InventoryGPUPrice = ResizeArray(GPUCount, InventoryGPUPrice);
                InventoryGPUPrice[GPUCount - 1] = price;
                InventoryGPUBuyDate = ResizeArray(GPUCount, InventoryGPUBuyDate);
                InventoryGPUBuyDate[GPUCount - 1] = buyDate;
                // This fresh array is replaced further down by a reference to GPUInventory.
                BuildRestrScript.GPUInventorySlot = new GameObject[GPUCount];
                //Assign to a bigger array 
                //Update UI
                GameObject tempItem = Instantiate(ButtonPrefab, ListGPU.transform, true);
                // Scale is reset because the button was parented while keeping its world position.
                tempItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                GPUInventory[GPUCount - 1] = tempItem;
                GameObject tempItem2 = Instantiate(ItemPref.GPUPrefabs[index], tempItem.transform, false);
                tempItem2.transform.localPosition = new Vector3(0, -10);
                tempItem2.transform.localScale = new Vector3(1, 1, 1);
                // BuildRestrictions now shares the grown GPUInventory array.
                BuildRestrScript.GPUInventorySlot = GPUInventory;
                tempItem2.GetComponent<Price>().boughtPrice = InventoryGPUPrice[GPUCount - 1];
                tempItem2.GetComponent<Price>().buyDate = InventoryGPUBuyDate[GPUCount - 1];
                // The new button gets the last position, consistent with the arrays.
                tempItem.GetComponent<ItemBox>().placeIndex = GPUCount - 1;
                tempItem2.GetComponent<PowerInfo>().Enhanced = enhanced;
                if (tempItem2.GetComponent<PowerInfo>().Enhanced)
                {
                    // OC 0 is passed, so an enhanced GPU gets the clock bonus over its prefab
                    // clock. The oc argument is only stored in OCGPUInventory.
                    EnhancePart(tempItem2, 1, 0);
                }
                // Refreshes availability. Here the motherboard is looked up as child 1 of Slot[3],
                // which is its sibling position after being fitted.
                if (Slot[3].transform.childCount != 3)
                {
                    BuildRestrScript.DisableParts();
                }
                else
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "a");
                break;
            case 2: //RAM1
                // Same append for RAM, using the shared RAM count.
                RAMCount = PlayerPrefs.GetInt("RAMCount");
                GameObject[] tempRAM = RAMInventory;
                RAMInventory = new GameObject[RAMCount];
                for (int i = 0; i < RAMCount - 1; i++)
                {
                    RAMInventory[i] = tempRAM[i];
                }
                OCRAMInventory = ResizeArray(RAMCount, OCRAMInventory);
                OCRAMInventory[RAMCount - 1] = oc;
                OCTDPRAMInventory = ResizeArray(RAMCount, OCTDPRAMInventory);
                InventoryRAMPrice = ResizeArray(RAMCount, InventoryRAMPrice);
                InventoryRAMPrice[RAMCount - 1] = price;
                InventoryRAMBuyDate = ResizeArray(RAMCount, InventoryRAMBuyDate);
                InventoryRAMBuyDate[RAMCount - 1] = buyDate;
                BuildRestrScript.RAMInventorySlot = new GameObject[RAMCount];
                //Assign to a bigger array 
                //Update UI
                tempItem = Instantiate(ButtonPrefab, ListRAM.transform, true);
                tempItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                RAMInventory[RAMCount - 1] = tempItem;
                tempItem2 = Instantiate(ItemPref.RAMPrefabs[index], tempItem.transform, false);
                tempItem2.transform.localPosition = new Vector3(0, -10);
                tempItem2.transform.localScale = new Vector3(1, 1, 1);
                BuildRestrScript.RAMInventorySlot = RAMInventory;
                tempItem2.GetComponent<Price>().boughtPrice = InventoryRAMPrice[RAMCount - 1];
                tempItem2.GetComponent<Price>().buyDate = InventoryRAMBuyDate[RAMCount - 1];
                tempItem.GetComponent<ItemBox>().placeIndex = RAMCount - 1;
                tempItem2.GetComponent<PowerInfo>().Enhanced = enhanced;
                if (tempItem2.GetComponent<PowerInfo>().Enhanced)
                {
                    EnhancePart(tempItem2, 2, 0);
                }
                if (Slot[3].transform.childCount != 3)
                {
                    BuildRestrScript.DisableParts();
                }
                else
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "a");
                break;
            case 3: //MOBO
                // Same append for motherboards, without overclock or enhanced data.
                MotherboardCount = PlayerPrefs.GetInt("MoboCount");
                GameObject[] tempMOBO = MOBOInventory;
                MOBOInventory = new GameObject[MotherboardCount];
                for (int i = 0; i < MotherboardCount - 1; i++)
                {
                    MOBOInventory[i] = tempMOBO[i];
                }
                InventoryMOBOPrice = ResizeArray(MotherboardCount, InventoryMOBOPrice);
                InventoryMOBOPrice[MotherboardCount - 1] = price;
                InventoryMOBOBuyDate = ResizeArray(MotherboardCount, InventoryMOBOBuyDate);
                InventoryMOBOBuyDate[MotherboardCount - 1] = buyDate;
                BuildRestrScript.MOBOInventorySlot = new GameObject[MotherboardCount];
                //Assign to a bigger array 
                //Update UI
                tempItem = Instantiate(ButtonPrefab, ListMotherboard.transform, true);
                tempItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                MOBOInventory[MotherboardCount - 1] = tempItem;
                tempItem2 = Instantiate(ItemPref.MOBOPrefabs[index], tempItem.transform, false);
                tempItem2.transform.localPosition = new Vector3(0, -10);
                tempItem2.transform.localScale = new Vector3(1, 1, 1);
                BuildRestrScript.MOBOInventorySlot = MOBOInventory;
                tempItem2.GetComponent<Price>().boughtPrice = InventoryMOBOPrice[MotherboardCount - 1];
                tempItem2.GetComponent<Price>().buyDate = InventoryMOBOBuyDate[MotherboardCount - 1];
                tempItem.GetComponent<ItemBox>().placeIndex = MotherboardCount - 1;

                if (Slot[3].transform.childCount != 3)
                {
                    BuildRestrScript.DisableParts();
                }
                else
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "a");
                break;
            case 4: //DATA
                // Same append for data drives.
                DATACount = PlayerPrefs.GetInt("DATACount");
                GameObject[] tempDATA = DATAInventory;
                DATAInventory = new GameObject[DATACount];
                for (int i = 0; i < DATACount - 1; i++)
                {
                    DATAInventory[i] = tempDATA[i];
                }
                InventoryDATAPrice = ResizeArray(DATACount, InventoryDATAPrice);
                InventoryDATAPrice[DATACount - 1] = price;
                InventoryDATABuyDate = ResizeArray(DATACount, InventoryDATABuyDate);
                InventoryDATABuyDate[DATACount - 1] = buyDate;
                BuildRestrScript.DATAInventorySlot = new GameObject[DATACount];
                //Assign to a bigger array 
                //Update UI
                tempItem = Instantiate(ButtonPrefab, ListDATA.transform, true);
                tempItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                DATAInventory[DATACount - 1] = tempItem;
                tempItem2 = Instantiate(ItemPref.DATAPrefabs[index], tempItem.transform, false);
                tempItem2.transform.localPosition = new Vector3(0, -10);
                tempItem2.transform.localScale = new Vector3(1, 1, 1);
                BuildRestrScript.DATAInventorySlot = DATAInventory;
                tempItem2.GetComponent<Price>().boughtPrice = InventoryDATAPrice[DATACount - 1];
                tempItem2.GetComponent<Price>().buyDate = InventoryDATABuyDate[DATACount - 1];
                tempItem.GetComponent<ItemBox>().placeIndex = DATACount - 1;
                if (Slot[3].transform.childCount != 3)
                {
                    BuildRestrScript.DisableParts();
                }
                else
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "a");
                break;
            case 5: //PSU
                // Same append for PSUs.
                PSUCount = PlayerPrefs.GetInt("PSUCount");
                GameObject[] tempPSU = PSUInventory;
                PSUInventory = new GameObject[PSUCount];
                for (int i = 0; i < PSUCount - 1; i++)
                {
                    PSUInventory[i] = tempPSU[i];
                }
                InventoryPSUPrice = ResizeArray(PSUCount, InventoryPSUPrice);
                InventoryPSUPrice[PSUCount - 1] = price;
                InventoryPSUBuyDate = ResizeArray(PSUCount, InventoryPSUBuyDate);
                InventoryPSUBuyDate[PSUCount - 1] = buyDate;
                BuildRestrScript.PSUInventorySlot = new GameObject[PSUCount];
                //Assign to a bigger array 
                //Update UI
                tempItem = Instantiate(ButtonPrefab, ListPSU.transform, true);
                tempItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                PSUInventory[PSUCount - 1] = tempItem;
                tempItem2 = Instantiate(ItemPref.PSUPrefabs[index], tempItem.transform, false);
                tempItem2.transform.localPosition = new Vector3(0, -10);
                tempItem2.transform.localScale = new Vector3(1, 1, 1);
                BuildRestrScript.PSUInventorySlot = PSUInventory;
                tempItem2.GetComponent<Price>().boughtPrice = InventoryPSUPrice[PSUCount - 1];
                tempItem2.GetComponent<Price>().buyDate = InventoryPSUBuyDate[PSUCount - 1];
                tempItem.GetComponent<ItemBox>().placeIndex = PSUCount - 1;
                if (Slot[3].transform.childCount != 3)
                {
                    BuildRestrScript.DisableParts();
                }
                else
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "a");
                break;
            case 6: //CPU
                // Same append for CPUs. The oc argument is stored in the same thousandths unit as
                // other CPU overclocks.
                CPUCount = PlayerPrefs.GetInt("CPUCount");
                GameObject[] tempCPU = CPUInventory;
                CPUInventory = new GameObject[CPUCount];
                for (int i = 0; i < CPUCount - 1; i++)
                {
                    CPUInventory[i] = tempCPU[i];
                }
                OCCPUInventory = ResizeArray(CPUCount, OCCPUInventory);
                OCCPUInventory[CPUCount - 1] = oc;
                OCTDPCPUInventory = ResizeArray(CPUCount, OCTDPCPUInventory);
                InventoryCPUPrice = ResizeArray(CPUCount, InventoryCPUPrice);
                InventoryCPUPrice[CPUCount - 1] = price;
                InventoryCPUBuyDate = ResizeArray(CPUCount, InventoryCPUBuyDate);
                InventoryCPUBuyDate[CPUCount - 1] = buyDate;
                BuildRestrScript.CPUInventorySlot = new GameObject[CPUCount];
                //Assign to a bigger array 
                //Update UI
                tempItem = Instantiate(ButtonPrefab, ListCPU.transform, true);
                tempItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                CPUInventory[CPUCount - 1] = tempItem;
                tempItem2 = Instantiate(ItemPref.CPUPrefabs[index], tempItem.transform, false);
                tempItem2.transform.localPosition = new Vector3(0, -10);
                tempItem2.transform.localScale = new Vector3(1, 1, 1);
                tempItem2.GetComponent<PowerInfo>().Enhanced = enhanced;
                if (tempItem2.GetComponent<PowerInfo>().Enhanced)
                {
                    EnhancePart(tempItem2, 6, 0);
                }
                BuildRestrScript.CPUInventorySlot = CPUInventory;
                tempItem2.GetComponent<Price>().boughtPrice = InventoryCPUPrice[CPUCount - 1];
                tempItem2.GetComponent<Price>().buyDate = InventoryCPUBuyDate[CPUCount - 1];

                tempItem.GetComponent<ItemBox>().placeIndex = CPUCount - 1;
                if (Slot[3].transform.childCount != 3)
                {
                    BuildRestrScript.DisableParts();
                }
                else
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "a");
                break;
            case 12:
                // Same append for cases. The new case's Index component keeps its prefab value and
                // is not set here.
                CaseCount = PlayerPrefs.GetInt("CaseCount");
                GameObject[] tempCase = CaseInventory;
                CaseInventory = new GameObject[CaseCount];
                for (int i = 0; i < CaseCount - 1; i++)
                {
                    CaseInventory[i] = tempCase[i];
                }
                InventoryCasePrice = ResizeArray(CaseCount, InventoryCasePrice);
                InventoryCasePrice[CaseCount - 1] = price;
                InventoryCaseBuyDate = ResizeArray(CaseCount, InventoryCaseBuyDate);
                InventoryCaseBuyDate[CaseCount - 1] = buyDate;
                BuildRestrScript.CaseInventorySlot = new GameObject[CaseCount];
                //Assign to a bigger array 
                //Update UI
                tempItem = Instantiate(ButtonPrefab, ListCase.transform, true);
                tempItem.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                CaseInventory[CaseCount - 1] = tempItem;
                tempItem2 = Instantiate(ItemPref.CasePrefabs[index], tempItem.transform, false);
                tempItem2.transform.localPosition = new Vector3(0, -10);
                tempItem2.transform.localScale = new Vector3(1, 1, 1);
                BuildRestrScript.CaseInventorySlot = CaseInventory;
                tempItem2.GetComponent<Price>().boughtPrice = InventoryCasePrice[CaseCount - 1];
                tempItem2.GetComponent<Price>().buyDate = InventoryCaseBuyDate[CaseCount - 1];
                tempItem.GetComponent<ItemBox>().placeIndex = CaseCount - 1;
                if (Slot[3].transform.childCount != 3)
                {
                    BuildRestrScript.DisableParts();
                }
                else
                    BuildRestrScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "a");
                Debug.Log("SpawnOne Case");
                break;
        }
        // Saves enhanced flags, which also covers the part just added.
        SyncInventory();
    }
    /// <summary>
    /// Adds the enhanced marker to a part. If no overclock is stored (OC 0), it raises the part's
    /// speed above its prefab base: GPU clock +200, RAM frequency +300, CPU clock +0.2.
    /// </summary>
    public void EnhancePart(GameObject Part, int type, int OC)
    {
        // The marker is added on every call, so calling this twice on one part gives two markers.
        GameObject a = Instantiate(EnhancedLogo, Part.transform);
        a.transform.localPosition = new Vector3(125, -75, 0);
        // The type values match slot numbers: 1 GPU, 2 and 7 to 11 RAM, 6 CPU. Any other type only
        // gets the marker.
        switch (type)
        {
            case 1:
                if (OC == 0)
                {
                    GraphicsCardInfo part = Part.GetComponent<GraphicsCardInfo>();
                    // The base comes from the prefab list through the part's Index, so repeated
                    // calls do not stack the bonus. For example a base of 1500 always gives 1700.
                    part.ClockSpeed = (ItemPref.GPUPrefabs[part.Index].GetComponent<GraphicsCardInfo>().ClockSpeed + 200);
                }
                break;
            case 2:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                if (OC == 0)
                {
                    RAMInfo part = Part.GetComponent<RAMInfo>();
                    // For example a RAM prefab at 3200 gives 3500.
                    part.Frequency = (ItemPref.RAMPrefabs[part.Index].GetComponent<RAMInfo>().Frequency + 300);
                }
                break;
            case 6:
                if (OC == 0)
                {
                    ProcessorInfo part = Part.GetComponent<ProcessorInfo>();
                    // For example a CPU prefab at 3.6 gives about 3.8. The float 0.2f is widened
                    // to double before it is added.
                    part.ClockSpeed = (ItemPref.CPUPrefabs[part.Index].GetComponent<ProcessorInfo>().ClockSpeed + 0.2f);
                }

                break;
            default:
                break;
        }

    }
}
