/*
 * Keeps a parts inventory and the slots of three PC builds in step with the UI: item data lives in
 * AllItems.instance, with ItemsInInventory holding one list per item type and ItemsInSlots one
 * list per build, while this class mirrors them as buttons under ItemWindow and as ItemFrame
 * children of the PCSlots objects. Inserting or removing a part moves the Item between those two
 * lists, refreshes the frames, saves, and ends in SyncPC. SyncPC totals power and price,
 * recomputes every part's temperature, and takes out parts whose required part is gone. The type
 * dropdown and the name, price and power fields hide inventory buttons. Most methods work on the
 * shared selectedPC and selectedSlot fields, so callers set those first, and Start must fill
 * PCSlots before anything indexes it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Inventory : MonoBehaviour
{
    /// <summary>
    /// Told about every part added to or removed from a build, including each part restored at load
    /// by SpawnItemsInSlots.
    /// </summary>
    public RepresentPC PCRepr;

    public GameObject ItemWindow;
    /// <summary>
    /// Slot objects of builds 0, 1 and 2; Start adds them to PCSlots in that order. In each slot,
    /// child 0 carries the ItemFrame and DeactivateSelf that show the part, and child 2 is hidden
    /// when a part of type 0, 1 or 5 leaves.
    /// </summary>
    public GameObject[] PCSlots0, PCSlots1, PCSlots2;

    public List<GameObject[]> PCResembleParts;

    public GameObject ButtonPref;

    public GameObject AllPCSlotMover;

    /// <summary>
    /// Index into a build's slot list. InsertPartToSlot and RemovePartFromSlot take their target
    /// slot from here, and some of them overwrite it for part types that have a fixed slot.
    /// </summary>
    public int selectedSlot;
    /// <summary>
    /// One per build, indexed by selectedPC; rechecked after every change. SelectedInventoryType
    /// shows one of its SlotGroups at a time.
    /// </summary>
    public PCRestrictions[] PCRestr;
    public UIManager UIScript;
    public InventoryRestrictions InvRestr;
    public Text BuildBudgetTxt, BuildPowerTxt;

    /// <summary>
    /// PCSlots[n] is the slot array of build n; it stays empty until Start runs.
    /// </summary>
    public List<GameObject[]> PCSlots = new List<GameObject[]>();
    /// <summary>
    /// -1 means no build is chosen yet; any method that indexes a list with it before a build is
    /// picked will fail.
    /// </summary>
    public int selectedPC = -1;
    /// <summary>
    /// The outer index is the item type and the inner list holds that type's buttons. The 8 is only
    /// a capacity, so the list starts with no entries until SpawnItems, ResetProgress or
    /// SpawnOneItem adds them.
    /// </summary>
    public List<List<GameObject>> ItemButtons = new List<List<GameObject>>(8);
    GameObject SelectedItemButton;

    public BitcoinManager BitcoinScript;

    /// <summary>
    /// True keeps items at or under the typed value; false keeps items at or over it. Set from the
    /// UI through PriceSortingLessThan and PowerSortingLessThan.
    /// </summary>
    bool sort_lessthanprice = true;
    bool sort_lessthanpower = true;
    public InputField SortName, SortPrice, SortPower;

    /// <summary>
    /// Option 0 stands for all types and option n for item type n-1, which is why every reader
    /// subtracts 1.
    /// </summary>
    public Dropdown ItemTypeSelection;

    public GameObject selectedItem;

    public TutorialManager tutorial;

    private void Start()
    {
        // PCSlots is filled before the spawn calls because SpawnItemsInSlots indexes
        // PCSlots[a][b].
        selectedPC = -1;
        PCSlots.Add(PCSlots0);
        PCSlots.Add(PCSlots1);
        PCSlots.Add(PCSlots2);
        
        // Buttons and slot contents are only built in the scene with build index 0.
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            SpawnItems();
            SpawnItemsInSlots();
        }

        // Runs with selectedPC still at -1, since no build has been picked yet.
        InvRestr.Recheck(selectedPC);
    }

    public void Temporary_TryFix()
    {
        // RemoveAll reads selectedPC, so each build is emptied by setting selectedPC first. The
        // parts go back to the inventory lists before the box list is cleared, then scene 0 is
        // reloaded so Start rebuilds the UI from saved data.
        selectedPC = 0;
        RemoveAll();
        selectedPC = 1;
        RemoveAll();
        selectedPC = 2;
        RemoveAll();

        AllItems.instance.ItemsInBoxes = new List<Item>();
        AllItems.instance.SaveItemsInBoxes();

        SceneManager.LoadScene(0);
    }

    public void DeletePlayerPrefs()//Debug
    {
        PlayerPrefs.DeleteAll();
    }

    public void GeneratePC()//Debug
    {
        // Adds fresh instances of the first three type-6 prefabs and 1000 money, and saves the
        // money. No inventory buttons are made here; SpawnItems creates them the next time it
        // runs.
        AllItems.instance.ItemsInInventory[6].Add(Instantiate(AllItems.instance.allItems[6][0]));
        AllItems.instance.ItemsInInventory[6].Add(Instantiate(AllItems.instance.allItems[6][1]));
        AllItems.instance.ItemsInInventory[6].Add(Instantiate(AllItems.instance.allItems[6][2]));
        AllItems.instance.money += 1000;
        AllItems.instance.SaveMoney();
    }

    public void RemoveAll()
    {
        // Slot entries are set to null rather than removed, so Count stays the same while parts
        // are taken out. Each removal starts with SyncPC, which puts selectedSlot back after its
        // own nested removals.
        for(int a = 0; a< AllItems.instance.ItemsInSlots[selectedPC].Count; a++)
        {
            if(AllItems.instance.ItemsInSlots[selectedPC][a] != null && AllItems.instance.ItemsInSlots[selectedPC][a].type != -1)
            {
                selectedSlot = a;
                // RefreshTemperatureOfPart reads allItems[type][index - 1], so an index of 0 or
                // lower is left in place here.
                if (AllItems.instance.ItemsInSlots[selectedPC][a].index > 0)
                {
                    RemovePartFromSlot(PCSlots[selectedPC][a]);
                }
            }
        }
        // RemovePartFromSlot already saves after each part; these saves and the RecheckPC cover a
        // build where nothing was removed.
        AllItems.instance.SaveItemInventory();
        AllItems.instance.SaveItemSlots();
        BitcoinScript.RecheckPC(selectedPC);
    }

    public void ResetProgress()
    {
        // One type list per inventory type is created here, while SpawnItems sizes ItemButtons from the inventory
        // type count and SpawnOneItem grows it on demand.
        ItemButtons = new List<List<GameObject>>(AllItems.instance.ItemsInInventory.Count);
        // Makes ItemButtons[type] valid for every type before any button is added to it.
        for (int a = 0; a < AllItems.instance.ItemsInInventory.Count; a++)
        {
            ItemButtons.Add(new List<GameObject>(0));
        }
    }

    public void DeletePartFromSlot(int type)
    {
        // Takes the part out for good: unlike RemovePartFromSlot, no button is made and nothing
        // goes back to ItemsInInventory. The frame and the slot entry are cleared at index type,
        // while the child-2 toggle, the frame rechecks and PCRepr use selectedSlot, so the method
        // expects selectedSlot to equal type.
        Item item = PCSlots[selectedPC][type].transform.GetChild(0).GetComponent<ItemFrame>().item;

        PCSlots[selectedPC][type].transform.GetChild(0).GetComponent<ItemFrame>().item = null;
        if ((item.type == 0/*GPU*/) || (item.type == 1/*RAM*/) || (item.type == 5))
        {
            if (PCSlots[selectedPC][selectedSlot].transform.GetChild(2) != null)
            {
                PCSlots[selectedPC][selectedSlot].transform.GetChild(2).gameObject.SetActive(false);
            }
        }
        AllItems.instance.ItemsInSlots[selectedPC][type] = null;

        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        PCRestr[selectedPC].Recheck();

        // Only the slots are saved, because the inventory lists do not change here.
        AllItems.instance.SaveItemSlots();

        InvRestr.Recheck(selectedPC);
        PCRepr.RemovedPartFromPC(item, selectedSlot, selectedPC);

        // Runs last so the build totals and temperatures no longer count the deleted part.
        SyncPC(selectedPC);
        BitcoinScript.RecheckPC(selectedPC);
    }

    public void InsertPartToSlot(GameObject ItemButton)
    {
        // The part comes from child 1 of the button. The switch sends types 7, 8, 9, 10 and 12 to
        // fixed slots 12, 18, 19, 20 and 24; every other type goes to the selectedSlot the caller
        // set.
        Item item = ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item;

        switch (item.type)
        {
            case 7://11 SecondRAM
                selectedSlot = 12;
                break;
            case 8:
                selectedSlot = 18;
                break;
            case 9:
                selectedSlot = 19;
                break;
            case 10://17 Cooler
                selectedSlot = 20;
                break;
            case 12://18 Thermal
                selectedSlot = 24;
                break;
        }
            // The slot frame gets the item before the button's frame is cleared, so the Item stays
            // referenced throughout.
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = item;
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
        PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();

        //Item shit
        ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item = null;
        /////////
        AllItems.instance.ItemsInInventory[item.type].Remove(item);
        // Moves the item from its type list to the build's slot list; together with the two saves
        // below this is what persists the insert.
        AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = item;

        // Taken out of ItemButtons before Destroy, so the filter loops never call SetActive on a
        // destroyed button.
        ItemButtons[item.type].Remove(ItemButton);

        SelectedItemButton = ItemButton;

        Destroy(ItemButton);

        // SyncPC can undo this insert at once. For example, a type-8 part put into slot 18 while
        // slot 0 is empty, or a type-9 or type-12 part put into slot 19 or 24 while slot 5 is
        // empty, is moved straight back to the inventory.
        SyncPC(selectedPC);

        // Shown after SyncPC, because any removal inside SyncPC hides this window.
        UIScript.PartSpecsWindow.SetActive(true);

        PCRestr[selectedPC].Recheck();

        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();

        InvRestr.Recheck(selectedPC);
        PCRepr.AddedPartToPC(item, selectedSlot, selectedPC);
        BitcoinScript.RecheckPC(selectedPC);

        // A tutStage of -1 means no tutorial is running.
        if(tutorial.tutStage != -1)
        {
            tutorial.TUT_PartInserted(item.type);
        }

        Debug.Log("Insert: " + item.name);
        Debug.Log("Insert: "+ item.name);
    }

    public void ReplacePartInSlot(GameObject ItemButton)
    {
        Item itemNew = ItemButton.transform.GetChild(1).GetComponent<ItemFrame>().item;//toInsert

        // The current part is removed before the new one goes in, so its button is back in the
        // inventory and the slot entry is null when InsertPartToSlot fills the slot. The slot must
        // hold a part, because RemovePartFromSlot reads item.type without a null check.
        int targetSlot = selectedSlot;

        // A type-7 part always goes to slot 12, matching InsertPartToSlot, so the part removed is
        // the one in slot 12.
        if(itemNew.type == 7)//temp
        {
            selectedSlot = 12;
        }
        Item itemOld = PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;//toRemove

        RemovePartFromSlot(null);
        InsertPartToSlot(ItemButton);

        SyncPC(selectedPC);
        PCRestr[selectedPC].Recheck();

        Debug.Log("Replace: " + itemNew.name);
    }

    public void RemovePartFromSlot(GameObject ItemButton)
    {
        // Reads the part from selectedSlot, so the caller must point selectedSlot at an occupied
        // slot; an empty frame makes item.type throw.
        Item item = PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;

        if (item.type == 7/*second RAM*/)//temp
        {
            selectedSlot = 12;
        }
        //////
        if (item.type == 12/*thermal*/)
        {
            DeletePartFromSlot(24);
        }
        //////
        else
        {
            // A new button under the same container SpawnItems uses brings the part back into the
            // inventory list.
            GameObject itemButton = GameObject.Instantiate(ButtonPref, ItemWindow.transform.GetChild(0).GetChild(0));
            SelectedItemButton = itemButton;

            // Needs ItemButtons to already hold a list for item.type, which SpawnItems or
            // ResetProgress provides.
            ItemButtons[item.type].Add(itemButton);
            itemButton.transform.GetChild(1).GetComponent<ItemFrame>().item = item;
            ////Item shit
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item = null;
            if ((item.type == 0/*GPU*/) || (item.type == 1/*RAM*/) || (item.type == 5))
            {
                if (PCSlots[selectedPC][selectedSlot].transform.GetChild(2) != null)
                {
                    PCSlots[selectedPC][selectedSlot].transform.GetChild(2).gameObject.SetActive(false);
                }
            }
            ////////		
            itemButton.transform.GetChild(1).GetComponent<ItemFrame>().Recheck();

            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
            PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();

            // The case slot keeps the front and panel sprites in two child images, set by
            // SpawnItemsInSlots. They are blanked and rechecked so the empty slot shows no case.
            if (selectedSlot == 6/*Case*/)
            {
                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = null;
                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(0).GetComponent<DeactivateSelf>().Recheck();

                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = null;
                PCSlots[selectedPC][selectedSlot].transform.GetChild(0).GetChild(1).GetComponent<DeactivateSelf>().Recheck();
            }

            // Together with the null entry set below, this moves the Item from the slot list back
            // to its type list.
            AllItems.instance.ItemsInInventory[item.type].Add(item);
        }

        // Set to null, not removed, so the slot list keeps its length and its slot indices.
        AllItems.instance.ItemsInSlots[selectedPC][selectedSlot] = null;

        // SyncPC may call this method again for dependent slots. Those nested calls change
        // selectedSlot but put it back, so the rest of this call still acts on its own slot.
        SyncPC(selectedPC);

        // Hidden here and shown again by InsertPartToSlot.
        UIScript.PartSpecsWindow.SetActive(false);

        PCRestr[selectedPC].Recheck();

        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();

        InvRestr.Recheck(selectedPC);//!!!important shit

        Debug.Log("Represent: " + item.name + " " + selectedSlot + " " + selectedPC);
        PCRepr.RemovedPartFromPC(item, selectedSlot, selectedPC);

        BitcoinScript.RecheckPC(selectedPC);
    }

    public void SyncPC(int pcID)
    {
        // Example: slot 0 with power 150 and price 300.5, slot 4 with 500 and 80, and slot 5 with
        // 65 and 199.7 give power 215, since slot 4 is skipped, and price 580.2, shown as "580 $"
        // and "215 W".
        int power = 0;
        double price = 0;

        for (int a = 0; a < AllItems.instance.ItemsInSlots[pcID].Count; a++)
        {
            if (AllItems.instance.ItemsInSlots[pcID][a] != null && AllItems.instance.ItemsInSlots[pcID][a].type != -1)
            {
                if (a != 4/*PWR*/)
                {
                    power += AllItems.instance.ItemsInSlots[pcID][a].power;
                }
                price += AllItems.instance.ItemsInSlots[pcID][a].boughtPrice;
            }
        }

        // The cast drops the fraction of the summed price rather than rounding it.
        AllItems.instance.otherData.buildBudget[pcID] = (int)price;
        AllItems.instance.otherData.buildPower[pcID] = power;

        BuildBudgetTxt.text = (int)price + " $";
        BuildPowerTxt.text = power + " W";

        AllItems.instance.SaveOtherData();

        // Temperatures are recomputed on every sync, so any change to a slot updates all part
        // temperatures of the build.
        RefreshTemperatureOfPC(pcID);
        BitcoinScript.RecheckPC(selectedPC);

        // With slot 0 empty and slot 18 filled, slot 18 is cleared along with any of slots 25-27.
        // Each removal calls SyncPC again, and that nested call stops because slot 18 is now
        // empty. Parts in 25-27 are only cleared inside this block, so they stay when slot 18 is
        // already empty.
        if (!PartInSlotNotNull(pcID,0) && PartInSlotNotNull(pcID, 18))
        {
            int oldSlot = selectedSlot;
            if (AllItems.instance.debug)
            {
                Debug.Log(pcID);
            }
            // RemovePartFromSlot takes its slot from selectedSlot, so selectedSlot is set before
            // each call and restored from oldSlot afterwards.
            selectedSlot = 18;
            RemovePartFromSlot(PCSlots[pcID][18]);
            selectedSlot = 25;
            if (PartInSlotNotNull(pcID, 25))
            {
                RemovePartFromSlot(PCSlots[pcID][25]);
            }
            selectedSlot = 26;
            if (PartInSlotNotNull(pcID, 26))
            {
                RemovePartFromSlot(PCSlots[pcID][26]);
            }
            selectedSlot = 27;
            if (PartInSlotNotNull(pcID, 27))
            {
                RemovePartFromSlot(PCSlots[pcID][27]);
            }
            selectedSlot = oldSlot;
        }
        // With slot 5 empty, the parts in slots 19 and 24, which the temperature code reads as the
        // CPU cooler and thermal part, are removed.
        if (!PartInSlotNotNull(pcID, 5))
        {
            if (PartInSlotNotNull(pcID, 24) || PartInSlotNotNull(pcID, 19))
            {
                int oldSlot = selectedSlot;
                if (AllItems.instance.debug)
                {
                    Debug.Log(pcID);
                }
                selectedSlot = 19;
                if (PartInSlotNotNull(pcID, 19))
                {
                    RemovePartFromSlot(PCSlots[pcID][19]);
                }

                selectedSlot = 24;
                if (PartInSlotNotNull(pcID, 24))
                {
                    RemovePartFromSlot(PCSlots[pcID][24]);
                }
                selectedSlot = oldSlot;
            }
        }
    }

    public void RefreshTemperatureOfPart(int pcID, int itemSlotID)
    {
        // Starts from the prefab stored at allItems[type][index - 1], so overclock effects never
        // pile up across refreshes. Slots not listed in the switch, such as 3 and 13-17, just get
        // the prefab temp and power. The prefab temp and power must be non-zero, since the
        // formulas divide by them.
        Item slotItem = AllItems.instance.ItemsInSlots[pcID][itemSlotID];
        Item prefItem = AllItems.instance.allItems[slotItem.type][slotItem.index - 1];
        slotItem.temp = prefItem.temp;
        slotItem.power = prefItem.power;


        switch (itemSlotID)
        {
            case 0://GPU
            case 25://+GPU
            case 26://+GPU
            case 27://+GPU
                // An enhanced part's first 200 of added clock is free. Worked in integers: prefab
                // temp 60 and power 150 with +100 clock give 60 + 20*80/60 = 86 for temp and
                // 167*167/150 = 185 for power.
                int speedAdd = ((GPU)slotItem).ClockSpeed - ((GPU)prefItem).ClockSpeed;
                if (slotItem.Enhanced)
                {
                    speedAdd -= 200;
                }
                slotItem.temp = prefItem.temp + (speedAdd * 20 / 100) * (prefItem.temp + (speedAdd * 20 / 100)) / prefItem.temp;
                slotItem.power = (prefItem.power + (speedAdd * 17 / 100)) * (prefItem.power + (speedAdd * 17 / 100)) / prefItem.power;

                // The slot-20 cooler scales temp by 1 - TempReduce but not below 30. For 86 with
                // TempReduce 0.4 the result is 51; with 0.7 it would be 25, so it becomes 30. A
                // part already under 30 gets 90% of its value instead.
                if (PartInSlotNotNull(pcID, 20))
                {
                    COOLER cool = (COOLER)AllItems.instance.ItemsInSlots[pcID][20];
                    int tempDum = (int)(slotItem.temp * (1d - cool.TempReduce));
                    if (tempDum < 30)
                    {
                        if (slotItem.temp < 30)
                        {
                            tempDum = (int)(slotItem.temp * 0.9f);
                        }
                        else
                        {
                            tempDum = 30;
                        }
                    }
                    slotItem.temp = tempDum;
                }
                break;
            case 1://RAM
            case 7://+RAM
            case 8://+RAM
            case 9://+RAM
            case 10://+RAM
            case 11://+RAM
                // The power term uses doubles and is cast once at the end. Prefab power 5 and temp
                // 40 with +400 frequency give power 11.8*11.8/5 = 27.8, stored as 27, and temp 40
                // + 40*80/40 = 120. Enhanced parts get 300 free.
                speedAdd = ((RAM)slotItem).Frequency - ((RAM)prefItem).Frequency;
                if (slotItem.Enhanced)
                {
                    speedAdd -= 300;
                }
                slotItem.power = (int)((prefItem.power + (speedAdd * 1.7 / 100)) * (prefItem.power + (speedAdd * 1.7 / 100)) / prefItem.power);
                slotItem.temp = prefItem.temp + (speedAdd * 10 / 100) * (prefItem.temp + (speedAdd * 10 / 100)) / prefItem.temp;
                break;
            case 5:
                // The slope of the CPU curve. A slot-19 cooler changes it to (100 -
                // TempReduce*400)*0.2, so TempReduce 0.1 gives 12.
                double cooling = 15;
                if (AllItems.instance.PartInSlotNotNull(selectedPC, 19))
                {
                    COOLER cool = (COOLER)AllItems.instance.ItemsInSlots[selectedPC][19];
                    cooling = (100d - cool.TempReduce * 100d * 4d) * 20d / 100d;
                }

                double airflow = 0;

                if (AllItems.instance.PartInSlotNotNull(selectedPC, 6))
                {
                    airflow += ((PCCASE)AllItems.instance.ItemsInSlots[selectedPC][6]).airFlow;
                }
                if (AllItems.instance.PartInSlotNotNull(selectedPC, 21))
                {
                    airflow += ((COOLER)AllItems.instance.ItemsInSlots[selectedPC][21]).airFlow;
                }
                if (AllItems.instance.PartInSlotNotNull(selectedPC, 22))
                {
                    airflow += ((COOLER)AllItems.instance.ItemsInSlots[selectedPC][22]).airFlow;
                }
                if (AllItems.instance.PartInSlotNotNull(selectedPC, 23))
                {
                    airflow += ((COOLER)AllItems.instance.ItemsInSlots[selectedPC][23]).airFlow;
                }

                // Case and fan airflow is capped at 1 before dividing by 3.33, so airflow cuts the
                // slope by about 30% at most; 12 becomes about 8.4.
                if (airflow > 1)
                {
                    airflow = 1;
                }
                airflow = airflow / 3.33;
                cooling *= 1 - airflow;

                // ClockSpeed is scaled by 1000 before the difference is taken, and 250 is free for
                // enhanced parts.
                speedAdd = (int)((((CPU)slotItem).ClockSpeed * 1000d) - (((CPU)prefItem).ClockSpeed * 1000d));
                if (slotItem.Enhanced)
                {
                    speedAdd -= 250;
                }
                slotItem.temp = (int)(prefItem.temp + (speedAdd * cooling / 100d) * (prefItem.temp + (speedAdd * cooling / 100d)) / prefItem.temp);
                slotItem.power = (prefItem.power + (speedAdd * 15 / 100)) * (prefItem.power + (speedAdd * 15 / 100)) / prefItem.power;

                // The slot-19 cooler scales temp by 1 - TempReduce with a floor of 40 (85% for
                // temps already under 40). The slot-24 part then does the same, and if it is
                // absent temp is multiplied by 2.7. Prefab 50 with TempReduce 0.3 gives 35, raised
                // to 40, then 108 without the slot-24 part. With no cooler at all temp is tripled
                // to 150.
                if (PartInSlotNotNull(pcID, 19))
                {
                    COOLER cool = (COOLER)AllItems.instance.ItemsInSlots[pcID][19];

                    int tempDum = (int)(slotItem.temp * (1d - cool.TempReduce));
                    if (tempDum < 40)
                    {
                        if (slotItem.temp < 40)
                        {
                            tempDum = (int)(slotItem.temp * 0.85f);
                        }
                        else
                        {
                            tempDum = 40;
                        }
                    }
                    slotItem.temp = tempDum;
                    if (PartInSlotNotNull(pcID, 24))
                    {
                        THERMAL thermal = (THERMAL)AllItems.instance.ItemsInSlots[pcID][24];
                        tempDum = (int)(slotItem.temp * (1f - thermal.TempReduce));
                        if (tempDum < 40)
                        {
                            if (slotItem.temp < 40)
                            {
                                tempDum = (int)(slotItem.temp * 0.85f);
                            }
                            else
                            {
                                tempDum = 40;
                            }
                        }
                        slotItem.temp = tempDum;
                    }
                    else
                    {
                        slotItem.temp = (int)(slotItem.temp * 2.7f);
                    }
                }
                else
                {
                    slotItem.temp = (int)(slotItem.temp * 3f);
                }

                // However hot the formulas get, the CPU temp is capped at 180.
                if(slotItem.temp > 180)
                {
                    slotItem.temp = 180;
                }
                break;
            case 2://Mobo
                // Slots are refreshed in ascending order, so slot 2 already sees the new temps of
                // slots 0 and 1 but the previous refresh's temps of slots 5 and 7-11. Each share
                // is truncated: CPU 80 gives 22, GPU 70 gives 5 and RAM 40 gives 0, for 27.
                slotItem.temp = 0;
                if (AllItems.instance.ItemsInSlots[pcID][5] != null && AllItems.instance.ItemsInSlots[pcID][5].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][5].temp * 0.28f);
                }
                if (AllItems.instance.ItemsInSlots[pcID][0] != null && AllItems.instance.ItemsInSlots[pcID][0].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][0].temp * 0.075f);
                }
                if (AllItems.instance.ItemsInSlots[pcID][1] != null && AllItems.instance.ItemsInSlots[pcID][1].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][1].temp * 0.01f);
                }
                if (AllItems.instance.ItemsInSlots[pcID][7] != null && AllItems.instance.ItemsInSlots[pcID][7].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][7].temp * 0.01f);
                }
                if (AllItems.instance.ItemsInSlots[pcID][8] != null && AllItems.instance.ItemsInSlots[pcID][8].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][8].temp * 0.01f);
                }
                if (AllItems.instance.ItemsInSlots[pcID][9] != null && AllItems.instance.ItemsInSlots[pcID][9].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][9].temp * 0.01f);
                }
                if (AllItems.instance.ItemsInSlots[pcID][10] != null && AllItems.instance.ItemsInSlots[pcID][10].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][10].temp * 0.01f);
                }
                if (AllItems.instance.ItemsInSlots[pcID][11] != null && AllItems.instance.ItemsInSlots[pcID][11].type != -1)
                {
                    slotItem.temp += (int)(AllItems.instance.ItemsInSlots[pcID][11].temp * 0.01f);
                }
                break;
        }
    }

    public bool PartInSlotNotNull(int pcID, int slotID)
    {
        // A slot counts as filled only when its entry is non-null and its type is not -1; the
        // inline checks elsewhere use the same test.
        return AllItems.instance.ItemsInSlots[pcID][slotID] != null && AllItems.instance.ItemsInSlots[pcID][slotID].type != -1;
    }

    public void Temperature_AirFlow(int pcID)
    {
        // Case airflow is the starting value; each fan in slots 21, 22 and 23 adds its own and
        // takes a fixed share off certain parts. The cuts are truncated, so a 1.5% cut does
        // nothing below about 67 degrees: CPU 100 becomes 99, but 50 stays 50.
        double airflow = 0;
        int cooler = 0;

        if (PartInSlotNotNull(pcID, 6))
        {
            airflow = ((PCCASE)AllItems.instance.ItemsInSlots[pcID][6]).airFlow;
        }
        if (PartInSlotNotNull(pcID, 21))//Front
        {
            cooler++;
            airflow += ((COOLER)AllItems.instance.ItemsInSlots[pcID][21]).airFlow;
            if (PartInSlotNotNull(pcID, 5))//CPU
            {
                AllItems.instance.ItemsInSlots[pcID][5].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][5].temp * 0.015f);
            }
            if (PartInSlotNotNull(pcID, 0))//GPU
            {
                AllItems.instance.ItemsInSlots[pcID][0].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][0].temp * 0.03f);
            }
            if (PartInSlotNotNull(pcID, 25))//+GPU
            {
                AllItems.instance.ItemsInSlots[pcID][25].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][25].temp * 0.025f);
            }
            if (PartInSlotNotNull(pcID, 26))//+GPU
            {
                AllItems.instance.ItemsInSlots[pcID][26].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][26].temp * 0.02f);
            }
            if (PartInSlotNotNull(pcID, 27))//+GPU
            {
                AllItems.instance.ItemsInSlots[pcID][27].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][27].temp * 0.013f);
            }
        }
        // Only the slot-22 fan also cools slots 3 and 13-17.
        if (PartInSlotNotNull(pcID, 22))//Back
        {
            cooler++;
            airflow += ((COOLER)AllItems.instance.ItemsInSlots[pcID][22]).airFlow;
            if (PartInSlotNotNull(pcID, 5))//CPU
            {
                AllItems.instance.ItemsInSlots[pcID][5].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][5].temp * 0.02f);
            }
            if (PartInSlotNotNull(pcID, 0))//GPU
            {
                AllItems.instance.ItemsInSlots[pcID][0].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][0].temp * 0.02f);
            }
            if (PartInSlotNotNull(pcID, 25))//+GPU
            {
                AllItems.instance.ItemsInSlots[pcID][25].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][25].temp * 0.018f);
            }
            if (PartInSlotNotNull(pcID, 26))//+GPU
            {
                AllItems.instance.ItemsInSlots[pcID][26].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][26].temp * 0.014f);
            }
            if (PartInSlotNotNull(pcID, 27))//+GPU
            {
                AllItems.instance.ItemsInSlots[pcID][27].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][27].temp * 0.01f);
            }
            if (PartInSlotNotNull(pcID, 3))//Mobo
            {
                AllItems.instance.ItemsInSlots[pcID][3].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][3].temp * 0.024f);
            }
            if (PartInSlotNotNull(pcID, 13))//RAM
            {
                AllItems.instance.ItemsInSlots[pcID][13].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][13].temp * 0.05f);
            }
            if (PartInSlotNotNull(pcID, 14))//RAM
            {
                AllItems.instance.ItemsInSlots[pcID][14].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][14].temp * 0.05f);
            }
            if (PartInSlotNotNull(pcID, 15))//RAM
            {
                AllItems.instance.ItemsInSlots[pcID][15].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][15].temp * 0.05f);
            }
            if (PartInSlotNotNull(pcID, 16))//RAM
            {
                AllItems.instance.ItemsInSlots[pcID][16].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][16].temp * 0.05f);
            }
            if (PartInSlotNotNull(pcID, 17))//RAM
            {
                AllItems.instance.ItemsInSlots[pcID][17].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][17].temp * 0.05f);
            }
        }
        if (PartInSlotNotNull(pcID, 23))//Top
        {
            cooler++;
            airflow += ((COOLER)AllItems.instance.ItemsInSlots[pcID][23]).airFlow;
            if (PartInSlotNotNull(pcID, 5))//CPU
            {
                AllItems.instance.ItemsInSlots[pcID][5].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][5].temp * 0.03f);
            }
            if (PartInSlotNotNull(pcID, 0))//GPU
            {
                AllItems.instance.ItemsInSlots[pcID][0].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][0].temp * 0.015f);
            }
            if (PartInSlotNotNull(pcID, 25))//GPU
            {
                AllItems.instance.ItemsInSlots[pcID][25].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][25].temp * 0.01f);
            }
            if (PartInSlotNotNull(pcID, 26))//GPU
            {
                AllItems.instance.ItemsInSlots[pcID][26].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][26].temp * 0.007f);
            }
            if (PartInSlotNotNull(pcID, 27))//GPU
            {
                AllItems.instance.ItemsInSlots[pcID][27].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][27].temp * 0.004f);
            }
        }

        // More fans give less total: with one, two or three fans the summed airflow is scaled by
        // 0.95, 0.8 or 0.7. With no fans it stays the case value.
        switch (cooler)
        {
            case 1:
                airflow *= 0.95f;
                break;
            case 2:
                airflow *= 0.8f;
                break;
            case 3:
                airflow *= 0.7f;
                break;
        }
        if (AllItems.instance.debug)
        {
            Debug.Log("PC(" + pcID + ")Air Flow: " + airflow);
        }

        if (PartInSlotNotNull(pcID, 6))//case
        {
            // An airflow of 1 or more would take the case temp to 0 or below, so it is held at 20.
            AllItems.instance.ItemsInSlots[pcID][6].temp -= (int)(AllItems.instance.ItemsInSlots[pcID][6].temp * airflow);
            if (AllItems.instance.ItemsInSlots[pcID][6].temp < 20)
            {
                AllItems.instance.ItemsInSlots[pcID][6].temp = 20;
            }
        }

        int averageTemp = 0;
        int averageCount = 0;

        if (PartInSlotNotNull(pcID, 0))
        {
            averageTemp += AllItems.instance.ItemsInSlots[pcID][0].temp;
            averageCount++;
        }
        if (PartInSlotNotNull(pcID, 25))
        {
            averageTemp += AllItems.instance.ItemsInSlots[pcID][25].temp;
            averageCount++;
        }
        if (PartInSlotNotNull(pcID, 26))
        {
            averageTemp += AllItems.instance.ItemsInSlots[pcID][26].temp;
            averageCount++;
        }
        if (PartInSlotNotNull(pcID, 27))
        {
            averageTemp += AllItems.instance.ItemsInSlots[pcID][27].temp;
            averageCount++;
        }
        // The GPU heat pool in slots 0 and 25-27 is reduced by airflow + 0.55, capped at 1. Only
        // with two or more GPUs is the rest split evenly and added back to each one. For 80 and 70
        // with airflow 0.2, 150 - 112 = 38 and each gains 19. Once airflow is 0.45 or more,
        // nothing is added.
        double noCooling = airflow + 0.55f;
        if (noCooling > 1)
        {
            noCooling = 1;
        }
        averageTemp -= (int)(averageTemp * noCooling);
        if (averageCount > 1)
        {
            averageTemp = averageTemp / averageCount;
            if (PartInSlotNotNull(pcID, 0))
            {
                AllItems.instance.ItemsInSlots[pcID][0].temp += averageTemp;
            }
            if (PartInSlotNotNull(pcID, 25))
            {
                AllItems.instance.ItemsInSlots[pcID][25].temp += averageTemp;
            }
            if (PartInSlotNotNull(pcID, 26))
            {
                AllItems.instance.ItemsInSlots[pcID][26].temp += averageTemp;
            }
            if (PartInSlotNotNull(pcID, 27))
            {
                AllItems.instance.ItemsInSlots[pcID][27].temp += averageTemp;
            }
        }
        // Only when a PSU is present does the GPU in slot 27 exchange heat with the CPU in slot 5.
        // The exchange also needs a CPU in slot 5.
        if (PartInSlotNotNull(pcID, 4))
        {
            // Slot 27 gains 6.5% of the CPU temp only while it is cooler than the CPU. The CPU
            // then gains 10% of slot 27's new temp, so 60 and 80 become 65 and 86.
            if (PartInSlotNotNull(pcID, 27) && PartInSlotNotNull(pcID, 5))
            {
                if (AllItems.instance.ItemsInSlots[pcID][27].temp < AllItems.instance.ItemsInSlots[pcID][5].temp)
                {
                    AllItems.instance.ItemsInSlots[pcID][27].temp += (int)(AllItems.instance.ItemsInSlots[pcID][5].temp * 0.065f);
                }
                AllItems.instance.ItemsInSlots[pcID][5].temp += (int)(AllItems.instance.ItemsInSlots[pcID][27].temp * 0.1f);
            }


        }
    }

    public void RefreshTemperatureOfPC(int pcID)
    {
        // 20 is the base case temperature. Without a case in slot 6 no part temperature is
        // recomputed at all, and the displays show the stored values.
        float sysTemp = 20;
        if (PartInSlotNotNull(pcID, 6))
        {
            for (int a = 0; a < AllItems.instance.ItemsInSlots[pcID].Count; a++)
            {
                if (AllItems.instance.ItemsInSlots[pcID][a] != null && AllItems.instance.ItemsInSlots[pcID][a].type != -1)
                {
                    // pcItem is the same object RefreshTemperatureOfPart updates, so the weights
                    // below use the fresh temp. Slot 4 is not recomputed and adds its stored temp.
                    // Slots outside the switch add nothing.
                    Item pcItem = AllItems.instance.ItemsInSlots[pcID][a];

                    switch (a)
                    {
                        case 0://GPU
                        case 25://+GPU
                        case 26://+GPU
                        case 27://+GPU
                            RefreshTemperatureOfPart(pcID, a);

                            // A GPU adds 8.5% of its temp when slot 20 holds a cooler and 16.5%
                            // without one. GPU 86 without a cooler and CPU 108 with a non-water
                            // slot-19 cooler give 20 + 14.19 + 21.6, stored as 55.
                            if (PartInSlotNotNull(pcID, 20))//Cooler
                            {
                                sysTemp += pcItem.temp * 0.085f;
                            }
                            else
                            {
                                sysTemp += pcItem.temp * 0.165f;
                            }
                            break;
                        case 1://RAM
                        case 7://+RAM
                        case 8://+RAM
                        case 9://+RAM
                        case 10://+RAM
                        case 11://+RAM
                            RefreshTemperatureOfPart(pcID, a);
                            sysTemp += pcItem.temp * 0.018f;
                            break;
                        case 2://Mobo
                            RefreshTemperatureOfPart(pcID, a);
                            sysTemp += pcItem.temp * 0.03f;
                            break;
                        case 3://HDD
                        case 13://+HDD
                        case 14://+HDD
                        case 15://+HDD
                        case 16://+HDD
                        case 17://+HDD
                            RefreshTemperatureOfPart(pcID, a);
                            sysTemp += pcItem.temp * 0.03f;
                            break;
                        case 4://PWR
                            sysTemp += pcItem.temp * 0.13f;
                            break;
                        case 5://CPU
                            RefreshTemperatureOfPart(pcID, a);
                            if (PartInSlotNotNull(pcID, 19))//WaterCooling
                            {
                                // A water cooler weighs the CPU at 8.5%, any other slot-19 cooler
                                // at 20%, and no cooler at 10%.
                                if (((COOLER)AllItems.instance.ItemsInSlots[pcID][19]).WaterCooler)
                                {
                                    sysTemp += pcItem.temp * 0.085f;
                                }
                                else
                                {
                                    sysTemp += pcItem.temp * 0.2f;
                                }
                            }
                            else
                            {
                                sysTemp += pcItem.temp * 0.1f;
                            }
                            break;
                    }
                }
            }
        }
        if (PartInSlotNotNull(pcID, 6))
        {
            // The case temp is written before Temperature_AirFlow, which lowers it and the part
            // temps further.
            AllItems.instance.ItemsInSlots[pcID][6].temp = (int)sysTemp;

            Temperature_AirFlow(pcID);
        }
        RefreshPartTemperatureDisplays(pcID);
    }

    public void RefreshPartTemperatureDisplays(int pcID)
    {
        // Walks every slot of the build, so PCSlots[pcID] must be at least as long as
        // ItemsInSlots[pcID], with a SlotInfo on each slot; slots without a TempText are skipped.
        for (int a = 0; a < AllItems.instance.ItemsInSlots[pcID].Count; a++)
        {
            if (PartInSlotNotNull(pcID, a))
            {
                Item slotItem = AllItems.instance.ItemsInSlots[pcID][a];
                if (PCSlots[pcID][a].GetComponent<SlotInfo>().TempText != null)
                {
                    PCSlots[pcID][a].GetComponent<SlotInfo>().TempText.text = slotItem.temp + " C";
                }
            }
            else
            {
                if (PCSlots[pcID][a].GetComponent<SlotInfo>().TempText != null)
                {
                    PCSlots[pcID][a].GetComponent<SlotInfo>().TempText.text = "-- C";
                }
            }
        }
    }

    public void SpawnItems()
    {
        for (int type = 0; type < AllItems.instance.ItemsInInventory.Count; type++)
        {
            // Lists are appended, so ItemButtons[type] matches the type only when ItemButtons
            // starts empty, as it does from the field initializer when Start calls this.
            ItemButtons.Add(new List<GameObject>(0));
            for (int index = 0; index < AllItems.instance.ItemsInInventory[type].Count; index++)
            {
                GameObject spawned = GameObject.Instantiate(ButtonPref, ItemWindow.transform.GetChild(0).GetChild(0).transform);
                ItemButtons[type].Add(spawned);

                ItemFrame slot = spawned.transform.GetChild(1).GetComponent<ItemFrame>();
                slot.item = AllItems.instance.ItemsInInventory[type][index];
                // Stores the name lowercased on the Item itself; Sort lowercases the typed text
                // too, so the prefix match ignores case.
                slot.item.name = slot.item.name.ToLower();
                slot.transform.parent.GetComponent<ItemBox>().Recheck();

                slot.GetComponent<Image>().sprite = slot.item.sprite;

                // Child 3 of the button marks an enhanced part.
                if (slot.item.Enhanced)
                {
                    spawned.transform.GetChild(3).gameObject.SetActive(true);
                }

                // Type 6 is cast to PCCASE; the frame's two child images get the case front and
                // panel sprites.
                if (type == 6)//Case
                {
                    PCCASE pcCase = (PCCASE)slot.item;
                    slot.transform.GetChild(0).gameObject.SetActive(true);
                    slot.transform.GetChild(1).gameObject.SetActive(true);
                    slot.transform.GetChild(0).GetComponent<Image>().sprite = pcCase.spriteFront;
                    slot.transform.GetChild(1).GetComponent<Image>().sprite = pcCase.spritePanel;
                }
            }
        }
    }

    public void SpawnOneItem(int type, int index)
    {
        // The item must already be in ItemsInInventory[type] at index. The while loop always
        // leaves one list more than needed: with Count 3 and type 5 it adds four lists, ending at
        // Count 7.
        GameObject spawned = Instantiate(ButtonPref, ItemWindow.transform.GetChild(0).GetChild(0).transform);
        while (ItemButtons.Count-1 <= type)
        {
            ItemButtons.Add(new List<GameObject>(0));
        }
        ItemButtons[type].Add(spawned);

        ItemFrame slot = spawned.transform.GetChild(1).GetComponent<ItemFrame>();
        slot.item = AllItems.instance.ItemsInInventory[type][index];
        slot.Recheck();

        if (type == 6)//Case
        {
            PCCASE pcCase = (PCCASE)AllItems.instance.ItemsInInventory[type][index];

            slot.transform.GetChild(0).GetComponent<Image>().sprite = pcCase.spriteFront;
            slot.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            slot.transform.GetChild(1).GetComponent<Image>().sprite = pcCase.spritePanel;
            slot.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }

        // Saves both lists and rechecks restrictions, so callers that have just added the item
        // need not do it again.
        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveItemInventory();
        InvRestr.Recheck(selectedPC);
    }

    public void SpawnItemsInSlots()
    {
        // Indexes PCSlots[a] and, below, PCRestr[a] for every saved build, so both must have at
        // least as many entries as ItemsInSlots.
        for (int a = 0; a < AllItems.instance.ItemsInSlots.Count/*Count==CountOfBoxes*/; a++)
        {
            for (int b = 0; b < AllItems.instance.ItemsInSlots[a].Count; b++)
            {
                if (AllItems.instance.ItemsInSlots[a][b] != null && AllItems.instance.ItemsInSlots[a][b].type != -1)
                {
                    ItemFrame slot = PCSlots[a][b].transform.GetChild(0).GetComponent<ItemFrame>();

                    slot.item = AllItems.instance.ItemsInSlots[a][b];
                    slot.item.name = slot.item.name.ToLower();
                    slot.Recheck();

                    slot.GetComponent<DeactivateSelf>().Recheck();

                    if (b == 6)//Case
                    {
                        PCCASE pcCase = (PCCASE)slot.item;
                        slot.transform.GetChild(0).gameObject.SetActive(true);
                        slot.transform.GetChild(1).gameObject.SetActive(true);
                        slot.transform.GetChild(0).GetComponent<Image>().sprite = pcCase.spriteFront;
                        slot.transform.GetChild(1).GetComponent<Image>().sprite = pcCase.spritePanel;
                    }

                    // Rebuilds the shown build from saved slots through the same path used on
                    // insert.
                    PCRepr.AddedPartToPC(slot.item, b, a);
                }
            }
        }

        // Restrictions are rechecked only after every slot of every build is filled, so each check
        // sees complete builds.
        for (int a = 0; a < AllItems.instance.ItemsInSlots.Count/*Count==CountOfBoxes*/; a++)
        {
            PCRestr[a].Recheck();
        }
    }

    public void SelectedInventoryType()
    {
        // Dropdown option 0 gives -1, which shows every type.
        int type = ItemTypeSelection.value - 1;

        // Everything is hidden first, then only the chosen type's buttons are shown; Sort below
        // can only hide more.
        DisableAllPartsInInv();
        if (type != -1)
        {
            for (int a = 0; a < ItemButtons[type].Count; a++)
            {
                ItemButtons[type][a].SetActive(true);
            }
        }
        else
        {
            for (int a = 0; a < ItemButtons.Count; a++)
            {
                for (int b = 0; b < ItemButtons[a].Count; b++)
                {
                    ItemButtons[a][b].SetActive(true);
                }
            }
        }

        // Needs a valid selectedPC. All slot groups are hidden, then one group is shown for the
        // type. A type not listed below, such as 13, leaves every group hidden.
        foreach (GameObject slot in PCRestr[selectedPC].SlotGroups)
        {
            slot.SetActive(false);
        }
        switch (type)
        {
            case 2:
            case 4:
            case 6:
            case 7:
            case 11:
                PCRestr[selectedPC].SlotGroups[1].SetActive(true);
                break;
            case 5:
            case 9:
            case 12:
                PCRestr[selectedPC].SlotGroups[2].SetActive(true);
                break;
            case 0:
            case 8:
            case 10:
                PCRestr[selectedPC].SlotGroups[3].SetActive(true);
                break;
            case 1:
                PCRestr[selectedPC].SlotGroups[4].SetActive(true);
                break;
            case 3:
                PCRestr[selectedPC].SlotGroups[5].SetActive(true);
                break;
            case -1:
                PCRestr[selectedPC].SlotGroups[0].SetActive(true);
                break;
        }

        // Filters run after the type pass because Sort only hides buttons.
        Sort();
    }

    public void DisableAllPartsInInv()
    {
        for (int a = 0; a < ItemButtons.Count; a++)
        {
            foreach (GameObject button in ItemButtons[a])
            {
                button.SetActive(false);
            }
        }
    }

    public void EnableAllPartsInInv()
    {
        for (int a = 0; a < ItemButtons.Count; a++)
        {
            foreach (GameObject button in ItemButtons[a])
            {
                button.SetActive(true);
            }
        }
    }

    public void CancelSorting()
    {
        // Sort treats empty fields as no filter, so reapplying the type selection shows every
        // button of the chosen type.
        SortName.text = null;
        SortPrice.text = null;
        SortPower.text = null;
        SelectedInventoryType();
    }

    public void PriceSortingLessThan(bool boolean)
    {
        sort_lessthanprice = boolean;
    }
    public void PowerSortingLessThan(bool boolean)
    {
        sort_lessthanpower = boolean;
    }
    public void Sort()
    {
        // Hides buttons and never shows them, so it relies on SelectedInventoryType having just
        // shown the chosen type.
        int type = ItemTypeSelection.value - 1;

        string buf_name = null;
        double buf_price = 0;
        int buf_power = 0;

        // An empty field leaves its filter off. A price or power of 0 also counts as off, because
        // the checks below skip 0. Non-numeric text makes double.Parse or int.Parse throw a
        // FormatException.
        if (SortName.text != string.Empty)
        {
            buf_name = SortName.text.ToLower();
        }
        if (SortPrice.text != string.Empty)
        {
            buf_price = double.Parse(SortPrice.text);
        }
        if (SortPower.text != string.Empty)
        {
            buf_power = int.Parse(SortPower.text);
        }

        // The two branches apply the same three filters, one over every type list and one over the
        // chosen type only.
        if (type == -1)//All
        {
            for (int a = 0; a < ItemButtons.Count; a++)
            {
                for (int b = 0; b < ItemButtons[a].Count; b++)
                {
                    if (buf_name != null)
                    {
                        if (!ItemButtons[a][b].transform.GetChild(1).GetComponent<ItemFrame>().item.name.ToLower().StartsWith(buf_name))
                        {
                            ItemButtons[a][b].SetActive(false);
                        }
                    }
                    // In less-than mode a typed 500 hides items priced above 500 and keeps one at
                    // exactly 500; greater-than mode keeps items at 500 and above.
                    if (sort_lessthanprice)
                    {
                        if (buf_price != 0 && ItemButtons[a][b].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice > buf_price)
                        {
                            ItemButtons[a][b].SetActive(false);
                        }
                    }
                    else
                    {
                        if (buf_price != 0 && ItemButtons[a][b].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice < buf_price)
                        {
                            ItemButtons[a][b].SetActive(false);
                        }
                    }
                    // Power uses the same rule with the power value; a button hidden by an earlier
                    // filter stays hidden.
                    if (sort_lessthanpower)
                    {
                        if (buf_power != 0 && ItemButtons[a][b].transform.GetChild(1).GetComponent<ItemFrame>().item.power > buf_power)
                        {
                            ItemButtons[a][b].SetActive(false);
                        }
                    }
                    else
                    {
                        if (buf_power != 0 && ItemButtons[a][b].transform.GetChild(1).GetComponent<ItemFrame>().item.power < buf_power)
                        {
                            ItemButtons[a][b].SetActive(false);
                        }
                    }
                }
            }
        }
        else
        {
            // type is at least 0 here, so ItemButtons must already hold a list at that index.
            for (int b = 0; b < ItemButtons[type].Count; b++)
            {
                if (buf_name != null)
                {
                    if (!ItemButtons[type][b].transform.GetChild(1).GetComponent<ItemFrame>().item.name.ToLower().StartsWith(buf_name))
                    {
                        ItemButtons[type][b].SetActive(false);
                    }
                }
                if (sort_lessthanprice)
                {
                    if (buf_price != 0 && ItemButtons[type][b].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice > buf_price)
                    {
                        ItemButtons[type][b].SetActive(false);
                    }
                }
                else
                {
                    if (buf_price != 0 && ItemButtons[type][b].transform.GetChild(1).GetComponent<ItemFrame>().item.boughtPrice < buf_price)
                    {
                        ItemButtons[type][b].SetActive(false);
                    }
                }
                if (sort_lessthanpower)
                {
                    if (buf_power != 0 && ItemButtons[type][b].transform.GetChild(1).GetComponent<ItemFrame>().item.power > buf_power)
                    {
                        ItemButtons[type][b].SetActive(false);
                    }
                }
                else
                {
                    if (buf_power != 0 && ItemButtons[type][b].transform.GetChild(1).GetComponent<ItemFrame>().item.power < buf_power)
                    {
                        ItemButtons[type][b].SetActive(false);
                    }
                }
            }
        }
    }
}
