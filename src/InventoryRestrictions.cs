using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// This script restricts to the player what parts he can place in the inventory.
/// </summary>
public class InventoryRestrictions : MonoBehaviour {
    public Inventory InventoryScript;                             //Script
    public PCRestrictions[] PCrestrScript;                        //Scripts

    private string InsertableGPUBrand = string.Empty;              //Used to restrict the player from inserting gpus that are not brand compatible
    private string InsertableBridgeBrand = string.Empty;           //Used to restrict the player from inserting bridges that are not brand compatible
    private string InsertableMOBOSlot = string.Empty;              //Used to restrict the player from inserting cpus that are not mobo slot compatible
    private string InsertableMOBODDRSlot = string.Empty;              //Used to restrict the player from inserting ram that is not mobo DIMM compatible
    private List<GameObject> ItemButtons;
    /// <summary>
    /// First check if item desn't break PC component max range limits. <br/>
    /// Then checks what slot is selected, to apply restrictions accordingly. <br/>
    /// Sets up GPU brand, that SLIs support and bridge brand. <br/>
    /// Sets up CPU slot, that fits mobo slots. <br/>
    /// </summary>
    /// <param name="selectedPC"></param>
    public void Recheck(int selectedPC)
    {
        // -1 means no PC is selected; the compatibility fields and item flags are then left as
        // they were, and only the button refresh below runs.
        if (selectedPC != -1) {
            // Slot 18 holds the bridge; its Support brand limits which GPUs may be inserted. With
            // no bridge the empty string lifts the GPU brand limit.
            if (AllItems.instance.PartInSlotNotNull(selectedPC, 18)) {
                InsertableGPUBrand = ((BRIDGE)AllItems.instance.ItemsInSlots[selectedPC][18]).Support;
            }
            else {
                InsertableGPUBrand = string.Empty;
            }
            // Slot 0 holds the GPU; its brand, taken from its architecture, limits which bridges
            // may be inserted.
            if (AllItems.instance.PartInSlotNotNull(selectedPC, 0)) {
                InsertableBridgeBrand = ConvertGPUArchitectureToBrand(((GPU)AllItems.instance.ItemsInSlots[selectedPC][0]).Architecture);
            }
            else {
                InsertableBridgeBrand = string.Empty;
            }
            // Slot 2 holds the motherboard; its CPU socket and DIMM type limit which CPUs and RAM
            // may be inserted.
            if (AllItems.instance.PartInSlotNotNull(selectedPC, 2)) {
                InsertableMOBOSlot = ((MOBO)AllItems.instance.ItemsInSlots[selectedPC][2]).CPUSocket;
                InsertableMOBODDRSlot = ((MOBO)AllItems.instance.ItemsInSlots[selectedPC][2]).DIMMType;
            }
            else {
                InsertableMOBOSlot = string.Empty;
                InsertableMOBODDRSlot = string.Empty;
            }
            // The index i is an inventory category; each category first takes the interactable
            // state of its matching PC slot.
            for (int i = 0; i < AllItems.instance.ItemsInInventory.Count; i++) {
                bool insertable = false;
                // Categories 0 to 6 map to the slot with the same index; 7 to 12 map to slots 12,
                // 18, 19, 20, 21 and 24. Any other category stays not insertable.
                switch (i) {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        insertable = PCrestrScript[selectedPC].SlotsInfo[i].interactable;
                        break;
                    case 7:
                        insertable = PCrestrScript[selectedPC].SlotsInfo[12].interactable;
                        break;
                    case 8:
                        insertable = PCrestrScript[selectedPC].SlotsInfo[18].interactable;
                        break;
                    case 9:
                        insertable = PCrestrScript[selectedPC].SlotsInfo[19].interactable;
                        break;
                    case 10:
                        insertable = PCrestrScript[selectedPC].SlotsInfo[20].interactable;
                        break;
                    case 11:
                        insertable = PCrestrScript[selectedPC].SlotsInfo[21].interactable;
                        break;
                    case 12:
                        insertable = PCrestrScript[selectedPC].SlotsInfo[24].interactable;
                        break;
                }
                // A GPU may also go to the first extra GPU slot that a bridge opens.
                bool slotInteractable = insertable || (i == 0 && PCrestrScript[selectedPC].AdditionalGPUSlots[0].interactable && PCrestrScript[selectedPC].AdditionalGPUSlots[0].gameObject.activeSelf);
                for (int j = 0; j < AllItems.instance.ItemsInInventory[i].Count; j++) {
                    // A brand or socket rule only narrows the slot state, so a matching part is
                    // insertable only while its slot is interactable.
                    if (i == 0 && InsertableGPUBrand != string.Empty) {
                        if (ConvertGPUArchitectureToBrand(((GPU)AllItems.instance.ItemsInInventory[0][j]).Architecture) != InsertableGPUBrand) {
                            insertable = false;
                        }
                        else {
                            insertable = slotInteractable;
                        }
                    }
                    if (i == 8 && InsertableBridgeBrand != string.Empty) {
                        if (((BRIDGE)AllItems.instance.ItemsInInventory[8][j]).Support != InsertableBridgeBrand) {
                            insertable = false;
                        }
                        else {
                            insertable = slotInteractable;
                        }
                    }
                    if (i == 5 && InsertableMOBOSlot != string.Empty) {
                        // Besides an exact match, these socket pairs are accepted: an AM3 CPU on
                        // AM2+, AM2+ on AM2, AM2 on AM2+, and AM3+ on AM3. The list is one-way, so
                        // an AM3 CPU is refused on an AM3+ board.
                        if (((CPU)AllItems.instance.ItemsInInventory[5][j]).Socket == InsertableMOBOSlot || (((CPU)AllItems.instance.ItemsInInventory[5][j]).Socket == "AM3" && InsertableMOBOSlot=="AM2+") || (((CPU)AllItems.instance.ItemsInInventory[5][j]).Socket == "AM2+" && InsertableMOBOSlot == "AM2") || (((CPU)AllItems.instance.ItemsInInventory[5][j]).Socket == "AM2" && InsertableMOBOSlot == "AM2+") || (((CPU)AllItems.instance.ItemsInInventory[5][j]).Socket == "AM3+" && InsertableMOBOSlot == "AM3")) {
                            insertable = slotInteractable;
                        }
                        else {
                            insertable = false;
                        }
                    }
                    if (i == 1 && InsertableMOBODDRSlot != string.Empty) {
                        if (((RAM)AllItems.instance.ItemsInInventory[1][j]).Type != InsertableMOBODDRSlot) {
                            insertable = false;
                        }
                        else {
                            insertable = slotInteractable;
                        }
                    }
                    // This assumes ItemButtons is laid out in the same [category][index] order as
                    // ItemsInInventory, with the ItemFrame on child 1 of each button.
                    InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = insertable;
                }
            }
        }
        // Every button refreshes, even when no PC is selected, so it shows the current insertable
        // flags.
        for (int i = 0; i < InventoryScript.ItemButtons.Count; i++) {
            for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++) {
                InventoryScript.ItemButtons[i][j].GetComponent<ItemBox>().Recheck();
            }
        }
    }
    /// <summary>
    /// This function returns brand as a string, according to the provided architecture.
    /// </summary>
    /// <param name="architecture"></param>
    /// <returns></returns>
    public string ConvertGPUArchitectureToBrand(string architecture)
    {
        string Brand = string.Empty;
        // An unknown architecture returns the empty string. That never equals a set bridge brand,
        // so such a GPU is always refused when a bridge is fitted.
        switch (architecture) {
            case "TeraScale1":
                Brand = "RMD";
                break;
            case "Tesla":
                Brand = "RVIDIA";
                break;
            case "TeslaV2":
                Brand = "RVIDIA";
                break;
            case "TeraScale2":
                Brand = "RMD";
                break;
            case "Fermi":
                Brand = "RVIDIA";
                break;
            case "TeraScale3":
                Brand = "RMD";
                break;
            case "GCN1stGen":
                Brand = "RMD";
                break;
            case "GCN2ndGen":
                Brand = "RMD";
                break;
            case "Kepler":
                Brand = "RVIDIA";
                break;
            case "GCN3rdGen":
                Brand = "RMD";
                break;
            case "GCN4thGen":
                Brand = "RMD";
                break;
            case "Maxwell":
                Brand = "RVIDIA";
                break;
            case "Pascal":
                Brand = "RVIDIA";
                break;
            case "GCN5thGen":
                Brand = "RMD";
                break;
            case "Volta":
                Brand = "RVIDIA";
                break;
        }
        return Brand;
    }
    /// <summary>
    /// Compares what socket is supported on the provided mobo to the socket of the provided cpu.
    /// </summary>
    /// <param name="cpu"></param>
    /// <param name="mobo"></param>
    /// <returns></returns>
    private bool CheckIfCPUInsertable(CPU cpu, MOBO mobo)
    {
        bool insertable = false;
        if (cpu.Socket == mobo.CPUSocket) {
            insertable = true;
        }
        return insertable;
    }
}
