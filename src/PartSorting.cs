/*
 * Narrows one part category of the catalogue to the items that pass user-set filters, then hands
 * the result to the part spawner for paging. ItemTypeSelected records the category and shows only
 * its filter panels. Filter copies that category's items from AllItems into SortedItems, runs the
 * price filter and then the category's own filters, each removing items in place, and passes what
 * is left to PartSpawner.RefreshPages. The toggle and *Added methods change the stored filter
 * state and call Filter again, so every change rebuilds the list from fresh copies instead of
 * narrowing the last result. Sort separately reorders every category of the shared catalogue by
 * ascending price.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class PartSorting : MonoBehaviour {
    [Header("Setup Fields")]
    public GameObject[] SortGroup;

    [Space(10)]
    public PartSpawner partSpawnScript;

    [Header("Price Filter")]
    public InputField sort_price;
    /// <summary>
    /// Direction of the price filter: false keeps items priced at or above the entered value, true
    /// keeps those at or below it. Only PriceToggleChanged flips it.
    /// </summary>
    private bool lessthanprice = false;

    [Header("CPU Filter")]
    public InputField sort_cpu_cores;
    public InputField sort_cpu_clockSpeed;
    /// <summary>
    /// Each lessThan flag below works like lessthanprice for its own field: false sets a minimum,
    /// true sets a maximum.
    /// </summary>
    private bool cpu_lessThanCores = false;
    private bool cpu_lessThanClockSpeed = false;
    /// <summary>
    /// Sockets a CPU must match to be kept. An empty list disables this filter, and CPU_SocketAdded
    /// toggles entries in and out.
    /// </summary>
    public List<string> cpu_sockets;


    [Header("GPU Filter")]
    public InputField sort_gpu_clockSpeed;
    public InputField sort_gpu_vram;
    private bool gpu_lessThanClockSpeed = false;
    private bool gpu_lessThanVRAM = false;
    /// <summary>
    /// GPU memory types to keep; empty means no restriction.
    /// </summary>
    public List<string> gpu_memoryType;


    [Header("MOBO Filter")]
    public List<string> mobo_sockets;
    public List<string> mobo_dimmType;


    [Header("RAM Filter")]
    public InputField sort_ram_size;
    public InputField sort_ram_frequency;
    private bool ram_lessThanSize = false;
    private bool ram_lessThanFrequency = false;
    public List<string> ram_type;


    [Header("DATA Filter")]
    public InputField sort_data_size;
    private bool data_lessThanSize = false;
    public List<string> data_type;

    [HideInInspector]
    public List<Item> SortedItems = new List<Item>();

    /// <summary>
    /// Category index into AllItems.instance.AvailableItems, using 0 GPU, 1 RAM, 2 MOBO, 3 DATA, 4
    /// PSU and 5 CPU to match the switches below. It stays -1 until ItemTypeSelected runs, and
    /// Filter does nothing while it is -1.
    /// </summary>
    int selectedType = -1;

    /// <summary>
    /// Pads the given list with new empty inner lists until it holds size of them, then returns the
    /// same list. A list already at or above size comes back unchanged, so it never shrinks. For
    /// example, a list of 2 with size 5 gains 3 empty lists.
    /// </summary>
    public List<List<Item>> IncreaseItemListArraySize(List<List<Item>> list, int size) {
        while (list.Count < size) {
            list.Add(new List<Item>());
        }
        return list;
    }

    public void Filter() {
        if (selectedType != -1) {
            // Cleared and refilled on every call so the filters always start from the full
            // category.
            SortedItems.Clear();

            // Instantiate clones each catalogue item, so removals from the working list never
            // touch AllItems.
            for (int a = 0; a < AllItems.instance.AvailableItems[selectedType].Count; a++)
                SortedItems.Add(Instantiate(AllItems.instance.AvailableItems[selectedType][a]));

            // Each step only removes items, so what remains is the set that passes every active
            // filter, whatever order they run in.
            PriceValueChanged();

            switch (selectedType) {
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
                case 2: //MOBO
                    MOBO_FilterBySocket();
                    MOBO_FilterByDimmType();
                    break;
                case 3: //DATA
                    DATA_FilterByType();
                    DATA_SizeValueChanged();
                    break;
                case 4: //PSU
                    // PSU has no filters of its own, so only the price filter applies.
                    break;
                case 5: //CPU
                    CPU_CoresValueChanged();
                    CPU_FilterBySocket();
                    CPU_ClockSpeedValueChanged();
                    break;
                default:
                    break;
            }

            // Also runs when every item was filtered out, and then passes an empty list.
            partSpawnScript.RefreshPages(SortedItems);
        }
    }

    /// <summary>
    /// Flips between minimum and maximum mode and rebuilds the list at once.
    /// </summary>
    public void PriceToggleChanged() {
        lessthanprice = !lessthanprice;
        Filter();
    }


    /// <summary>
    /// Narrows SortedItems as it currently stands. Called outside Filter, it narrows the last
    /// result further instead of starting over.
    /// </summary>
    public void PriceValueChanged() {
        double sortNumber;

        // Text that does not parse as a double, including an empty field, becomes 0.
        if (double.TryParse(sort_price.text, out sortNumber)) {
            sortNumber = double.Parse(sort_price.text);
        } else {
            sortNumber = 0;
        }

        // A value of 0 switches the filter off. With 100 entered in minimum mode, an item at 80 is
        // removed and one at exactly 100 is kept, because equal values fail both comparisons.
        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                Item item = SortedItems[i];
                if (lessthanprice) {
                    if (item.currentPrice > sortNumber) {
                        SortedItems.RemoveAt(i);
                        // Stepping back after RemoveAt makes the next pass check the item that
                        // shifted into slot i; otherwise that item would be passed over.
                        i--;
                    }
                } else {
                    if (item.currentPrice < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only changes the category and the visible panels; the list is not rebuilt until Filter is
    /// next called.
    /// </summary>
    public void ItemTypeSelected(int type) {
        selectedType = type;

        // Hides every panel first so the previous category's controls do not stay visible.
        foreach (GameObject item in SortGroup) item.SetActive(false);

        switch (selectedType) {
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
            case 2: //MOBO
                SortGroup[6].SetActive(true);
                SortGroup[7].SetActive(true);
                break;
            case 3: //DATA
                SortGroup[11].SetActive(true);
                SortGroup[12].SetActive(true);
                break;
            // No panels are shown for PSU.
            case 4: //PSU
                break;
            case 5: //CPU
                SortGroup[0].SetActive(true);
                SortGroup[1].SetActive(true);
                SortGroup[2].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Reorders each category of the shared AllItems catalogue by ascending currentPrice, in place.
    /// For each position i it checks every later j and swaps whenever item i is dearer, so position
    /// i ends up holding the cheapest remaining item. For example, prices 30, 10, 20 become 10, 30,
    /// 20 after i=0 and 10, 20, 30 after i=1. Items of equal price are not swapped.
    /// </summary>
    public void Sort() {
        for (int a = 0; a < AllItems.instance.AvailableItems.Count; a++) {
            // The outer bound is Count - 1 because the last slot is settled once the others are.
            // For an empty category the bound is -1, so nothing runs.
            for (int i = 0; i < AllItems.instance.AvailableItems[a].Count - 1; i++) {
                for (int j = i; j < AllItems.instance.AvailableItems[a].Count; j++) {
                    if (AllItems.instance.AvailableItems[a][i].currentPrice > AllItems.instance.AvailableItems[a][j].currentPrice) {
                        Item temp = AllItems.instance.AvailableItems[a][i];
                        AllItems.instance.AvailableItems[a][i] = AllItems.instance.AvailableItems[a][j];
                        AllItems.instance.AvailableItems[a][j] = temp;
                    }
                }
            }
        }
    }

    #region Item Specific Stuff
    /// <summary>
    /// Toggles a socket in the selection: a string already present is removed, otherwise it is
    /// appended, so two calls with the same value restore the list. Filter then rebuilds the shown
    /// items.
    /// </summary>
    public void CPU_SocketAdded(string socket) {
        bool removes = false;

        for (int i = 0; i < cpu_sockets.Count; i++) {
            if (cpu_sockets[i] == socket) {
                cpu_sockets.RemoveAt(i);
                removes = true;
            }
        }

        if (!removes) {
            cpu_sockets.Add(socket);
        }

        Filter();
    }

    /// <summary>
    /// Keeps only CPUs whose Socket equals one of the selected sockets. Null entries are left in
    /// place, and an empty selection removes nothing because removal needs cpu_sockets.Count above
    /// 0.
    /// </summary>
    public void CPU_FilterBySocket() {
        for (int i = 0; i < SortedItems.Count; i++) {
            if (SortedItems[i] != null) {
                CPU cpu = SortedItems[i] as CPU;

                bool valid = false;
                foreach (string socket in cpu_sockets) {
                    if (cpu.Socket == socket) {
                        valid = true;
                    }
                }

                if (!valid && cpu_sockets.Count > 0) {
                    SortedItems.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    public void CPU_CoresToggleChanged() {
        cpu_lessThanCores = !cpu_lessThanCores;
        Filter();
    }

    /// <summary>
    /// Core-count bound. Unparseable text or 0 disables it; otherwise minimum mode removes CPUs
    /// with fewer cores than entered and maximum mode removes those with more. Filter calls it only
    /// in the CPU case, and the as CPU cast assumes the list holds CPUs.
    /// </summary>
    public void CPU_CoresValueChanged() {
        int sortNumber;

        if (int.TryParse(sort_cpu_cores.text, out sortNumber)) {
            sortNumber = int.Parse(sort_cpu_cores.text);
        } else {
            sortNumber = 0;
        }

        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                CPU item = SortedItems[i] as CPU;
                if (cpu_lessThanCores) {
                    if (item.Cores > sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                } else {
                    if (item.Cores < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    public void CPU_ClockSpeedToggleChanged() {
        cpu_lessThanClockSpeed = !cpu_lessThanClockSpeed;
        Filter();
    }

    /// <summary>
    /// Same scheme as the core filter, but the value is parsed as a double, so an entry such as 3.5
    /// is accepted.
    /// </summary>
    public void CPU_ClockSpeedValueChanged() {
        double sortNumber;

        if (double.TryParse(sort_cpu_clockSpeed.text, out sortNumber)) {
            sortNumber = double.Parse(sort_cpu_clockSpeed.text);
        } else {
            sortNumber = 0;
        }

        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                CPU item = SortedItems[i] as CPU;
                if (cpu_lessThanClockSpeed) {
                    if (item.ClockSpeed > sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                } else {
                    if (item.ClockSpeed < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Toggles a GPU memory type in or out of the selection, then reruns Filter.
    /// </summary>
    public void GPU_MemoryTypeAdded(string socket) {
        bool removes = false;

        for (int i = 0; i < gpu_memoryType.Count; i++) {
            if (gpu_memoryType[i] == socket) {
                gpu_memoryType.RemoveAt(i);
                removes = true;
            }
        }

        if (!removes) {
            gpu_memoryType.Add(socket);
        }

        Filter();
    }

    /// <summary>
    /// Keeps GPUs whose MemoryType matches any selected type; with nothing selected every GPU
    /// stays.
    /// </summary>
    public void GPU_FilterByMemoryType() {
        for (int i = 0; i < SortedItems.Count; i++) {
            if (SortedItems[i] != null) {
                GPU gpu = SortedItems[i] as GPU;

                bool valid = false;
                foreach (string memory in gpu_memoryType) {
                    if (gpu.MemoryType == memory) {
                        valid = true;
                    }
                }

                if (!valid && gpu_memoryType.Count > 0) {
                    SortedItems.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    public void GPU_ClockSpeedToggleChanged() {
        gpu_lessThanClockSpeed = !gpu_lessThanClockSpeed;
        Filter();
    }

    /// <summary>
    /// GPU clock speed bound, compared with gpu.ClockSpeed, keeping equal values in either mode.
    /// </summary>
    public void GPU_ClockSpeedValueChanged() {
        double sortNumber;

        if (double.TryParse(sort_gpu_clockSpeed.text, out sortNumber)) {
            sortNumber = double.Parse(sort_gpu_clockSpeed.text);
        } else {
            sortNumber = 0;
        }

        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                Item item = SortedItems[i];
                GPU gpu = item as GPU;
                if (gpu_lessThanClockSpeed) {
                    if (gpu.ClockSpeed > sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                } else {
                    if (gpu.ClockSpeed < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    public void GPU_VRAMToggleChanged() {
        gpu_lessThanVRAM = !gpu_lessThanVRAM;
        Filter();
    }

    /// <summary>
    /// VRAM bound parsed as a double; entering 8 in minimum mode removes a GPU with VRAM 6 and
    /// keeps one with 8.
    /// </summary>
    public void GPU_VRAMValueChanged() {
        double sortNumber;

        if (double.TryParse(sort_gpu_vram.text, out sortNumber)) {
            sortNumber = double.Parse(sort_gpu_vram.text);
        } else {
            sortNumber = 0;
        }

        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                Item item = SortedItems[i];
                GPU gpu = item as GPU;
                if (gpu_lessThanVRAM) {
                    if (gpu.VRAM > sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                } else {
                    if (gpu.VRAM < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Toggles a board socket in or out of the selection, then reruns Filter.
    /// </summary>
    public void MOBO_SocketAdded(string socket) {
        bool removes = false;

        for (int i = 0; i < mobo_sockets.Count; i++) {
            if (mobo_sockets[i] == socket) {
                mobo_sockets.RemoveAt(i);
                removes = true;
            }
        }

        if (!removes) {
            mobo_sockets.Add(socket);
        }

        Filter();
    }

    /// <summary>
    /// Keeps boards whose CPUSocket matches any selected socket; an empty selection keeps all.
    /// </summary>
    public void MOBO_FilterBySocket() {
        for (int i = 0; i < SortedItems.Count; i++) {
            if (SortedItems[i] != null) {
                MOBO mobo = SortedItems[i] as MOBO;

                bool valid = false;
                foreach (string socket in mobo_sockets) {
                    if (mobo.CPUSocket == socket) {
                        valid = true;
                    }
                }

                if (!valid && mobo_sockets.Count > 0) {
                    SortedItems.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    /// <summary>
    /// Toggles a DIMM type in or out of the board selection, then reruns Filter.
    /// </summary>
    public void MOBO_DimmTypeAdded(string socket) {
        bool removes = false;

        for (int i = 0; i < mobo_dimmType.Count; i++) {
            if (mobo_dimmType[i] == socket) {
                mobo_dimmType.RemoveAt(i);
                removes = true;
            }
        }

        if (!removes) {
            mobo_dimmType.Add(socket);
        }

        Filter();
    }

    /// <summary>
    /// Applied after the socket filter in Filter, so a board must match both selections to remain.
    /// </summary>
    public void MOBO_FilterByDimmType() {
        for (int i = 0; i < SortedItems.Count; i++) {
            if (SortedItems[i] != null) {
                MOBO mobo = SortedItems[i] as MOBO;

                bool valid = false;
                foreach (string socket in mobo_dimmType) {
                    if (mobo.DIMMType == socket) {
                        valid = true;
                    }
                }

                if (!valid && mobo_dimmType.Count > 0) {
                    SortedItems.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    /// <summary>
    /// Toggles a RAM type in or out of the selection, then reruns Filter.
    /// </summary>
    public void RAM_TypeAdded(string socket) {
        bool removes = false;

        for (int i = 0; i < ram_type.Count; i++) {
            if (ram_type[i] == socket) {
                ram_type.RemoveAt(i);
                removes = true;
            }
        }

        if (!removes) {
            ram_type.Add(socket);
        }

        Filter();
    }

    /// <summary>
    /// Keeps RAM whose Type matches any selected entry; an empty selection keeps all.
    /// </summary>
    public void RAM_FilterByType() {
        for (int i = 0; i < SortedItems.Count; i++) {
            if (SortedItems[i] != null) {
                RAM ram = SortedItems[i] as RAM;

                bool valid = false;
                foreach (string socket in ram_type) {
                    if (ram.Type == socket) {
                        valid = true;
                    }
                }

                if (!valid && ram_type.Count > 0) {
                    SortedItems.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    public void RAM_SizeToggleChanged() {
        ram_lessThanSize = !ram_lessThanSize;
        Filter();
    }

    /// <summary>
    /// Capacity bound parsed as an int, so text with a fraction, such as 7.5, fails to parse and
    /// disables this filter.
    /// </summary>
    public void RAM_SizeValueChanged() {
        int sortNumber;

        if (int.TryParse(sort_ram_size.text, out sortNumber)) {
            sortNumber = int.Parse(sort_ram_size.text);
        } else {
            sortNumber = 0;
        }

        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                RAM item = SortedItems[i] as RAM;
                if (ram_lessThanSize) {
                    if (item.Capacity > sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                } else {
                    if (item.Capacity < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    public void RAM_FrequencyToggleChanged() {
        ram_lessThanFrequency = !ram_lessThanFrequency;
        Filter();
    }

    /// <summary>
    /// Frequency bound parsed as an int. Entering 3200 in maximum mode removes RAM with Frequency
    /// 3600 and keeps 3200.
    /// </summary>
    public void RAM_FrequencyValueChanged() {
        int sortNumber;

        if (int.TryParse(sort_ram_frequency.text, out sortNumber)) {
            sortNumber = int.Parse(sort_ram_frequency.text);
        } else {
            sortNumber = 0;
        }

        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                RAM item = SortedItems[i] as RAM;
                if (ram_lessThanFrequency) {
                    if (item.Frequency > sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                } else {
                    if (item.Frequency < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Toggles a storage type in or out of the selection, then reruns Filter.
    /// </summary>
    public void DATA_TypeAdded(string socket) {
        bool removes = false;

        for (int i = 0; i < data_type.Count; i++) {
            if (data_type[i] == socket) {
                data_type.RemoveAt(i);
                removes = true;
            }
        }

        if (!removes) {
            data_type.Add(socket);
        }

        Filter();
    }

    /// <summary>
    /// Keeps storage items whose Type matches any selected entry; an empty selection keeps all.
    /// </summary>
    public void DATA_FilterByType() {
        for (int i = 0; i < SortedItems.Count; i++) {
            if (SortedItems[i] != null) {
                DATA data = SortedItems[i] as DATA;

                bool valid = false;
                foreach (string socket in data_type) {
                    if (data.Type == socket) {
                        valid = true;
                    }
                }

                if (!valid && data_type.Count > 0) {
                    SortedItems.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    public void DATA_SizeToggleChanged() {
        data_lessThanSize = !data_lessThanSize;
        Filter();
    }

    /// <summary>
    /// Size bound compared against a scaled storage value rather than Storage itself.
    /// </summary>
    public void DATA_SizeValueChanged() {
        int sortNumber;

        if (int.TryParse(sort_data_size.text, out sortNumber)) {
            sortNumber = int.Parse(sort_data_size.text);
        } else {
            sortNumber = 0;
        }

        if (selectedType != -1 && sortNumber != 0) {
            for (int i = 0; i < SortedItems.Count; i++) {
                DATA item = SortedItems[i] as DATA;
                int itemStorage = 0;

                // Items with StorageInGB false have Storage multiplied by 1000 before the
                // comparison. A drive with Storage 2 then counts as 2000 and passes a minimum of
                // 500, while one with Storage 256 and StorageInGB true counts as 256 and is
                // removed.
                if (!item.StorageInGB) {
                    itemStorage = item.Storage * 1000;
                } else {
                    itemStorage = item.Storage;
                }

                if (data_lessThanSize) {
                    if (itemStorage > sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                } else {
                    if (itemStorage < sortNumber) {
                        SortedItems.RemoveAt(i);
                        i--;
                    }
                }
            }
        }
    }
    #endregion
}
