/*
 * Narrows the parts shown by a PartSpawner to the items that match a price limit and the limits
 * for the selected category, all chosen in the UI. Each input callback changes one piece of filter
 * state and then reruns Filter. Filter reactivates the first enabledSlotCount slots, rebuilds
 * SortedItems from the selected category's price matches, and runs that category's filters. It
 * then hands the list to the spawner's RefreshPages. The category filters work on slot objects,
 * not on the list: each one reads the item held by a slot's ShopItemFrame and hides the slot when
 * it fails a test. ItemTypeSelected stores the category and shows only its filter panels, and Sort
 * orders every category of the shared AllItems store by current price.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PartSorting1 : MonoBehaviour
{
    /// <summary>
    /// Filter panels shown by ItemTypeSelected; indices 0 to 12 are used, so the array needs at
    /// least 13 entries.
    /// </summary>
    public GameObject[] SortGroup;
    /// <summary>
    /// Rebuilt on every Filter call and handed to the spawner by reference, so the spawner's
    /// current list is this same object until another list replaces it.
    /// </summary>
    public List<Item> SortedItems = new List<Item>();
    /// <summary>
    /// Category index into AllItems.instance.AvailableItems; while it is -1 the price step adds
    /// nothing and every value filter does nothing.
    /// </summary>
    [SerializeField] private int selectedType = -1;
    /// <summary>
    /// Spawner whose SpawnedSlots are shown, hidden and paged by the filters here.
    /// </summary>
    public PartSpawner partSpawnScript;

    [Header("Price Sorting")]
    public InputField sort_price;
    /// <summary>
    /// When false, the price step keeps items at or above the limit; PriceToggleChanged flips it.
    /// </summary>
    private bool lessthanprice = false;

    [Header("Procesor Sorting")]
    public InputField sort_cpu_cores;
    public InputField sort_cpu_clockSpeed;
    /// <summary>
    /// The lessThan flags here and below choose which side of a limit is kept: true hides items
    /// above the limit, false hides items below it, and equal values stay in both modes.
    /// </summary>
    private bool cpu_lessThanCores = false;
    private bool cpu_lessThanClockSpeed = false;
    /// <summary>
    /// Socket names ticked in the UI; an empty list turns the socket filter off instead of hiding
    /// every CPU.
    /// </summary>
    public List<string> cpu_sockets;

    [Header("GPU Sorting")]
    public InputField sort_gpu_clockSpeed;
    public InputField sort_gpu_vram;
    private bool gpu_lessThanClockSpeed = false;
    private bool gpu_lessThanVRAM = false;
    /// <summary>
    /// Same toggle rule as cpu_sockets: an empty list means no memory-type filtering.
    /// </summary>
    public List<string> gpu_memoryType;

    [Header("MatUn Sorting")]
    public List<string> mobo_sockets;
    /// <summary>
    /// Both motherboard lists treat empty as no filter, and a board must pass every non-empty list
    /// to stay visible, because the second filter only looks at slots the first left active.
    /// </summary>
    public List<string> mobo_dimmType;

    [Header("RAM Sorting")]
    public InputField sort_ram_size;
    public InputField sort_ram_frequency;
    private bool ram_lessThanSize = false;
    private bool ram_lessThanFrequency = false;
    public List<string> ram_type;

    [Header("Data Sorting")]
    [SerializeField] public InputField sort_data_size;
    private bool data_lessThanSize = false;
    public List<string> data_type;

    /// <summary>
    /// Pads the outer list with new empty inner lists until it holds size entries and returns the
    /// same list object. A size at or below the current Count changes nothing; a list of 2 with
    /// size 5 gains 3 empty lists.
    /// </summary>
    public List<List<Item>> IncreaseItemListArraySize(List<List<Item>> list, int size)
    {
        //forward only
        while (list.Count < size)
        {
            list.Add(new List<Item>());
        }

        return list;
    }

    /// <summary>
    /// The order of steps matters: slots are reactivated first because every category filter can
    /// only hide slots and only looks at active ones. The price step then fills SortedItems, each
    /// category filter sees what the earlier ones left, and RefreshPages runs last with the
    /// finished list.
    /// </summary>
    public void Filter()
    {
        //turn all items on for proper selection
        for (int i = 0; i < partSpawnScript.enabledSlotCount; i++)
        {
            partSpawnScript.SpawnedSlots[i].SetActive(true);
        }


        // Cleared rather than replaced, so any holder of this list object, including the spawner
        // after an earlier RefreshPages, sees it emptied too.
        SortedItems.Clear();

        // The price filter runs before the type-specific filters and is the only step that fills
        // SortedItems. An empty price box adds every item of the selected type.
        PriceValueChanged();

        // Only categories 0, 1, 2, 3 and 5 have extra filters; 4, -1 and any other value fall to
        // default and keep the price result alone.
        switch (selectedType)
        {
            case 0: //GPU
                GPU_FilterByMemoryType();
                GPU_ClockSpeedValueChanged();
                GPU_VRAMValueChanged();
                break;
            case 1: //RAM
                RAM_FilterByType();
                RAM_FrequencyValueChanged();
                RAM_SizeValueChanged();
                break;
            case 2: //MATUN
                MOBO_FilterBySocket();
                MOBO_FilterByDimmType();
                break;
            case 3: //DATA
                DATA_FilterByType();
                DATA_SizeValueChanged();
                break;
            // The cores limit runs before the socket and clock speed filters; since each step only
            // hides slots on its own test, the order does not change which slots end up hidden.
            case 5: //CPU
                CPU_CoresValueChanged();
                CPU_FilterBySocket();
                CPU_ClockSpeedValueChanged();
                break;
            default: break;
        }

        // RefreshPages takes this list as the spawner's current list and reopens page 0.
        partSpawnScript.RefreshPages(SortedItems);
    }

    /// <summary>
    /// Flips between keeping items at or below the limit and at or above it, then reruns the whole
    /// Filter so the new mode applies to a fresh list.
    /// </summary>
    public void PriceToggleChanged()
    {
        lessthanprice = !lessthanprice;
        Filter();
    }

    /// <summary>
    /// Empty or non-numeric text counts as 0, which adds the whole category; a negative value is
    /// still used as a limit. The decimal separator follows the current culture.
    /// </summary>
    public void PriceValueChanged()
    {
        double sortedPrice;

        if (double.TryParse(sort_price.text, out sortedPrice))
            sortedPrice = double.Parse(sort_price.text);
        else sortedPrice = 0;

        if (selectedType != -1)
            if (sortedPrice != 0)
            {
                // Example with limit 100: with the toggle off, items priced 100 and 120 are added
                // and 80 is skipped; with it on, 80 and 100 are added.
                for (int i = 0; i < AllItems.instance.AvailableItems[selectedType].Count; i++)
                {
                    Item tmp_item = AllItems.instance.AvailableItems[selectedType][i];
                    // With the toggle on, items at or below the limit are added. With the toggle
                    // off, items at or above the limit are added.
                    if (lessthanprice ? tmp_item.currentPrice <= sortedPrice : tmp_item.currentPrice >= sortedPrice)
                    {
                        SortedItems.Add(tmp_item);
                    }
                }
            }
            else SortedItems.AddRange(AllItems.instance.AvailableItems[selectedType]);
    }

    /// <summary>
    /// Stores the category that Filter and the price step use, hides every panel in SortGroup and
    /// shows only those of the new category. Category 4 and unknown values leave all panels hidden,
    /// and Filter is not called here.
    /// </summary>
    public void ItemTypeSelected(int type)
    {
        //kodika odabrano
        selectedType = type;

        //resetujia se dropDown menuji
        foreach (var item in SortGroup) item.SetActive(false);

        // Panel indices per category: CPU 0 to 2, GPU 3 to 5, motherboard 6 and 7, RAM 8 to 10,
        // data 11 and 12.
        switch (selectedType)
        {
            case 0: //GPU
                SortGroup[3].SetActive(true);
                SortGroup[4].SetActive(true);
                SortGroup[5].SetActive(true);
                break;
            case 1: //RAM
                SortGroup[8].SetActive(true);
                SortGroup[9].SetActive(true);
                SortGroup[10].SetActive(true);
                break;
            case 2: //MATUN
                SortGroup[6].SetActive(true);
                SortGroup[7].SetActive(true);
                break;
            case 3: //DATA
                SortGroup[11].SetActive(true);
                SortGroup[12].SetActive(true);
                break;
            case 4: //OSTALO
                break;
            case 5: //CPU
                SortGroup[0].SetActive(true);
                SortGroup[1].SetActive(true);
                SortGroup[2].SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Reorders every category list of AllItems in place by ascending currentPrice. For each
    /// position j it compares every position from j on and swaps whenever j holds the higher price,
    /// so j ends with the lowest price left; equal prices are never swapped. Example [30, 10, 20]:
    /// j=0 swaps with 10 giving [10, 30, 20], then j=1 swaps with 20 giving [10, 20, 30]. Work
    /// grows with the square of each list's length.
    /// </summary>
    public void Sort()
    {
        for (int i = 0; i < AllItems.instance.AvailableItems.Count; i++)
        {
            // Stopping at Count - 1 is enough because the last position is left holding the
            // highest price; an empty or one-item list skips the loop.
            for (int j = 0; j < AllItems.instance.AvailableItems[i].Count - 1; j++)
            {
                for (int k = j; k < AllItems.instance.AvailableItems[i].Count; k++)
                {
                    if (AllItems.instance.AvailableItems[i][j].currentPrice > AllItems.instance.AvailableItems[i][k].currentPrice)
                    {
                        Item tmp = AllItems.instance.AvailableItems[i][j];
                        AllItems.instance.AvailableItems[i][j] = AllItems.instance.AvailableItems[i][k];
                        AllItems.instance.AvailableItems[i][k] = tmp;
                    }
                }
            }
        }
    }

    #region CPU Sorting
    /// <summary>
    /// Toggles a socket in cpu_sockets: a matching entry is removed, otherwise the socket is
    /// appended, so a UI checkbox can call this on each change. Filter then rebuilds the view with
    /// the new list.
    /// </summary>
    public void CPU_SocketAdded(string socket)
    {
        bool found = false;
        for (int i = 0; i < cpu_sockets.Count; i++)
        {
            if (cpu_sockets[i] == socket)
            {
                cpu_sockets.RemoveAt(i);
                found = true;
            }
        }
        if (!found)
            cpu_sockets.Add(socket);

        Filter();
    }

    /// <summary>
    /// Hides each active slot whose CPU socket is not in cpu_sockets. The cast assumes every active
    /// slot holds a CPU item; any other Item type throws.
    /// </summary>
    public void CPU_FilterBySocket()
    {
        for (int i = 0; i < partSpawnScript.SpawnedSlots.Count; i++)
        {
            if (partSpawnScript.SpawnedSlots[i].activeSelf)
            {
                var tmp_cpu = (CPU)partSpawnScript.SpawnedSlots[i].GetComponent<ShopItemFrame>().item;
                bool found = false;
                foreach (var sck in cpu_sockets)
                {
                    if (tmp_cpu.Socket == sck)
                        found = true;
                }

                // The Count check makes an empty socket list mean no socket filter instead of
                // hiding every slot.
                if (!found && cpu_sockets.Count != 0)
                {
                    partSpawnScript.SpawnedSlots[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Flips the cores mode and reruns Filter from the start, so the limit is reapplied to a
    /// freshly reset set of slots.
    /// </summary>
    public void CPU_CoresToggleChanged()
    {
        cpu_lessThanCores = !cpu_lessThanCores;
        Filter();
    }

    /// <summary>
    /// Each visible slot is checked against the item its frame holds.
    /// </summary>
    public void CPU_CoresValueChanged()
    {
        // Empty or non-numeric text gives 0, which turns the cores filter off.
        int sortedCores;

        if (int.TryParse(sort_cpu_cores.text, out sortedCores))
            sortedCores = int.Parse(sort_cpu_cores.text);
        else sortedCores = 0;

        if (selectedType != -1)
            if (sortedCores != 0)
            {
                //loopamo kroz sve vidljive slotove
                for (int slot = 0; slot < partSpawnScript.SpawnedSlots.Count; slot++)
                {
                    if (!partSpawnScript.SpawnedSlots[slot].activeSelf) continue;
                    var tmp_cpu = (CPU)partSpawnScript.SpawnedSlots[slot].GetComponent<ShopItemFrame>().item;
                    // Less-than mode hides CPUs with more cores than the limit, the other mode
                    // hides those with fewer. Example with limit 8 in the default mode: 6 cores is
                    // hidden, 8 and 12 stay.
                    if (cpu_lessThanCores)
                    {
                        if (tmp_cpu.Cores > sortedCores)
                        {
                            //sakrivas ih iz SpawnedSlots kako bi postali neaktivni
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                        }
                    }
                    else
                    {
                        if (tmp_cpu.Cores < sortedCores)
                        {
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                        }
                    }
                }
            }
            else return;
    }

    public void CPU_ClockSpeedToggleChanged()
    {
        cpu_lessThanClockSpeed = !cpu_lessThanClockSpeed;
        Filter();
    }

    /// <summary>
    /// Uses the same slot matching as CPU_CoresValueChanged. The limit keeps equal
    /// values in both modes.
    /// </summary>
    public void CPU_ClockSpeedValueChanged()
    {
        double sortedClockSpeed;

        // Parsed as double, so a limit such as 3.5 is compared directly with ClockSpeed; the
        // decimal separator follows the current culture, and empty or invalid text gives 0 and no
        // filtering.
        if (double.TryParse(sort_cpu_clockSpeed.text, out sortedClockSpeed))
            sortedClockSpeed = double.Parse(sort_cpu_clockSpeed.text);
        else sortedClockSpeed = 0;

        if (selectedType != -1)
            if (sortedClockSpeed != 0)
            {
                for (int slot = 0; slot < partSpawnScript.SpawnedSlots.Count; slot++)
                {
                    if (!partSpawnScript.SpawnedSlots[slot].activeSelf) continue;
                    var tmp_cpu = (CPU)partSpawnScript.SpawnedSlots[slot].GetComponent<ShopItemFrame>().item;
                    if (cpu_lessThanClockSpeed)
                    {
                        if (tmp_cpu.ClockSpeed > sortedClockSpeed)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                    else
                    {
                        if (tmp_cpu.ClockSpeed < sortedClockSpeed)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                }
            }
            else return;
    }
    #endregion
    #region GPU Sorting

    /// <summary>
    /// Toggles a memory type in gpu_memoryType the same way CPU_SocketAdded toggles sockets, then
    /// reruns Filter.
    /// </summary>
    public void GPU_MemoryTypeAdded(string socket)
    {
        bool found = false;
        for (int i = 0; i < gpu_memoryType.Count; i++)
        {
            if (gpu_memoryType[i] == socket)
            {
                gpu_memoryType.RemoveAt(i);
                found = true;
            }
        }
        if (!found)
            gpu_memoryType.Add(socket);

        Filter();
    }

    /// <summary>
    /// Hides each visible slot whose GPU memory type is not ticked; an empty list hides nothing. It
    /// tests activeInHierarchy, so a slot counts as visible only while its parents are active too.
    /// </summary>
    public void GPU_FilterByMemoryType()
    {
        for (int i = 0; i < partSpawnScript.SpawnedSlots.Count; i++)
        {
            if (partSpawnScript.SpawnedSlots[i].activeInHierarchy)
            {
                // The cast assumes every visible slot holds a GPU item.
                var tmp_gpu = (GPU)partSpawnScript.SpawnedSlots[i].GetComponent<ShopItemFrame>().item;
                bool found = false;
                foreach (var sck in gpu_memoryType)
                {
                    if (tmp_gpu.MemoryType == sck)
                        found = true;
                }

                if (!found && gpu_memoryType.Count != 0)
                {
                    partSpawnScript.SpawnedSlots[i].SetActive(false);
                }
            }
        }

    }

    public void GPU_ClockSpeedToggleChanged()
    {
        gpu_lessThanClockSpeed = !gpu_lessThanClockSpeed;
        Filter();
    }

    public void GPU_ClockSpeedValueChanged()
    {
        double sortedClockSpeed;

        if (double.TryParse(sort_gpu_clockSpeed.text, out sortedClockSpeed))
            sortedClockSpeed = double.Parse(sort_gpu_clockSpeed.text);
        else sortedClockSpeed = 0;

        if (selectedType != -1)
            if (sortedClockSpeed != 0)
            {
                for (int slot = 0; slot < partSpawnScript.SpawnedSlots.Count; slot++)
                {
                    if (!partSpawnScript.SpawnedSlots[slot].activeSelf) continue;
                    var tmp_gpu = (GPU)partSpawnScript.SpawnedSlots[slot].GetComponent<ShopItemFrame>().item;
                    // Less-than mode hides GPUs clocked above the limit, the other mode hides
                    // those below it; an equal clock stays visible.
                    if (gpu_lessThanClockSpeed)
                    {
                        if (tmp_gpu.ClockSpeed > sortedClockSpeed)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                    else
                    {
                        if (tmp_gpu.ClockSpeed < sortedClockSpeed)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                }
            }
            else return;
    }

    public void GPU_VRAMToggleChanged()
    {
        gpu_lessThanVRAM = !gpu_lessThanVRAM;
        Filter();
    }

    public void GPU_VRAMValueChanged()
    {
        // Parsed as double, so fractional VRAM limits work; 0, empty or invalid text skips this
        // filter.
        double sortedVRAM;
        if (double.TryParse(sort_gpu_vram.text, out sortedVRAM))
            sortedVRAM = double.Parse(sort_gpu_vram.text);
        else sortedVRAM = 0;

        if (selectedType != -1)
            if (sortedVRAM != 0)
            {
                for (int slot = 0; slot < partSpawnScript.SpawnedSlots.Count; slot++)
                {
                    if (!partSpawnScript.SpawnedSlots[slot].activeSelf) continue;
                    var tmp_gpu = (GPU)partSpawnScript.SpawnedSlots[slot].GetComponent<ShopItemFrame>().item;
                    // Example with limit 8 in less-than mode: 12 is hidden, 8 and 6 stay.
                    if (gpu_lessThanVRAM)
                    {
                        if (tmp_gpu.VRAM > sortedVRAM)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                    else
                    {
                        if (tmp_gpu.VRAM < sortedVRAM)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                }
            }
            else return;
    }
    #endregion
    #region MATUN Sorting

    /// <summary>
    /// Toggles a socket in mobo_sockets the same way CPU_SocketAdded does, then reruns Filter.
    /// </summary>
    public void MOBO_SocketAdded(string socket)
    {
        bool found = false;
        for (int i = 0; i < mobo_sockets.Count; i++)
        {
            if (mobo_sockets[i] == socket)
            {
                mobo_sockets.RemoveAt(i);
                found = true;
            }
        }
        if (!found)
            mobo_sockets.Add(socket);

        Filter();
    }

    /// <summary>
    /// Hides visible slots whose board CPUSocket is not ticked; an empty list hides nothing, and
    /// the cast assumes every visible slot holds a MOBO item.
    /// </summary>
    public void MOBO_FilterBySocket()
    {
        for (int i = 0; i < partSpawnScript.SpawnedSlots.Count; i++)
        {
            if (partSpawnScript.SpawnedSlots[i].activeSelf)
            {
                var tmp_mobo = (MOBO)partSpawnScript.SpawnedSlots[i].GetComponent<ShopItemFrame>().item;
                bool found = false;
                foreach (var sck in mobo_sockets)
                {
                    if (tmp_mobo.CPUSocket == sck)
                        found = true;
                }

                if (!found && mobo_sockets.Count != 0)
                {
                    partSpawnScript.SpawnedSlots[i].SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Toggles a DIMM type in mobo_dimmType, then reruns Filter.
    /// </summary>
    public void MOBO_DimmTypeAdded(string socket)
    {
        bool found = false;
        for (int i = 0; i < mobo_dimmType.Count; i++)
        {
            if (mobo_dimmType[i] == socket)
            {
                mobo_dimmType.RemoveAt(i);
                found = true;
            }
        }
        if (!found)
            mobo_dimmType.Add(socket);

        Filter();
    }

    /// <summary>
    /// Same rule as MOBO_FilterBySocket, applied to DIMMType with mobo_dimmType.
    /// </summary>
    public void MOBO_FilterByDimmType()
    {
        for (int i = 0; i < partSpawnScript.SpawnedSlots.Count; i++)
        {
            if (partSpawnScript.SpawnedSlots[i].activeSelf)
            {
                var tmp_mobo = (MOBO)partSpawnScript.SpawnedSlots[i].GetComponent<ShopItemFrame>().item;
                bool found = false;
                foreach (var sck in mobo_dimmType)
                {
                    if (tmp_mobo.DIMMType == sck)
                        found = true;
                }

                if (!found && mobo_dimmType.Count != 0)
                {
                    partSpawnScript.SpawnedSlots[i].SetActive(false);
                }
            }
        }
    }
    #endregion
    #region RAM Sorting

    /// <summary>
    /// Toggles a type in ram_type, then reruns Filter.
    /// </summary>
    public void RAM_TypeAdded(string socket)
    {
        bool found = false;
        for (int i = 0; i < ram_type.Count; i++)
        {
            if (ram_type[i] == socket)
            {
                ram_type.RemoveAt(i);
                found = true;
            }
        }
        if (!found)
            ram_type.Add(socket);

        Filter();
    }

    /// <summary>
    /// Like GPU_FilterByMemoryType, tests activeInHierarchy; hides visible slots whose RAM Type is
    /// not ticked, and an empty list hides nothing.
    /// </summary>
    public void RAM_FilterByType()
    {
        for (int i = 0; i < partSpawnScript.SpawnedSlots.Count; i++)
        {
            if (partSpawnScript.SpawnedSlots[i].activeInHierarchy)
            {
                var tmp_ram = (RAM)partSpawnScript.SpawnedSlots[i].GetComponent<ShopItemFrame>().item;
                bool found = false;
                foreach (var type in ram_type)
                {
                    if (tmp_ram.Type == type)
                        found = true;
                }

                if (!found && ram_type.Count != 0)
                {
                    partSpawnScript.SpawnedSlots[i].SetActive(false);
                }
            }
        }

    }

    public void RAM_SizeToggleChanged()
    {
        ram_lessThanSize = !ram_lessThanSize;

        Filter();
    }

    public void RAM_SizeValueChanged()
    {
        int sortedSize;

        // Parsed as int, so text such as 16.5 fails to parse and turns the size filter off.
        if (int.TryParse(sort_ram_size.text, out sortedSize))
            sortedSize = int.Parse(sort_ram_size.text);
        else sortedSize = 0;

        if (selectedType != -1)
            if (sortedSize != 0)
            {
                for (int slot = 0; slot < partSpawnScript.SpawnedSlots.Count; slot++)
                {
                    if (!partSpawnScript.SpawnedSlots[slot].activeSelf) continue;
                    var tmp_cpu = (RAM)partSpawnScript.SpawnedSlots[slot].GetComponent<ShopItemFrame>().item;
                    // Example with limit 16 in less-than mode: Capacity 32 is hidden, 8 and 16
                    // stay.
                    if (ram_lessThanSize)
                    {
                        if (tmp_cpu.Capacity > sortedSize)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                    else
                    {
                        if (tmp_cpu.Capacity < sortedSize)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                }
            }
            else return;
    }

    public void RAM_FrequencyToggleChanged()
    {
        ram_lessThanFrequency = !ram_lessThanFrequency;
        Filter();
    }

    public void RAM_FrequencyValueChanged()
    {
        int sortedFrequency;

        // Parsed as int like the size limit; 0, empty or invalid text skips the frequency filter.
        if (int.TryParse(sort_ram_frequency.text, out sortedFrequency))
            sortedFrequency = int.Parse(sort_ram_frequency.text);
        else sortedFrequency = 0;

        if (selectedType != -1)
            if (sortedFrequency != 0)
            {
                for (int slot = 0; slot < partSpawnScript.SpawnedSlots.Count; slot++)
                {
                    if (!partSpawnScript.SpawnedSlots[slot].activeSelf) continue;
                    var tmp_cpu = (RAM)partSpawnScript.SpawnedSlots[slot].GetComponent<ShopItemFrame>().item;
                    // Equal frequencies stay visible in both modes.
                    if (ram_lessThanFrequency)
                    {
                        if (tmp_cpu.Frequency > sortedFrequency)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                    else
                    {
                        if (tmp_cpu.Frequency < sortedFrequency)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                }
            }
            else return;
    }
    #endregion
    #region DATA Sorting

    /// <summary>
    /// Toggles a type in data_type, then reruns Filter.
    /// </summary>
    public void DATA_TypeAdded(string socket)
    {
        bool found = false;
        for (int i = 0; i < data_type.Count; i++)
        {
            if (data_type[i] == socket)
            {
                data_type.RemoveAt(i);
                found = true;
            }
        }
        if (!found)
            data_type.Add(socket);

        Filter();
    }

    /// <summary>
    /// Hides visible slots whose storage Type is not ticked; an empty list hides nothing, and the
    /// cast assumes every visible slot holds a DATA item.
    /// </summary>
    public void DATA_FilterByType()
    {
        for (int i = 0; i < partSpawnScript.SpawnedSlots.Count; i++)
        {
            if (partSpawnScript.SpawnedSlots[i].activeSelf)
            {
                var tmp_data = (DATA)partSpawnScript.SpawnedSlots[i].GetComponent<ShopItemFrame>().item;
                bool found = false;
                foreach (var type in data_type)
                {
                    if (tmp_data.Type == type)
                        found = true;
                }

                if (!found && data_type.Count != 0)
                {
                    partSpawnScript.SpawnedSlots[i].SetActive(false);
                }
            }
        }

    }

    public void DATA_SizeToggleChanged()
    {
        data_lessThanSize = !data_lessThanSize;

        Filter();
    }

    public void DATA_SizeValueChanged()
    {
        int sortedSize;

        // Parsed as int; 0, empty or invalid text skips the size filter.
        if (int.TryParse(sort_data_size.text, out sortedSize))
            sortedSize = int.Parse(sort_data_size.text);
        else sortedSize = 0;

        if (selectedType != -1)
            if (sortedSize != 0)
            {
                for (int slot = 0; slot < partSpawnScript.SpawnedSlots.Count; slot++)
                {
                    if (!partSpawnScript.SpawnedSlots[slot].activeSelf) continue;
                    var tmp_data = (DATA)partSpawnScript.SpawnedSlots[slot].GetComponent<ShopItemFrame>().item;
                    int sortFactor = 0;

                    // Items with StorageInGB false have Storage multiplied by 1000, so the limit
                    // is read on the scale of items flagged true. Example with limit 500 in the
                    // default mode: Storage 2 flagged false becomes 2000 and stays, while Storage
                    // 256 flagged true is hidden.
                    if (!tmp_data.StorageInGB)
                        sortFactor = tmp_data.Storage * 1000;
                    else
                        sortFactor = tmp_data.Storage;

                    if (data_lessThanSize)
                    {
                        if (sortFactor > sortedSize)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                    else
                    {
                        if (sortFactor < sortedSize)
                            partSpawnScript.SpawnedSlots[slot].SetActive(false);
                    }
                }
            }
            else return;
    }
    #endregion
}
