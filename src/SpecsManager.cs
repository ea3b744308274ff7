/*
 * Fills a part-details panel for one selected item. PartSpecs reads the Item from an ItemFrame
 * under the given slot and uses three flags to decide which action buttons and which warning to
 * show. It then clears the spec rows under SpecsPart1 and writes category-specific label and value
 * pairs, plus name, price, power and integrity texts. PartUninsertableSpecs is a second filler
 * that re-enables rows, hides the ones a category leaves empty, and adds labels and units to price
 * and power. The Compare overloads color a pair of Text values against each other, and the three
 * IntReturn helpers turn socket, memory and storage type strings into integers that can be
 * ordered.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The only state shared between calls is the UI objects themselves: each call overwrites texts,
/// colors and active flags, so anything a call does not set stays as the previous call left it.
/// </summary>
public class SpecsManager : MonoBehaviour
{
    /// <summary>
    /// Parent of the spec rows; each child is one row whose child 0 holds the key Text and child 1
    /// holds the value Text.
    /// </summary>
    public GameObject SpecsPart1;
    /// <summary>
    /// PartSpecs sets this in every branch, showing it only when an inventory part is viewed while
    /// a PC is selected and the insertable flag is false.
    /// </summary>
    public GameObject UnableInsertWarning;
    
    /// <summary>
    /// PartSpecs writes NameTxt and IntegrityTxt, while PartUninsertableSpecs touches only PriceTxt
    /// and PowerSpectxt of these.
    /// </summary>
    public Text PriceTxt;
    public Text PowerSpectxt;
    public Text NameTxt;
    public Text IntegrityTxt;

    /// <summary>
    /// Value text colors: red marks the lower or flagged value, green the higher, and neutral is
    /// the default that PartSpecs resets every row to.
    /// </summary>
    public Color RedColor;
    public Color NeutralColor;
    public Color GreenColor;

    /// <summary>
    /// PartSpecs sets each of these buttons in every branch except PCInfoButton, which is hidden
    /// only in the branch where no PC is selected.
    /// </summary>
    public Button OCButton;
    public Button SellButton;
    public Button SellButtonFromInv;
    public Button RemoveButton;
    public Button InsertButton;
    public Button PCInfoButton;

    /// <summary>
    /// Supplies selectedPC, whose motherboard slot PartSpecs checks when coloring the RAM type and
    /// CPU socket.
    /// </summary>
    public Inventory InvScript;

    /// <summary>
    /// Fills the panel for the item in Slot. fromInv selects where the item is found and which
    /// buttons apply; for inventory items, pcSelected and insertable choose between a sell-only
    /// view, an insert view and a warning view. Example: fromInv true, pcSelected true, insertable
    /// false shows the warning and the inventory sell button, and the RAM type or CPU socket may be
    /// drawn red.
    /// </summary>
    public void PartSpecs(GameObject Slot, bool insertable, bool fromInv, bool pcSelected)
    {
        Item temp;

        if (!fromInv)
        {
            UnableInsertWarning.SetActive(false);
            // Items in a PC slot are read from child 0 of the slot, while the inventory branches
            // read child 1.
            temp = Slot.transform.GetChild(0).GetComponent<ItemFrame>().item;
            OCButton.gameObject.SetActive(false);
            InsertButton.gameObject.SetActive(false);
            // Remove and sell are offered only when the slot's SlotInfo marks it interactable.
            RemoveButton.gameObject.SetActive(Slot.GetComponent<SlotInfo>().interactable);
            SellButton.gameObject.SetActive(Slot.GetComponent<SlotInfo>().interactable);
            SellButtonFromInv.gameObject.SetActive(false);

            // Overclocking is offered only for CPU, GPU and DRAM parts viewed from a slot.
            if (temp.type == (int)Category.CPU || temp.type == (int)Category.GPU || temp.type == (int)Category.DRAM)
            {
                OCButton.gameObject.SetActive(true);
            }
            else
            {
                OCButton.gameObject.SetActive(false);
            }
        }
        else if (!pcSelected)
        {
            UnableInsertWarning.SetActive(false);
            // With no PC selected, nothing can be inserted, so only selling from the inventory is
            // offered.
            temp = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;
            PCInfoButton.gameObject.SetActive(false);
            InsertButton.gameObject.SetActive(false);
            OCButton.gameObject.SetActive(false);
            RemoveButton.gameObject.SetActive(false);
            SellButton.gameObject.SetActive(false);
            SellButtonFromInv.gameObject.SetActive(true);

        }
        else if (insertable)
        {
            UnableInsertWarning.SetActive(false);
            temp = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;

            // Even when insertable, GPU, DRAM, DATA and CHASSIS parts get no insert button here;
            // every other category does.
            if (temp.type != (int)Category.GPU && temp.type != (int)Category.DRAM && temp.type != (int)Category.DATA && temp.type != (int)Category.CHASSIS)
            {
                InsertButton.gameObject.SetActive(true);
            }
            else
            {
                InsertButton.gameObject.SetActive(false);
            }

            OCButton.gameObject.SetActive(false);
            RemoveButton.gameObject.SetActive(false);
            SellButton.gameObject.SetActive(false);
            SellButtonFromInv.gameObject.SetActive(true);
        }
        else
        {
            // The part cannot go into the selected PC: the warning replaces the insert button, and
            // only selling from the inventory remains.
            temp = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;
            InsertButton.gameObject.SetActive(false);
            OCButton.gameObject.SetActive(false);
            RemoveButton.gameObject.SetActive(false);
            UnableInsertWarning.SetActive(true);
            SellButton.gameObject.SetActive(false);
            SellButtonFromInv.gameObject.SetActive(true);
        }

        // Seven entries are allocated, but only as many rows as SpecsPart1 has children are filled
        // in. The switch writes indices up to 5 for MOBO and CPU, so those categories rely on at
        // least six rows being present.
        Text[] keys = new Text[7];
        Text[] values = new Text[7];
        Text[] againstValues = new Text[7];

        // Clears every existing row so that fields a category does not write appear blank. It also
        // resets value colors so red from an earlier RAM or CPU view does not carry over.
        for (int i = 0; i < keys.Length; i++)
        {
            if (SpecsPart1.transform.childCount > i)
            {
                keys[i] = SpecsPart1.transform.GetChild(i).GetChild(0).GetComponent<Text>();
                keys[i].text = string.Empty;
            }

            // The value step repeats the row-count test; once SpecsPart1 runs out of children the
            // loop breaks, leaving later array entries null.
            if (SpecsPart1.transform.childCount > i)
            {
                values[i] = SpecsPart1.transform.GetChild(i).GetChild(1).GetComponent<Text>();
                values[i].text = string.Empty;
                values[i].color = NeutralColor;
            }
            else
            {
                break;
            }
        }

        // The raw boughtPrice is shown here with no label or unit, unlike in
        // PartUninsertableSpecs.
        NameTxt.text = temp.name;
        PriceTxt.text = temp.boughtPrice.ToString();
        // Integrity is cleared first because only GPU, DRAM and CPU write it. PowerSpectxt is not
        // cleared, so a case that skips it keeps the previous call's text.
        IntegrityTxt.text = string.Empty;
        // temp.type holds a Category value as an int, and each cast assumes the object's class
        // matches that number. A type with no case leaves every row blank.
        switch (temp.type)
        {
            case (int)Category.GPU:
                GPU gpu = (GPU)temp;
                keys[0].text = "VRAM: ";
                values[0].text = gpu.VRAM + " MB";
                keys[1].text = "Clock speed: ";
                values[1].text = gpu.ClockSpeed + " MHz";
                keys[2].text = "Shader cores: ";
                values[2].text = "" + gpu.ShaderCores;
                keys[3].text = "Bandwith: ";
                values[3].text = gpu.Bandwidth + " GB/s";
                keys[4].text = "Memory type: ";
                values[4].text = gpu.MemoryType + "";

                PowerSpectxt.text = gpu.power.ToString();
                IntegrityTxt.text = gpu.integrity.ToString();
                break;
            case (int)Category.DRAM:
                RAM ram = (RAM)temp;
                keys[0].text = "Type: ";
                values[0].text = ram.Type + "";

                // The RAM type is painted red only when the insertable flag is false and AllItems
                // reports the selected PC's motherboard slot as filled; the CPU socket below uses
                // the same check.
                if (!insertable)
                {
                    if (AllItems.instance.PartInSlotNotNull(InvScript.selectedPC, (int)Category.MOBO))
                    {
                        values[0].color = RedColor;
                    }
                }

                keys[1].text = "Capacity: ";
                values[1].text = ram.Capacity + " GB";
                keys[2].text = "Frequency: ";
                values[2].text = ram.Frequency + " MHz";

                PowerSpectxt.text = ram.power.ToString();
                IntegrityTxt.text = ram.integrity.ToString();
                break;
            case (int)Category.MOBO:
                MOBO mobo = (MOBO)temp;
                keys[0].text = "Overclock Boost: ";
                if (mobo.CPUOverclocking)
                {
                    values[0].text = "+";
                }
                else
                {
                    values[0].text = "-";
                }
                keys[1].text = "CPU Socket: ";
                values[1].text = mobo.CPUSocket + "";
                keys[2].text = "DIMMs: ";
                values[2].text = "" + mobo.DIMMs;
                keys[3].text = "DIMM type: ";
                values[3].text = mobo.DIMMType + "";
                keys[4].text = "SATA: ";
                values[4].text = mobo.SATA + "";
                keys[5].text = "PCI 16x count: ";
                values[5].text = mobo.PCIx + "";

                PowerSpectxt.text = mobo.power.ToString();
                break;
            case (int)Category.DATA:
                DATA data = (DATA)temp;
                keys[0].text = "Type: ";
                values[0].text = data.Type + " ";
                keys[1].text = "Storage: ";
                // StorageInGB chooses the unit while Storage is printed unchanged, so a Storage of
                // 2 reads "2 TB" when the flag is false.
                if (data.StorageInGB)
                {
                    values[1].text = data.Storage + " GB";
                }
                else
                {
                    values[1].text = data.Storage + " TB";
                }
                keys[2].text = "Speed: ";
                // Only the exact string "HDD" gets RPM; every other type is shown in Mb/s.
                if (data.Type == "HDD")
                {
                    values[2].text = data.Speed + " RPM";
                }
                else
                {
                    values[2].text = data.Speed + " Mb/s";
                }

                PowerSpectxt.text = data.power.ToString();
                break;
            case (int)Category.PSU:
                PSU psu = (PSU)temp;
                keys[0].text = "Power: ";
                values[0].text = psu.power + " W";

                // A PSU's own power figure goes in row 0, so the separate power text is blanked.
                PowerSpectxt.text = string.Empty;
                break;
            case (int)Category.CPU:
                CPU cpu = (CPU)temp;
                keys[0].text = "Hyperthreading: ";
                if (cpu.Hyperthreading)
                {
                    values[0].text = "+";
                }
                else
                {
                    values[0].text = "-";
                }
                keys[1].text = "Cache: ";
                values[1].text = cpu.cache + " MB";
                keys[2].text = "Cores: ";
                values[2].text = "" + cpu.Cores;
                keys[3].text = "Clock speed: ";
                values[3].text = cpu.ClockSpeed + " GHz";
                keys[4].text = "Socket: ";
                values[4].text = cpu.Socket + "";

                if (!insertable)
                {
                    if (AllItems.instance.PartInSlotNotNull(InvScript.selectedPC, (int)Category.MOBO))
                    {
                        values[4].color = RedColor;
                    }
                }

                keys[5].text = "Turbo boost: ";
                if (cpu.TurboBoost)
                {
                    values[5].text = "+";
                }
                else
                {
                    values[5].text = "-";
                }

                PowerSpectxt.text = cpu.power.ToString();
                IntegrityTxt.text = cpu.integrity.ToString();
                break;
            case (int)Category.PCCASE:
                PCCASE pccase = (PCCASE)temp;
                keys[0].text = "Max DATAs supported: ";
                values[0].text = pccase.supportedDATACount.ToString();
                keys[1].text = "Air Flow Rating: ";
                // airFlow is scaled by 100 for display, so 0.5 shows as 50.
                values[1].text = (pccase.airFlow * 100d).ToString();
                keys[2].text = "Front Cooler slot: ";
                if (pccase.frontCooler)
                {
                    values[2].text = "+";
                }
                else
                {
                    values[2].text = "-";
                }
                keys[3].text = "Top Cooler slot: ";
                if (pccase.topCooler)
                {
                    values[3].text = "+";
                }
                else
                {
                    values[3].text = "-";
                }
                keys[4].text = "Back Cooler slot: ";
                if (pccase.backCooler)
                {
                    values[4].text = "+";
                }
                else
                {
                    values[4].text = "-";
                }

                PowerSpectxt.text = string.Empty;
                break;
            case (int)Category.BRIDGE:
                // Guarded by a type check: an item tagged BRIDGE that is not a BRIDGE object
                // leaves the rows blank and PowerSpectxt unchanged.
                if(temp is BRIDGE)
                {
                    BRIDGE bridge = (BRIDGE)temp;
                    keys[0].text = "Additional GPUs: ";
                    // Shows Ways minus one, so a bridge with Ways 3 shows 2.
                    values[0].text = (bridge.Ways - 1).ToString();
                    keys[1].text = "Supported: ";
                    values[1].text = bridge.Support;

                    PowerSpectxt.text = string.Empty;
                }
                break;
            case (int)Category.AIRCOOLER:
                // Air and water coolers share the COOLER class and display the same fields:
                // TempReduce scaled by 100, and the WaterCooler flag as True or False.
                COOLER aircooler = (COOLER)temp;
                keys[0].text = "Air Flow Rating: ";
                values[0].text = (aircooler.TempReduce * 100d).ToString();
                keys[1].text = "Water Cooler: ";
                values[1].text = aircooler.WaterCooler.ToString();

                PowerSpectxt.text = aircooler.power.ToString();
                break;
            case (int)Category.WATERCOOLER:
                aircooler = (COOLER)temp;
                keys[0].text = "Air Flow Rating: ";
                values[0].text = (aircooler.TempReduce * 100d).ToString();
                keys[1].text = "Water Cooler: ";
                values[1].text = aircooler.WaterCooler.ToString();

                PowerSpectxt.text = aircooler.power.ToString();
                break;
            case (int)Category.CHASSIS:
                aircooler = temp as COOLER;
                // CHASSIS items are shown only when they are COOLER objects, and they use airFlow
                // rather than TempReduce; otherwise nothing is written.
                if (temp is COOLER)
                {
                    COOLER cooler = (COOLER)temp;
                    keys[0].text = "Air Flow Rating: ";
                    values[0].text = (cooler.airFlow * 100d).ToString();

                    PowerSpectxt.text = cooler.power.ToString();
                }
                break;
            // ETHROS shows no spec rows and no power.
            case (int)Category.ETHROS:
                PowerSpectxt.text = string.Empty;
                break;

        }
    }

    /// <summary>
    /// Alternative filler for an inventory item found at child 1 of Slot. It never clears texts or
    /// colors; instead it reactivates rows and, per category, hides the rows that category does not
    /// fill. It writes price and power with labels, for example "Price: 120 $" and "Power: 65 W".
    /// It hides the OC and remove buttons and leaves the other buttons as they are.
    /// </summary>
    public void PartUninsertableSpecs(GameObject Slot)
    {
        OCButton.gameObject.SetActive(false);
        RemoveButton.gameObject.SetActive(false);
        Item temp = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;

        // Six entries; row 5 is reactivated by the loop but no case below writes or hides it.
        Text[] KeysTxt = new Text[6];
        Text[] ValuesTxt = new Text[6];
        Text[] ComparedValuesTxt = new Text[6];

        //SetActive
        for (int i = 0; i < KeysTxt.Length; i++)
        {
            // Rows may have been hidden by an earlier call, so every row up to six is switched
            // back on before the category hides the ones it does not use.
            if (SpecsPart1.transform.childCount > i)
            {
                KeysTxt[i] = SpecsPart1.transform.GetChild(i).GetChild(0).GetComponent<Text>();
                KeysTxt[i].transform.parent.gameObject.SetActive(true);
            }
            if (SpecsPart1.transform.childCount > i)
            {
                ValuesTxt[i] = SpecsPart1.transform.GetChild(i).GetChild(1).GetComponent<Text>();
                ValuesTxt[i].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }

        // Categories without a case here, such as BRIDGE or the coolers, leave all rows active
        // with their old text, and price and power unchanged.
        switch (temp.type)
        {
            case (int)Category.GPU:
                GPU gpu = (GPU)temp;
                KeysTxt[0].text = "VRAM: ";
                ValuesTxt[0].text = gpu.VRAM + " MB";
                KeysTxt[1].text = "Clock speed: ";
                ValuesTxt[1].text = gpu.ClockSpeed + " MHz";
                KeysTxt[2].text = "Shader cores: ";
                ValuesTxt[2].text = "" + gpu.ShaderCores;
                KeysTxt[3].text = "Bandwith: ";
                ValuesTxt[3].text = gpu.Bandwidth + " GB/s";
                KeysTxt[4].text = "Memory type: ";
                ValuesTxt[4].text = gpu.MemoryType + "";

                PriceTxt.text = "Price: " + gpu.boughtPrice + " $";
                PowerSpectxt.text = "Power: " + gpu.power + " W";
                break;
            case (int)Category.DRAM:
                // Key and value share the row as their parent, so either call deactivates the
                // whole row. RAM fills rows 0 to 2 and hides rows 3 and 4.
                KeysTxt[3].transform.parent.gameObject.SetActive(false);
                ValuesTxt[3].transform.parent.gameObject.SetActive(false);
                KeysTxt[4].transform.parent.gameObject.SetActive(false);
                ValuesTxt[4].transform.parent.gameObject.SetActive(false);

                RAM ram = (RAM)temp;
                KeysTxt[0].text = "Type: ";
                ValuesTxt[0].text = ram.Type + "";
                KeysTxt[1].text = "Capacity: ";
                ValuesTxt[1].text = ram.Capacity + " GB";
                KeysTxt[2].text = "Frequency: ";
                ValuesTxt[2].text = ram.Frequency + " MHz";

                PriceTxt.text = "Price: " + ram.boughtPrice + " $";
                PowerSpectxt.text = "Power: " + ram.power + " W";
                break;
            case (int)Category.MOBO:
                MOBO mobo = (MOBO)temp;
                KeysTxt[0].text = "Overclock Boost: ";
                if (mobo.CPUOverclocking)
                {
                    ValuesTxt[0].text = "+";
                }
                else
                {
                    ValuesTxt[0].text = "-";
                }
                KeysTxt[1].text = "CPU Socket: ";
                ValuesTxt[1].text = mobo.CPUSocket + "";
                KeysTxt[2].text = "DIMMs: ";
                ValuesTxt[2].text = "" + mobo.DIMMs;
                KeysTxt[3].text = "DIMM type: ";
                ValuesTxt[3].text = mobo.DIMMType + "";
                KeysTxt[4].text = "SATA: ";
                ValuesTxt[4].text = mobo.SATA + "";


                PriceTxt.text = "Price: " + mobo.boughtPrice + " $";
                PowerSpectxt.text = "Power: " + mobo.power + " W";
                break;
            case (int)Category.DATA:
                DATA data = (DATA)temp;
                KeysTxt[0].text = "Type: ";
                ValuesTxt[0].text = data.Type + " ";
                KeysTxt[1].text = "Storage: ";
                if (data.StorageInGB)
                {
                    ValuesTxt[1].text = data.Storage + " GB";
                }
                else
                {
                    ValuesTxt[1].text = data.Storage + " TB";
                }
                KeysTxt[2].text = "Speed: ";
                if (data.Type == "HDD")
                {
                    ValuesTxt[2].text = data.Speed + " RPM";
                }
                else
                {
                    ValuesTxt[2].text = data.Speed + " Mb/s";
                }

                // DATA fills three rows, so rows 3 and 4 are hidden after the values are written.
                KeysTxt[3].transform.parent.gameObject.SetActive(false);
                ValuesTxt[3].transform.parent.gameObject.SetActive(false);
                KeysTxt[4].transform.parent.gameObject.SetActive(false);
                ValuesTxt[4].transform.parent.gameObject.SetActive(false);

                PriceTxt.text = "Price: " + data.boughtPrice;
                PowerSpectxt.text = "Power: " + data.power + " W";
                break;
            case (int)Category.PSU:
                PSU psu = (PSU)temp;
                KeysTxt[0].text = "Power: ";
                ValuesTxt[0].text = psu.power + " W";

                // A PSU uses only row 0; rows 1 to 4 are hidden.
                KeysTxt[1].transform.parent.gameObject.SetActive(false);
                ValuesTxt[1].transform.parent.gameObject.SetActive(false);
                KeysTxt[2].transform.parent.gameObject.SetActive(false);
                ValuesTxt[2].transform.parent.gameObject.SetActive(false);
                KeysTxt[3].transform.parent.gameObject.SetActive(false);
                ValuesTxt[3].transform.parent.gameObject.SetActive(false);
                KeysTxt[4].transform.parent.gameObject.SetActive(false);
                ValuesTxt[4].transform.parent.gameObject.SetActive(false);

                PriceTxt.text = "Price: " + psu.boughtPrice + " $";
                PowerSpectxt.text = string.Empty;
                break;
            case (int)Category.CPU:
                CPU cpu = (CPU)temp;
                KeysTxt[0].text = "Hyperthreading: ";
                if (cpu.Hyperthreading)
                {
                    ValuesTxt[0].text = "+";
                }
                else
                {
                    ValuesTxt[0].text = "-";
                }
                KeysTxt[1].text = "Turbo boost: ";
                if (cpu.TurboBoost)
                {
                    ValuesTxt[1].text = "+";
                }
                else
                {
                    ValuesTxt[1].text = "-";
                }
                KeysTxt[2].text = "Cores: ";
                ValuesTxt[2].text = "" + cpu.Cores;
                KeysTxt[3].text = "Clock speed: ";
                ValuesTxt[3].text = cpu.ClockSpeed + " GHz";
                KeysTxt[4].text = "Socket: ";
                ValuesTxt[4].text = cpu.Socket + "";


                PriceTxt.text = "Price: " + cpu.boughtPrice + " $";
                PowerSpectxt.text = "Power: " + cpu.power + " W";
                break;
            case (int)Category.PCCASE:
                // A PC case shows no spec rows here, only its price, and the power text is
                // blanked.
                KeysTxt[0].transform.parent.gameObject.SetActive(false);
                ValuesTxt[0].transform.parent.gameObject.SetActive(false);
                KeysTxt[1].transform.parent.gameObject.SetActive(false);
                ValuesTxt[1].transform.parent.gameObject.SetActive(false);
                KeysTxt[2].transform.parent.gameObject.SetActive(false);
                ValuesTxt[2].transform.parent.gameObject.SetActive(false);
                KeysTxt[3].transform.parent.gameObject.SetActive(false);
                ValuesTxt[3].transform.parent.gameObject.SetActive(false);
                KeysTxt[4].transform.parent.gameObject.SetActive(false);
                ValuesTxt[4].transform.parent.gameObject.SetActive(false);

                PCCASE pccase = (PCCASE)temp;
                PriceTxt.text = "Price: " + pccase.boughtPrice + " $";
                PowerSpectxt.text = string.Empty;
                break;
        }
    }

    /// <summary>
    /// Colors two displayed integers against each other: the larger is green, the smaller red, and
    /// equal values are both neutral. Example: selected 4 and inserted 8 paint selectedTxt red and
    /// insertedTxt green.
    /// </summary>
    private void Compare(int selected, int inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected < inserted)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else if (selected > inserted)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// Same rule for doubles. Only exact equality gives the neutral colors, so 3.2 against
    /// 3.2000001 is still colored.
    /// </summary>
    private void Compare(double selected, double inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected < inserted)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else if (selected > inserted)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// true counts as higher than false, so the true side turns green and the false side red; equal
    /// flags leave both neutral.
    /// </summary>
    private void Compare(bool selected, bool inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected == true && inserted == false)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else if (inserted == true && selected == false)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// Maps a socket name to an integer so that sockets can be compared with the integer Compare
    /// overload. Matching is exact and case-sensitive: "LGA775" gives 13 and "AM4" gives 23.
    /// </summary>
    private int SocketIntReturn(string type)
    {
        int value = 0;
        switch (type)
        {
            case "A":
                value = 10;
                break;
            case "754":
                value = 11;
                break;
            case "939":
                value = 12;
                break;

            case "LGA775":
                value = 13;
                break;
            case "AM2":
                value = 14;
                break;
            case "AM2+":
                value = 15;
                break;

            case "LGA1366":
                value = 16;
                break;
            case "AM3":
                value = 17;
                break;
            case "LGA1156":
                value = 18;
                break;

            case "AM3+":
                value = 19;
                break;
            case "LGA1157":
                value = 20;
                break;

            case "LGA2011":
                value = 21;
                break;
            case "LGA1151":
                value = 22;
                break;
            case "AM4":
                value = 23;
                break;

            // An unmatched string logs an error and returns 0, which is lower than every mapped
            // value.
            default:
                Debug.LogError("Kazkas chujovai su Slot tipais");
                break;
        }

        return value;
    }

    /// <summary>
    /// Maps system and graphics memory names onto one scale from 5 to 12, so "DDR3" gives 6 and
    /// "GDDR5" gives 11.
    /// </summary>
    private int MemoryTypeIntReturn(string type)
    {
        int value = 0;
        switch (type)
        {
            case "DDR2":
                value = 5;
                break;
            case "DDR3":
                value = 6;
                break;
            case "DDR4":
                value = 7;
                break;

            case "GDDR2":
                value = 8;
                break;
            case "GDDR3":
                value = 9;
                break;
            case "GDDR4":
                value = 10;
                break;
            case "GDDR5":
                value = 11;
                break;
            case "GDDR5X":
                value = 12;
                break;

            // An unmatched name logs an error and returns 0.
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }

        return value;
    }

    /// <summary>
    /// Maps storage type names onto 5 to 8, with "HDD" lowest at 5 and "SATA 2" giving 7.
    /// </summary>
    private int SATAIntReturn(string type)
    {
        int value = 0;
        switch (type)
        {
            case "HDD":
                value = 5;
                break;
            case "SATA 1":
                value = 6;
                break;
            case "SATA 2":
                value = 7;
                break;
            case "SATA 3":
                value = 8;
                break;

            // An unmatched string logs the same error text as the memory mapping and returns 0.
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }

        return value;
    }
}
