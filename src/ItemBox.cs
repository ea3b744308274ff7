/*
 * Each instance is one inventory box showing a part: child 1 holds the ItemFrame with the part
 * data, child 2 the name label and child 3 an enhanced marker. Recheck reads the part's insertable
 * flag and colours the box red, green or neutral. ReplacePart runs on a click: it highlights the
 * box orange and restores the previously chosen box. It then opens the slot group for the part's
 * type on the selected PC and marks the matching interactable slots. The manager references, the
 * clicked object and the chosen box are static, so all boxes share them. ConfirmReplacingPart
 * swaps parts with a slot in the older build screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBox : MonoBehaviour
{
    public GameObject test;
    private static Inventory InventoryScript;
    private static UIManager UiScript;
    private int SelectedSlot;
    public int placeIndex;
    public GameObject ButtonPref;
    /// <summary>
    /// Static: holds the last object passed to ReplacePart, and every box's click overwrites it.
    /// </summary>
    public static GameObject Button;
    /// <summary>
    /// Static: the part taken out of the slot by the latest ConfirmReplacingPart.
    /// </summary>
    public static GameObject Part;
    private static bool SellingPartFromSlot;
    private static AudioSource Sound;
    /// <summary>
    /// Played after a successful selection, and only when it is set.
    /// </summary>
    private static AudioSource ClickSound;
    /// <summary>
    /// Cached by Recheck from the part data. It stays false until Recheck has run on this box, and
    /// in that case ReplacePart takes the unable-to-insert branch.
    /// </summary>
    private bool insertable;
    public Color RedColor;
    public Color NormalColor;
    public Color GreenColor;
    public Color OrangeColor;

    /// <summary>
    /// Shared by all boxes, so choosing a new box can return the last chosen one to its normal
    /// colour.
    /// </summary>
    private static GameObject previouslyChosenButton;
    //Method to replace parts in PC building with ones from inventory.
    public void ReplacePart(GameObject Button_temp)
    {
        //Output of clicked box's global variables to outer scope.
        Button = Button_temp;

        //Setting up variables if they weren't already initialized.
        if (UiScript == null)
        {
            // Looked up once by object name and cached in the static field for every box.
            UiScript = GameObject.Find("UIManager").GetComponent<UIManager>();
        }
        if (InventoryScript == null)
        {
            InventoryScript = GameObject.Find("InventoryManager").GetComponent<Inventory>();
        }

        // The part data comes from the object passed in, while the orange colour below applies to
        // this box.
        var item = Button.transform.GetChild(1).GetComponent<ItemFrame>().item;
        
        GetComponent<Image>().color = OrangeColor;
        // Recheck on the previous box resets its colour. When the same box is clicked twice,
        // Recheck runs on this box right after the orange is set, so the highlight reverts to red,
        // green or neutral.
        if (previouslyChosenButton != null)
        {
            previouslyChosenButton.GetComponent<ItemBox>().Recheck();
        }
        previouslyChosenButton = this.gameObject;
    

        // A selectedPC of -1 means no PC is selected. In that case no slot list is touched and,
        // through the check below, the click ends in the unable-to-insert message.
        if (InventoryScript.selectedPC != -1) //if selected PC is not the default one
        {
            //making every available slot unavailable for insertion
            foreach (var slot in InventoryScript.PCSlots[InventoryScript.selectedPC])
            {
                // State 0 clears marks left by an earlier selection, before the cases below set
                // state 1 on the slots for this part.
                slot.GetComponent<SlotInfo>().state = 0;
            }
        }
        
        // Both conditions are needed: insertable comes from Recheck, and slot groups and slots
        // exist only for a selected PC.
        if (insertable && InventoryScript.selectedPC != -1)
        {
            //disabling every inserting group
            foreach (var group in InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups)
            {
                // All groups are hidden so that only one, picked by type, becomes visible. A type
                // outside the cases below leaves every group hidden, and no case enables group 0.
                group.SetActive(false);
            }


            switch (item.type)
            {
                case 2: //gpu
                case 4: // ram
                case 6: //psu
                case 7: //cpu cooler
                case 11: //case fan
                    InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[1].SetActive(true);
                    break;
                case 5: //case
                case 9: //cpu
                case 12: //case fan controller
                    InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[2].SetActive(true);
                    break;
                case 0: //motherboard
                case 8: //temperature monitor
                case 10: // hard disks
                    InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[3].SetActive(true);
                    break;
                case 1: //power button
                    InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[4].SetActive(true);
                    break;
                case 3: //cpu heatsink
                    InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[5].SetActive(true);
                    break;
            }

            UiScript.ShowPartInfoInInventory(this.gameObject);

            // Maps the part type to slot indices in the selected PC's slot list. Types 2, 4, 5 and
            // 6 use the index equal to the type, so a RAM (type 4) marks slot 4. Type 7 uses 12, 8
            // uses 18, 9 uses 19, 10 uses 20 and 12 uses 24. Type 0 uses 0 and 25-27, type 3 uses
            // 3 and 13-17, type 1 uses 1 and 7-11, and type 11 uses 21-23.
            switch (item.type)
            {
                case 2: //gpu
                case 4: //ram
                case 5: //case
                case 6: //psu
                    // A slot that is not interactable keeps state 0 and stays unmarked. In this
                    // case the colour is also refreshed only for an interactable slot.
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][item.type].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][item.type].GetComponent<SlotInfo>().state = 1;
                        InventoryScript.PCSlots[InventoryScript.selectedPC][item.type].GetComponent<SlotInfo>().RefreshColor();
                    }
                 
                    break;
                case 7: //Cpu cooler
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][12].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][12].GetComponent<SlotInfo>().state = 1;
                    }
                    // Here the colour is refreshed whether or not the slot was marked.
                    InventoryScript.PCSlots[InventoryScript.selectedPC][12].GetComponent<SlotInfo>().RefreshColor();
                   
                    break;
                case 8: //temperature monitor
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][18].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][18].GetComponent<SlotInfo>().state = 1;
                    }
                    InventoryScript.PCSlots[InventoryScript.selectedPC][18].GetComponent<SlotInfo>().RefreshColor();
                    
                    break;
                case 9: //processor
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][19].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][19].GetComponent<SlotInfo>().state = 1;
                    }
                    InventoryScript.PCSlots[InventoryScript.selectedPC][19].GetComponent<SlotInfo>().RefreshColor();
                   
                    break;
                case 10: //hard disk
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][20].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][20].GetComponent<SlotInfo>().state = 1;
                    }
                    InventoryScript.PCSlots[InventoryScript.selectedPC][20].GetComponent<SlotInfo>().RefreshColor();
                   
                    break;
                case 12: //CaseFanController
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][24].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][24].GetComponent<SlotInfo>().state = 1;
                    }
                    InventoryScript.PCSlots[InventoryScript.selectedPC][24].GetComponent<SlotInfo>().RefreshColor();
                   
                    break;
                case 0: //motherboard
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][0].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][0].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][25].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][25].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][26].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][26].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][27].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][27].GetComponent<SlotInfo>().state = 1;
                    }
                    
                    // Colours are refreshed after all four states are set, covering both marked
                    // and unmarked slots.
                    InventoryScript.PCSlots[InventoryScript.selectedPC][0].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][25].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][26].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][27].GetComponent<SlotInfo>().RefreshColor();
                    
                    break;
                case 3: //Cpu heat sink
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][3].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][3].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][13].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][13].GetComponent<SlotInfo>().state = 1; 
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][14].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][14].GetComponent<SlotInfo>().state = 1; 
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][15].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][15].GetComponent<SlotInfo>().state = 1; 
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][16].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][16].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][17].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][17].GetComponent<SlotInfo>().state = 1;
                    }
                        
                    InventoryScript.PCSlots[InventoryScript.selectedPC][3].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][13].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][14].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][15].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][16].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][17].GetComponent<SlotInfo>().RefreshColor();
                    
                    break;
                case 1: //poweron button
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][1].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][1].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][7].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][7].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][8].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][8].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][9].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][9].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][10].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][10].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][11].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][11].GetComponent<SlotInfo>().state = 1;
                    }
                    InventoryScript.PCSlots[InventoryScript.selectedPC][1].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][7].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][8].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][9].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][10].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][11].GetComponent<SlotInfo>().RefreshColor();
                    break;
                case 11: //caefan
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][21].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][21].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][22].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][22].GetComponent<SlotInfo>().state = 1;
                    }
                    if (InventoryScript.PCSlots[InventoryScript.selectedPC][23].GetComponent<SlotInfo>().interactable)
                    {
                        InventoryScript.PCSlots[InventoryScript.selectedPC][23].GetComponent<SlotInfo>().state = 1;
                    }
                    
                    
                    
                    InventoryScript.PCSlots[InventoryScript.selectedPC][21].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][22].GetComponent<SlotInfo>().RefreshColor();
                    InventoryScript.PCSlots[InventoryScript.selectedPC][23].GetComponent<SlotInfo>().RefreshColor();
                    break;
            }

            //making inventory item droppable back
            UiScript.ChosenSlot = null;


            if (ClickSound != null)
            {
                ClickSound.Play();
            }
        }
        else
        {
            // Reached when the part is not insertable or no PC is selected.
            UiScript.OpenUnableToInsertInfo(Button_temp);
        }
    }
    /// <summary>
    /// Recomputes this box's colour, label and enhanced marker from the part in child 1.
    /// ReplacePart calls it on the previously chosen box to undo that box's orange highlight.
    /// </summary>
    public void Recheck()
    {
        if (InventoryScript == null)
        {
            InventoryScript = GameObject.Find("InventoryManager").GetComponent<Inventory>();
        }

        // Read fresh on each call; ReplacePart decides insertion from this cached value.
        insertable = transform.GetChild(1).GetComponent<ItemFrame>().item.insertable;

        // With a PC selected, red marks a part that cannot be inserted and green one that can.
        // Without a selected PC, every box uses the neutral colour.
        if (InventoryScript.selectedPC != -1)
        {
            if (!insertable)
            {
                GetComponent<Image>().color = RedColor;

            }
            else
            {
                GetComponent<Image>().color = GreenColor;
            }
        }
        else
        {
            GetComponent<Image>().color = NormalColor;
        }

        transform.GetChild(2).GetComponent<Text>().text = transform.GetChild(1).GetComponent<ItemFrame>().item.name;
        
        // Child 3 is switched on for an enhanced part; this method does not switch it off.
        if (transform.GetChild(1).GetComponent<ItemFrame>().item.Enhanced)
        {
            transform.GetChild(3).gameObject.SetActive(true);
        }
    }
    
    //Confirmation method
    // Old build screen: swaps this box's part with the part in the UiManager's selected slot.
    public void ConfirmReplacingPart(bool realyReplacing)
    {
        if(AllItems.instance.debug) Debug.Log("Patvirtina krc perdejima");
        // The loader is found by object name on each call. Its UIScript supplies the selected slot
        // index and the slot objects.
        InventoryLoader Loader = GameObject.Find("InventoryManager").GetComponent<InventoryLoader>();
        SelectedSlot = Loader.UIScript.SelectedSlot;
        Transform slot = Loader.UIScript.Slot[SelectedSlot].transform;
        // Child 1 of a slot is the part currently installed; child 1 of this box is the part to
        // install.
        Part = slot.GetChild(1).gameObject;
        GameObject newPart = transform.GetChild(1).gameObject;
        // The parts are swapped before the bookkeeping, so AddPart's board check (the slot's last
        // child) sees the new board and SyncInventory saves the enhanced flags of the swapped parts.
        newPart.transform.SetParent(slot, false);
        // With worldPositionStays false, both parts keep their local layout values and become the
        // last child of their new parent.
        Part.transform.SetParent(transform, false);
        Loader.AddPart(Part, SelectedSlot);
        // AddPart leaves the new last place of the part type's list empty; this box now holds the
        // old part, so it goes there before RemovePart shifts the list.
        GameObject[] inventory = new[] { null, Loader.GPUInventory, Loader.RAMInventory, Loader.MOBOInventory, Loader.DATAInventory, Loader.PSUInventory, Loader.CPUInventory,
            Loader.RAMInventory, Loader.RAMInventory, Loader.RAMInventory, Loader.RAMInventory, Loader.RAMInventory, Loader.CaseInventory }[SelectedSlot];
        // The list is picked by slot index: 1 GPU, 2 RAM, 3 motherboard, 4 data, 5 PSU, 6 CPU, 7
        // to 11 RAM again, 12 case. For example, slot 8 uses RAMInventory. Index 0 has no list.
        inventory[inventory.Length - 1] = gameObject;
        // Passes this box's place from before the swap; placeIndex is updated only afterwards.
        Loader.RemovePart(newPart, SelectedSlot, placeIndex);
        // For a list of length 10, the box records place 8, one before the last entry.
        placeIndex = inventory.Length - 2;
        // SetParent placed the new part last, so it is moved back to child 1, where the next swap
        // reads the installed part.
        newPart.transform.SetSiblingIndex(1);
        // The UI lists are rebuilt only after all moves and list updates, so they read the final
        // hierarchy.
        Loader.UIScript.GetPartsInSlots();
        Loader.UIScript.RescanSlots();
    }
}
