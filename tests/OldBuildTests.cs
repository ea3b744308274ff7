/*
 * Tests for the legacy build screen, each run against a hand-built scene and PlayerPrefs save.
 * Catalogue picks real parts from the game's item lists. SavePart, SaveInventory and SaveBuild
 * write the saved keys, and Screen builds the canvas inactive, wires every UiManager,
 * InventoryLoader and BuildRestrictions reference, then activates it so the scripts load that
 * save. Each test then drives the public UI methods and checks the texts, colours, active flags
 * and PlayerPrefs keys they leave behind. Several tests rely on this order: Catalogue before any
 * save, the save before Screen, and often PCChanged(0) to re-select the first PC.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Section K: the old build screen (UiManager, InventoryLoader, BuildRestrictions, PartTest,
/// RepresentPC2), on the legacy PlayerPrefs save (inventory keys, Slot[k]Part{pc}, Box*).</summary>
public class OldBuildTests : GameTest
{
    /// <summary>
    /// The shared item catalogue; Catalogue fills it and Screen reads the case count from it.
    /// </summary>
    AllItems game;
    ItemPrefabs prefs;
    UiManager ui;
    InventoryLoader inv;
    BuildRestrictions restr;
    /// <summary>
    /// The three PC slot trees, built by PC(k) and handed to both UiManager and InventoryLoader, so
    /// the screen and the loader see the same objects.
    /// </summary>
    readonly GameObject[] pcs = new GameObject[3];
    GameObject root;
    MOBO board;
    CPU cpuSmall, cpuBig, cpuOther;
    RAM ramFits, ramOther;
    /// <summary>
    /// The GPU, case and drive indices are fixed at 1; psu stays 0 until Catalogue sets it to the
    /// index of the most powerful power supply.
    /// </summary>
    int gpu = 1, psu, pcCase = 1, drive = 1;

    /// <summary>
    /// These exact colours are given to UiManager and BuildRestrictions in Screen, so the tests can
    /// compare text and button colours with Assert.Equal.
    /// </summary>
    static readonly Color Green = new Color(0, 1, 0, 1), Red = new Color(1, 0, 0, 1), Neutral = new Color(0.5f, 0.5f, 0.5f, 1);

    // ---------- the scene, as the class's own code reads it ----------

    static Text Txt(string name, Transform parent) => Obj(name, parent, typeof(Text)).GetComponent<Text>();

    /// <summary>A panel of five rows, each with two texts (labels read child 1 or 0 per panel).</summary>
    static InfoTextAnim Rows(string name, Transform parent)
    {
        InfoTextAnim panel = Add<InfoTextAnim>(name, parent);
        panel.container = panel.GetComponent<RectTransform>();
        for (int r = 0; r < 5; r++)
        {
            GameObject row = Obj("Row" + r, panel.transform);
            Txt("A", row.transform); Txt("B", row.transform);
        }
        return panel;
    }
    /// <summary>
    /// Wraps a scale animation around its own RectTransform as container, the same way Rows sets up
    /// its panels.
    /// </summary>
    static xyScaleAnim Scale(string name, Transform parent)
    {
        xyScaleAnim a = Add<xyScaleAnim>(name, parent);
        a.container = a.GetComponent<RectTransform>();
        return a;
    }
    /// <summary>An Image with two Image children (the case views).</summary>
    static GameObject Frame(string name, Transform parent)
    {
        // The Animator lets tests read CurrentState from frames used as animated parts; the two
        // Image children give index-based lookups their expected depth.
        GameObject f = Obj(name, parent, typeof(Image), typeof(Animator));
        Obj("View1", f.transform, typeof(Image)); Obj("View2", f.transform, typeof(Image));
        return f;
    }
    /// <summary>
    /// Builds count sibling objects, each with an Image and an Animator and with kids Image
    /// children. The RAM groups pass kids = 6, so each group has child objects that a RAM model can
    /// be placed into.
    /// </summary>
    static GameObject[] Many(string name, int count, Transform parent, int kids = 0) =>
        Enumerable.Range(0, count).Select(i =>
        {
            GameObject g = Obj(name + i, parent, typeof(Image), typeof(Animator));
            for (int c = 0; c < kids; c++) Obj("c" + c, g.transform, typeof(Image));
            return g;
        }).ToArray();

    /// <summary>A build slot: frame (ItemFrame, empty) and label; a part goes in as child 1.</summary>
    static void Slot(int index, Transform parent)
    {
        // The SlotInfo index ties the button to its slot number. Frame is child 0 and Label child
        // 1 until a part is inserted and takes index 1, which is why Part() reads child 1.
        GameObject s = Obj("Slot" + index, parent, typeof(Image), typeof(Button));
        s.AddComponent<SlotInfo>().SlotIndex = index;
        Obj("Frame", s.transform, typeof(Image), typeof(ItemFrame));
        Txt("Label", s.transform);
    }
    /// <summary>Children 0-5 slots 1-6, child 6 the RAM column (slots 7-11 three levels down), child 7 the case.</summary>
    GameObject PC(int k)
    {
        // The order of children matters: SlotOf finds slots by child index, not by name.
        GameObject pc = Obj("PC" + k, root.transform);
        for (int i = 1; i < 7; i++) Slot(i, pc.transform);
        xyScaleAnim column = Scale("RAMColumn", pc.transform);
        // Slots 7-11 sit three levels below the RAM column (column, a, b). SlotOf walks
        // GetChild(6).GetChild(0).GetChild(0) to reach them.
        Transform inner = Obj("b", Obj("a", column.transform).transform).transform;
        for (int i = 7; i < 12; i++) Slot(i, inner);
        Slot(12, pc.transform);
        return pc;
    }
    /// <summary>
    /// Maps a slot number to its object. For example, slot 3 is child 2, slot 9 is child 6 → 0 → 0
    /// → 2, and slot 12 is child 7.
    /// </summary>
    static GameObject SlotOf(GameObject pc, int i) =>
        (i < 7 ? pc.transform.GetChild(i - 1) : i < 12 ? pc.transform.GetChild(6).GetChild(0).GetChild(0).GetChild(i - 7) : pc.transform.GetChild(7)).gameObject;

    /// <summary>
    /// Must run before any save helper, because SaveBuild and the tests use the indices picked
    /// here.
    /// </summary>
    void Catalogue()
    {
        game = Scene.StartGame();
        prefs = Scene.PartPrefabs();
        // Item indices start at 1 (K9's Copy reads index - 1), so each case sprite array gets one
        // extra entry and can be indexed directly by case index.
        int cases = game.allItems[6].Length + 1;
        prefs.CaseH = Enumerable.Range(0, cases).Select(i => new Sprite { name = "H" + i }).ToArray();
        prefs.CaseL = Enumerable.Range(0, cases).Select(i => new Sprite { name = "L" + i }).ToArray();
        prefs.CaseP = Enumerable.Range(0, cases).Select(i => new Sprite { name = "P" + i }).ToArray();
        // A two-DIMM LGA775 board without CPU overclocking. The test expects it to hide RAM slots
        // 8-11 (K1) and to put the RAM overclock limit at a 0% chance (K4).
        board = game.allItems[2].OfType<MOBO>().First(m => m.CPUSocket == "LGA775" && m.DIMMs == 2 && !m.CPUOverclocking);
        // Sorting by core count puts the fewest-core fitting CPU first and the most-core one last,
        // so the replace comparison in K2 has differing core counts to colour.
        CPU[] fits = game.allItems[5].OfType<CPU>().Where(c => c.Socket == board.CPUSocket).OrderBy(c => c.Cores).ToArray();
        cpuSmall = fits.First(); cpuBig = fits.Last();
        // An AM2 CPU never fits the LGA775 board, but the test expects it to fit the AM2+ board
        // that PC 1 gets in the restriction test.
        cpuOther = game.allItems[5].OfType<CPU>().First(c => c.Socket == "AM2");
        // One RAM of the board's DIMM type and one of another type, giving one insertable and one
        // blocked RAM box.
        ramFits = game.allItems[1].OfType<RAM>().First(r => r.Type == board.DIMMType);
        ramOther = game.allItems[1].OfType<RAM>().First(r => r.Type != board.DIMMType);
        psu = game.allItems[4].OrderByDescending(p => p.power).First().index;
    }

    /// <summary>
    /// Writes one saved part of a PC. The index goes to Slot[slot]Part{pc}, and the price is stored
    /// at position slot of that PC's 13-entry SlotPrice array.
    /// </summary>
    static void SavePart(int pc, int slot, int index, int price)
    {
        PlayerPrefs.SetInt("Slot[" + slot + "]Part" + pc, index);
        // The array is requested with 13 entries so that any slot number from 1 to 12 can be
        // written at prices[slot].
        int[] prices = PlayerPrefsX.GetIntArray("SlotPrice" + pc, 0, 13);
        prices[slot] = price;
        PlayerPrefsX.SetIntArray("SlotPrice" + pc, prices);
    }
    static void SaveInventory(string kind, params int[] indices)
    {
        // The count and the index array are written together, so the loader sees a consistent
        // inventory of indices.Length parts.
        PlayerPrefs.SetInt(kind + "Count", indices.Length);
        PlayerPrefsX.SetIntArray(kind + "Index", indices);
    }
    /// <summary>PC 0: case, board, small CPU, fitting RAM, GPU, PSU, drive; inventory: the three CPUs, both RAMs.</summary>
    void SaveBuild()
    {
        // Saved prices add up to 50+70+100+30+120+40+20 = 430, which is the "Budget: 430 $" that
        // K1 expects for PC 0.
        SavePart(0, 12, pcCase, 50); SavePart(0, 3, board.index, 70); SavePart(0, 6, cpuSmall.index, 100);
        SavePart(0, 2, ramFits.index, 30); SavePart(0, 1, gpu, 120); SavePart(0, 5, psu, 40); SavePart(0, 4, drive, 20);
        SaveInventory("CPU", cpuSmall.index, cpuBig.index, cpuOther.index);
        SaveInventory("RAM", ramFits.index, ramOther.index);
        SaveInventory("GPU", gpu);
    }

    /// <summary>Builds the screen (inactive), then activates it: InventoryLoader.Awake runs; one frame runs Start.</summary>
    void Screen(bool start = true)
    {
        // The root stays inactive while every reference is assigned, so no Awake runs against
        // unset fields.
        root = new GameObject("Canvas");
        root.SetActive(false);
        Transform u = Obj("UI", root.transform).transform;
        ui = Add<UiManager>("UiManager", root.transform);
        inv = Add<InventoryLoader>("InventoryManager", root.transform);
        restr = Add<BuildRestrictions>("Restrictions", root.transform);
        restr.UIScript = ui; restr.BlockedColor = Red; restr.NormalColor = Neutral;
        // All three PC trees are built before ui.Slot is filled, because that array points into
        // pcs[0].
        for (int k = 0; k < 3; k++) pcs[k] = PC(k);

        ui.BuildSlots = pcs;
        // Index 0 is left null so that ui.Slot[n] is slot n for n from 1 to 12, matching the slot
        // numbers used in the save keys.
        ui.Slot = Enumerable.Range(0, 13).Select(i => i == 0 ? null : SlotOf(pcs[0], i)).ToArray();
        ui.InventoryScript = inv; ui.BuildRestrictionsScript = restr;
        ui.GreenColor = Green; ui.RedColor = Red; ui.NeutralColor = Neutral; ui.BlackColor = Color.black; ui.OrangeColor = new Color(1, 0.5f, 0, 1);
        ui.CrateCountTxt = Txt("Crates", u); ui.ShippmentButton = Obj("Shipment", u);
        ui.BudgetTxt = Txt("Budget", u); ui.PowerTxt = Txt("Power", u);
        ui.PriceTxt = Txt("Price", u); ui.PowerSpectxt = Txt("PowerSpec", u);
        ui.AdditionalPriceTxt = Txt("APrice", u); ui.AdditionalPowerTxt = Txt("APower", u);
        ui.PUTIPriceTxt = Txt("UPrice", u); ui.PUTIPowerTxt = Txt("UPower", u);
        ui.moneyYouGetForSelling = Txt("YouGet", u); ui.marketPricetxt = Txt("Market", u);
        ui.OCPartNametxt = Txt("OCName", u); ui.OCInfotxt = Txt("OCInfo", u); ui.OCChancetxt = Txt("OCChance", u); ui.OCTDPtxt = Txt("OCTDP", u);
        ui.SpecsPart1 = Rows("Specs1", u).gameObject; ui.SpecsPart2 = Rows("Specs2", u).gameObject;
        ui.GeneralInfoAnim = Rows("General", u); ui.SelectedInfoAnim = Rows("Selected", u); ui.AdditionalInfoAnim = Rows("Inserted", u);
        ui.GeneralInfoAnim2 = Rows("General2", u); ui.SelectedInfoAnim2 = Rows("Selected2", u);
        ui.GeneralInfoAnim3 = Rows("General3", u); ui.SelectedInfoAnim3 = Rows("Selected3", u);
        ui.SellWindowAnim = Rows("SellWindow", u); ui.OverclockAnim = Rows("OverclockWindow", u);
        // One selection animation per slot index. Only index 0 gets the extra children and part
        // frame below; the tests watch index 6 for the replace list.
        ui.PartSelectionAnim = Enumerable.Range(0, 13).Select(i => Add<MoveTowards>("Selection" + i, u)).ToArray();
        Obj("a", ui.PartSelectionAnim[0].transform); Obj("b", ui.PartSelectionAnim[0].transform);
        Frame("Part", ui.PartSelectionAnim[0].transform);
        ui.ReplaceConfirmAnim = Add<MoveTowards>("ReplaceConfirm", u); ui.PartUnableToInsertAnim = Add<MoveTowards>("Unable", u);
        ui.UISlotsAnim = Add<MoveTowards>("UISlots", u);
        ui.PRCItemFrame = Frame("PRC", u); ui.PUTIItemFrame = Frame("PUTI", u);
        // This is PC 0's RAM column, so it must be read after PC(0) has built the tree.
        ui.AdditionalRamSlotsAnim = pcs[0].transform.GetChild(6).GetComponent<xyScaleAnim>();
        ui.BuildInfo = Scale("BuildInfo", u); ui.BackFromPC = Scale("BackFromPC", u);
        ui.MoreInfoWindow = Scale("MoreInfo", u); ui.CreditsWindow = Scale("Credits", u);
        foreach (string n in new[] { "Won", "Lost", "Rate", "OCButtons", "NoOCButtons", "OCBoost", "Tint", "OpenBox", "FromBox", "BoxBg1", "BoxBg2" })
            Obj(n, u);
        // Local lookup of the plain objects created just above by name, under the UI transform.
        GameObject F(string n) => u.Find(n).gameObject;
        ui.WonOverclock = F("Won"); ui.LostOverclock = F("Lost"); ui.RateWindow = F("Rate");
        ui.OverclockCompatibleButtons = F("OCButtons"); ui.OverclockIncompatibleButtons = F("NoOCButtons");
        ui.OverclockBoostTxt = F("OCBoost"); ui.ScreenTint = F("Tint"); ui.OpenBoxConfirm = F("OpenBox");
        ui.PartFromBox = F("FromBox"); ui.BoxAnimBackground1 = F("BoxBg1"); ui.BoxAnimBackground2 = F("BoxBg2");
        ui.ReplaceButton = Obj("Replace", u, typeof(Button)); ui.SellButton = Obj("Sell", u, typeof(Button));
        ui.RemoveButton = Obj("Remove", u, typeof(Button)); ui.confirmReplaceButton = Obj("ConfirmReplace", u, typeof(Button));
        ui.OCConfirmButton = Add<Button>("OCConfirm", u);
        ui.OCAmmount = Add<InputField>("OCAmount", u);
        ui.OCSlider = Add<Slider>("OCSlider", u);
        // Wires the slider to the UiManager handler, so that setting OCSlider.value in K4 updates
        // the chance and power texts like a user drag.
        ui.OCSlider.onValueChanged.AddListener(_ => ui.OnOverclockValueSlided());
        // The object is deactivated before AddComponent, so the component's Awake does not run
        // while the scene is being assembled.
        GameObject dropdown = Obj("Dropdown", u); dropdown.SetActive(false);
        ui.DropdownScript = dropdown.AddComponent<Dropdown1>();
        GameObject date = Obj("Date", u); date.SetActive(false);
        ui.DateScript = date.AddComponent<Date>();
        ui.DateScript.monthExample = new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        ui.BoxAnim = Obj("BoxAnim", u, typeof(Animator)).GetComponent<Animator>();
        Txt("Name1", ui.BoxAnim.transform); Txt("Name2", ui.BoxAnim.transform);
        ui.Box1PartAnim = Frame("BoxPart", u).GetComponent<Animator>();
        ui.UnboxingSound1a = Add<AudioSource>("S1a", u); ui.UnboxingSound1b = Add<AudioSource>("S1b", u); ui.UnboxingSound2b = Add<AudioSource>("S2b", u);
        ui.PCAnim = Enumerable.Range(0, 3).Select(i => Add<Animator>("PCAnim" + i, u)).ToArray();
        Transform m = Obj("Models", root.transform).transform;
        // The number of catalogue cases, which sets the count of drive model objects per PC below.
        int cases = game.allItems[6].Length;
        ui.PCOneParts = Many("One", 13, m); ui.PCTwoParts = Many("Two", 13, m); ui.PCThreeParts = Many("Three", 13, m);
        ui.InsertedCPUs1 = Many("Cpu1_", 10, m); ui.InsertedCPUs2 = Many("Cpu2_", 10, m); ui.InsertedCPUs3 = Many("Cpu3_", 10, m);
        ui.InsertedSockets1 = Many("Sock1_", 5, m); ui.InsertedSockets2 = Many("Sock2_", 5, m); ui.InsertedSockets3 = Many("Sock3_", 5, m);
        ui.InsertedRAMs1 = Many("Ram1_", 4, m, 6); ui.InsertedRAMs2 = Many("Ram2_", 4, m, 6); ui.InsertedRAMs3 = Many("Ram3_", 4, m, 6);
        ui.InsertedGPUs1 = Many("Gpu1_", 2, m); ui.InsertedGPUs2 = Many("Gpu2_", 2, m); ui.InsertedGPUs3 = Many("Gpu3_", 2, m);
        ui.InsertedDATAs1 = Many("Data1_", cases, m); ui.InsertedDATAs2 = Many("Data2_", cases, m); ui.InsertedDATAs3 = Many("Data3_", cases, m);

        // The inventory box template: an Image, a Button and an ItemBox, with Back as child 0, so
        // a loaded part lands at child 1 where Box() looks for it.
        GameObject box = Host.Prefab(new GameObject("Box"));
        box.AddComponent<Image>(); box.AddComponent<Button>(); box.AddComponent<ItemBox>();
        Obj("Back", box.transform, typeof(Image));
        inv.ButtonPrefab = box;
        inv.EnhancedLogo = Host.Prefab(new GameObject("Enhanced"));
        // The loader shares the restriction script, the prefabs, the PC trees and the UI manager
        // with the objects above.
        inv.Slot = new GameObject[13]; inv.BuildRestrScript = restr; inv.ItemPref = prefs; inv.PCSlots = pcs; inv.UIScript = ui;
        inv.ListGPU = Obj("ListGPU", u); inv.ListRAM = Obj("ListRAM", u); inv.ListCPU = Obj("ListCPU", u); inv.ListMotherboard = Obj("ListMobo", u);
        inv.ListDATA = Obj("ListDATA", u); inv.ListPSU = Obj("ListPSU", u); inv.ListCase = Obj("ListCase", u);
        inv.PCCaseH = Enumerable.Range(0, 3).Select(i => Add<Image>("CaseH" + i, m)).ToArray();
        inv.PCCaseL = Enumerable.Range(0, 3).Select(i => Add<Image>("CaseL" + i, m)).ToArray();
        inv.PCCaseP = Enumerable.Range(0, 3).Select(i => Add<Image>("CaseP" + i, m)).ToArray();
        inv.Empty = new Sprite { name = "empty" }; inv.EmptyCase = new Sprite { name = "emptyCase" };

        // Activating the root runs Awake on the loader; the optional frame that follows runs
        // Start. Passing start = false lets a test act between the two.
        root.SetActive(true);
        if (start) Host.RunFrame();
    }

    /// <summary>
    /// The part placed in a slot, which sits after the Frame child.
    /// </summary>
    static GameObject Part(GameObject slot) => slot.transform.GetChild(1).gameObject;
    /// <summary>
    /// Returns the first inventory box whose part is a CPU or a RAM with this index. The
    /// null-conditional reads let boxes of other kinds be skipped without throwing, and if an index
    /// appears twice the earlier box wins.
    /// </summary>
    GameObject Box(GameObject[] list, int index) => list.First(b => b.transform.GetChild(1).GetComponent<ProcessorInfo>()?.Index == index
        || b.transform.GetChild(1).GetComponent<RAMInfo>()?.Index == index);
    /// <summary>
    /// Reads the wattage of a prefab, giving the sum that K1 expects in the power text.
    /// </summary>
    int Power(GameObject[] pre, int i) => pre[i].GetComponent<PowerInfo>().Power;

    // ---------- K1 ----------

    [Fact]
    public void K1_LoadInventoryAndPCs_ThenSwitchPC()
    {
        Catalogue();
        SaveBuild();
        // PC 1 holds only a case at 55, so switching to it should show a 55 $ budget and 0 W.
        SavePart(1, 12, pcCase, 55);
        Screen();

        // The saved CPU inventory has three entries, and one box is expected per entry in saved
        // order.
        Assert.Equal(3, inv.ListCPU.transform.childCount);
        Assert.Equal(new[] { cpuSmall.index, cpuBig.index, cpuOther.index },
            inv.CPUInventory.Select(b => b.transform.GetChild(1).GetComponent<ProcessorInfo>().Index));
        Assert.Equal(2, inv.ListRAM.transform.childCount);
        Assert.Equal(board.index, Part(SlotOf(pcs[0], 3)).GetComponent<MotherboardInfo>().Index);
        Assert.Equal(cpuSmall.index, Part(SlotOf(pcs[0], 6)).GetComponent<ProcessorInfo>().Index);
        // Three children means the saved case was placed into PC 1's case slot next to its frame
        // and label.
        Assert.Equal(3, SlotOf(pcs[1], 12).transform.childCount);
        Assert.Same(prefs.CaseH[pcCase], inv.PCCaseH[0].sprite);
        Assert.Equal("Budget: 430 $", ui.BudgetTxt.text);
        // The expected build power adds GPU, RAM, board, drive and CPU wattage. The PSU and the
        // case are not included in this sum.
        int power = Power(prefs.GPUPrefabs, gpu) + Power(prefs.RAMPrefabs, ramFits.index) + Power(prefs.MOBOPrefabs, board.index)
            + Power(prefs.DATAPrefabs, drive) + Power(prefs.CPUPrefabs, cpuSmall.index);
        Assert.Equal("Build Power: " + power + " W", ui.PowerTxt.text);
        Assert.False(SlotOf(pcs[0], 8).activeSelf); // a 2-DIMM board hides RAM slots 8-11
        Assert.True(SlotOf(pcs[0], 7).activeSelf);
        // The inventory is checked against PC 0's board at start.
        Assert.True(Box(inv.CPUInventory, cpuBig.index).transform.GetChild(1).GetComponent<ProcessorInfo>().Insertable);
        Assert.False(Box(inv.CPUInventory, cpuOther.index).transform.GetChild(1).GetComponent<ProcessorInfo>().Insertable);

        // Switching PCs should swap the visible tree, point ui.Slot at PC 1's slots, recompute
        // budget and power, and save selectedPC.
        ui.PCChanged(1);
        Assert.True(pcs[1].activeSelf);
        Assert.False(pcs[0].activeSelf);
        Assert.Same(SlotOf(pcs[1], 3), ui.Slot[3]);
        Assert.Equal("Budget: 55 $", ui.BudgetTxt.text);
        Assert.Equal("Build Power: 0 W", ui.PowerTxt.text);
        Assert.Equal(1, PlayerPrefs.GetInt("selectedPC"));
        // The test expects the board slot to open once a case is in, and the CPU slot to stay
        // closed while there is no board.
        Assert.True(ui.Slot[3].GetComponent<SlotInfo>().interactable); // case in, no board: board slot open
        Assert.False(ui.Slot[6].GetComponent<SlotInfo>().interactable);
        NoErrors();
    }

    // ---------- K2 ----------

    [Fact]
    public void K2_SelectSlotSpecsCompareAndReplace()
    {
        Catalogue();
        SaveBuild();
        // Saved purchase prices for the three inventory CPUs, in inventory order: small 10, big
        // 20, other 30.
        PlayerPrefsX.SetIntArray("InventoryCPUPrice", new[] { 10, 20, 30 });
        Screen();
        // Re-selects PC 0 so that ui.Slot and the restriction checks are set for it before a slot
        // is chosen.
        ui.PCChanged(0);

        // Selecting the CPU slot fills the two spec panels: labels in child 1 of SpecsPart1 rows,
        // values in child 0 of SpecsPart2 rows.
        ui.SelectSlot(ui.Slot[6]);
        // Reads the text at row, child of a panel. Row 2 holds the core count and row 4 the socket
        // in these CPU panels.
        Text Value(GameObject panel, int row, int child) => panel.transform.GetChild(row).GetChild(child).GetComponent<Text>();
        Assert.Equal("Cores: ", Value(ui.SpecsPart1, 2, 1).text);
        Assert.Equal("" + cpuSmall.Cores, Value(ui.SpecsPart2, 2, 0).text);
        Assert.Equal(cpuSmall.Socket, Value(ui.SpecsPart2, 4, 0).text);
        Assert.Equal("Price: 100 $", ui.PriceTxt.text);
        Assert.True(ui.OverclockCompatibleButtons.activeSelf);
        Assert.True(ui.PartSelectionAnim[0].moveforward);

        // Opening the replace list should move the CPU selection animation (index 6) forward.
        ui.Replace();
        Assert.True(ui.PartSelectionAnim[6].moveforward);
        // Choosing the big CPU as the candidate enables confirm. Its higher core count is expected
        // in green on the candidate side and in red on the inserted side.
        ui.PartToReplace(Box(inv.CPUInventory, cpuBig.index).GetComponent<ItemBox>());
        Assert.True(ui.confirmReplaceButton.GetComponent<Button>().interactable);
        Assert.Equal("" + cpuBig.Cores, Value(ui.SelectedInfoAnim.gameObject, 2, 0).text);
        Assert.Equal(Green, Value(ui.SelectedInfoAnim.gameObject, 2, 0).color);
        Assert.Equal(Red, Value(ui.AdditionalInfoAnim.gameObject, 2, 0).color);

        // Confirming closes both animations and swaps the parts.
        ui.ConfirmReplacingPart();
        Assert.False(ui.ReplaceConfirmAnim.moveforward);
        Assert.False(ui.PartSelectionAnim[6].moveforward);
        // The big CPU is in the slot (at its price), the small one back at the end of the inventory; keys saved.
        int[] cpus = { cpuSmall.index, cpuOther.index, cpuSmall.index };
        // Shared checks, run both right after the swap and again after a full reload from
        // PlayerPrefs. The budget drops from 430 to 350 because the slot price goes from 100 to
        // the big CPU's 20.
        void Swapped()
        {
            Assert.Equal(cpuBig.index, Part(ui.Slot[6]).GetComponent<ProcessorInfo>().Index);
            Assert.Equal(cpus, inv.CPUInventory.Select(b => b.transform.GetChild(1).GetComponent<ProcessorInfo>().Index));
            Assert.Equal("Budget: 350 $", ui.BudgetTxt.text);
        }
        Swapped();
        // The returned small CPU is appended, so its box should record the last position, 2.
        Assert.Equal(2, inv.CPUInventory[2].GetComponent<ItemBox>().placeIndex);
        Assert.Equal(cpuBig.index, PlayerPrefs.GetInt("Slot[6]Part0"));
        Assert.Equal(cpus, PlayerPrefsX.GetIntArray("CPUIndex"));
        // The big CPU's price of 20 leaves the inventory price list, and the small CPU's slot
        // price of 100 is appended: 10, 20, 30 becomes 10, 30, 100.
        Assert.Equal(new[] { 10, 30, 100 }, PlayerPrefsX.GetIntArray("InventoryCPUPrice"));
        // Restart: InventoryLoader.Awake and UiManager.Start read the same build back.
        UnityEngine.Object.Destroy(root);
        Host.FlushDestroyed();
        Screen();
        Swapped();
        NoErrors();
    }

    [Fact]
    public void K2_RestrictionsMarkSocketAndDimmMismatches_AndCaseComesBeforeBoard()
    {
        Catalogue();
        SaveBuild();
        // A board in the inventory lets the last part of the test check board blocking on an empty
        // PC.
        SaveInventory("Mobo", board.index);
        SavePart(1, 12, pcCase, 0);
        // PC 1 gets a case and an AM2+ board, so a restriction check can be run against a second
        // socket.
        SavePart(1, 3, game.allItems[2].OfType<MOBO>().First(b => b.CPUSocket == "AM2+").index, 0);
        Screen();
        ui.PCChanged(0);

        // Local helpers that read the part info inside the CPU or RAM box with a given index.
        ProcessorInfo Cpu(int i) => Box(inv.CPUInventory, i).transform.GetChild(1).GetComponent<ProcessorInfo>();
        RAMInfo Ram(int i) => Box(inv.RAMInventory, i).transform.GetChild(1).GetComponent<RAMInfo>();
        Assert.True(Cpu(cpuBig.index).Insertable);
        Assert.False(Cpu(cpuOther.index).Insertable);
        // A blocked box is expected to take the restriction script's BlockedColor as the button's
        // normal colour.
        Assert.Equal(Red, Box(inv.CPUInventory, cpuOther.index).GetComponent<Button>().colors.normalColor);
        Assert.True(Ram(ramFits.index).Insertable);
        Assert.False(Ram(ramOther.index).Insertable);

        // Refused candidate: comparison opens with confirm disabled; the reason window marks the socket red.
        ui.SelectSlot(ui.Slot[6]);
        // Opening the replace list against a refused candidate, for the checks that follow.
        ui.Replace();
        ItemBox other = Box(inv.CPUInventory, cpuOther.index).GetComponent<ItemBox>();
        // A refused candidate still opens the comparison, but confirm is expected to stay
        // disabled.
        ui.PartToReplace(other);
        Assert.False(ui.confirmReplaceButton.GetComponent<Button>().interactable);
        // The reason window lists the candidate's specs in SelectedInfoAnim3, where row 4 child 0
        // is the socket and is expected in red.
        ui.UnableToInsertPart(other);
        Assert.True(ui.PartUnableToInsertAnim.moveforward);
        Assert.Equal("AM2", ui.SelectedInfoAnim3.transform.GetChild(4).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(Red, ui.SelectedInfoAnim3.transform.GetChild(4).GetChild(0).GetComponent<Text>().color);

        // PC 1 has an AM2+ board: an AM2 CPU is accepted (one of the AM pairs), an LGA775 one is not.
        ui.PCChanged(1);
        // After switching to PC 1, the same boxes are re-checked against the AM2+ board.
        Assert.True(Cpu(cpuOther.index).Insertable);
        Assert.False(Cpu(cpuSmall.index).Insertable);

        // PC 2 is empty: without a case every board in the inventory is blocked.
        ui.PCChanged(2);
        // After switching to the empty PC 2, the test expects every board box to be blocked and
        // the board slot to be closed.
        Assert.False(inv.MOBOInventory[0].transform.GetChild(1).GetComponent<MotherboardInfo>().Insertable);
        Assert.False(ui.Slot[3].GetComponent<SlotInfo>().interactable);
        Assert.True(ui.Slot[12].GetComponent<SlotInfo>().interactable);
        NoErrors();
    }

    // ---------- K3 ----------

    [Fact]
    public void K3_ResaleQuote_FullPriceWithinAWeek_ElseThirtyPercentOfMarket()
    {
        Catalogue();
        SaveBuild();
        Screen();
        ui.PCChanged(0);
        // The current game date lives in PlayerPrefs. The quote is compared with each part's
        // buyDate, which is stored as one number of the form year*10000 + month*100 + day.
        PlayerPrefs.SetInt("year", 2009); PlayerPrefs.SetInt("month", 1); PlayerPrefs.SetInt("day", 20);

        GameObject cpu = Part(ui.Slot[6]);
        Price price = cpu.GetComponent<Price>();
        // The buy date is five days before the quote, within a week, so the quote should be the
        // saved slot price of 100 rather than a share of the market price.
        price.buyDate = 20090115;
        ui.SelectSlot(ui.Slot[6]);
        ui.SellPartWindow();
        Assert.Equal("You will get: 100 $", ui.moneyYouGetForSelling.text);
        Assert.Equal("Market price: " + price.price + " $", ui.marketPricetxt.text);

        // Inventory part bought last year on 30 Dec, quoted on 3 Jan: the year-boundary rule pays it back.
        PlayerPrefs.SetInt("day", 3);
        GameObject fromInv = Box(inv.CPUInventory, cpuBig.index).transform.GetChild(1).gameObject;
        // Within the week the quote returns boughtPrice. Across the year change, five days have
        // passed, so 80 is paid back.
        fromInv.GetComponent<Price>().boughtPrice = 80;
        fromInv.GetComponent<Price>().buyDate = 20081230;
        ui.SellPartWindowFromInv(fromInv);
        Assert.Equal("You will get: 80 $", ui.moneyYouGetForSelling.text);

        // Bought in January, quoted in March: 30% of the market price, to the cent.
        PlayerPrefs.SetInt("month", 3);
        fromInv.GetComponent<Price>().buyDate = 20090115;
        ui.SellPartWindowFromInv(fromInv);
        // Past the week, the quote is 30% of the market price rounded to cents. For example, a
        // price of 85 gives 25.5.
        double em = fromInv.GetComponent<Price>().price * 0.3;
        em = Mathf.Round((float)em * 100) / 100;
        Assert.Equal("You will get: " + em + " $", ui.moneyYouGetForSelling.text);
        NoErrors();
    }

    [Fact]
    public void K3_ResaleQuoteOfAPartFromAnEarlierYear_IsThirtyPercentOfMarket()
    {
        Catalogue();
        SaveBuild();
        Screen();
        ui.PCChanged(0);
        // The same 30%-to-cents formula as in the previous test, as a local helper.
        string Thirty(Price p) { double em = p.price * 0.3; em = Mathf.Round((float)em * 100) / 100; return "You will get: " + em + " $"; }

        PlayerPrefs.SetInt("year", 2011); PlayerPrefs.SetInt("month", 5); PlayerPrefs.SetInt("day", 20);
        Price price = Part(ui.Slot[6]).GetComponent<Price>();
        // The buy date is more than a year back, so the boughtPrice of 50 must not be paid.
        price.boughtPrice = 50; price.buyDate = 20100305;
        ui.SelectSlot(ui.Slot[6]);
        ui.SellPartWindow();
        Assert.Equal(Thirty(price), ui.moneyYouGetForSelling.text);

        // Bought in January of the year before and quoted on 2 January: far past the 7 days.
        PlayerPrefs.SetInt("month", 1); PlayerPrefs.SetInt("day", 2);
        // Reads the price component of the big CPU's inventory part.
        Price fromInv = Box(inv.CPUInventory, cpuBig.index).transform.GetChild(1).GetComponent<Price>();
        // Same month numbers in a different year: a quote that compared only month and day would
        // fall within the week, while the test expects 30%.
        fromInv.boughtPrice = 50; fromInv.buyDate = 20100128;
        ui.SellPartWindowFromInv(fromInv.gameObject);
        Assert.Equal(Thirty(fromInv), ui.moneyYouGetForSelling.text);
        NoErrors();
    }

    // ---------- K4 ----------

    [Fact]
    public void K4_OverclockWithinChance_SetsClockAndPowerAndSaves()
    {
        Catalogue();
        SaveBuild();
        Screen();
        ui.PCChanged(0);
        GraphicsCardInfo card = Part(ui.Slot[1]).GetComponent<GraphicsCardInfo>();
        // The stock clock and wattage are taken before overclocking to compute the expected
        // results.
        int stock = card.ClockSpeed, stockPower = Power(prefs.GPUPrefabs, gpu);

        ui.SelectSlot(ui.Slot[1]);
        ui.Overclock();
        Assert.Equal("" + stock, ui.OCAmmount.text);
        Assert.Equal("100%", ui.OCChancetxt.text);
        // Typing into the field, then calling OnOverclockValueWritten, moves the slider to the
        // offset from stock (28), not to the absolute clock.
        ui.OCAmmount.text = "" + (stock + 28);
        ui.OnOverclockValueWritten();
        Assert.Equal(28, ui.OCSlider.value);
        Assert.Equal("80%", ui.OCChancetxt.text); // 100 - 100*28/140
        // Added wattage uses integer division: 28 * 40 / 100 = 1120 / 100 = 11 W.
        Assert.Equal(stockPower + 28 * 40 / 100 + " W", ui.OCTDPtxt.text);

        UnityEngine.Random.InitState(1); // seed 1: the first roll falls within the 80% chance
        ui.ConfirmOverclock();
        Assert.True(ui.WonOverclock.activeSelf);
        // On success the card keeps the new clock and the added 11 W.
        Assert.Equal(stock + 28, card.ClockSpeed);
        Assert.Equal(stockPower + 11, card.GetComponent<PowerInfo>().Power);
        // Both values are saved at index 1 (the GPU slot) of PC 0's overclock arrays.
        Assert.Equal(stock + 28, PlayerPrefsX.GetIntArray("SlotOC0")[1]);
        Assert.Equal(stockPower + 11, PlayerPrefsX.GetIntArray("SlotOCTDP0")[1]);
        NoErrors();
    }

    [Fact]
    public void K4_OverclockAtTheLimitFails_AndThePartIsLost()
    {
        Catalogue();
        SaveBuild();
        Screen();
        ui.PCChanged(0);
        GameObject ram = Part(ui.Slot[2]);

        ui.SelectSlot(ui.Slot[2]);
        ui.Overclock();
        // Setting the slider value fires the listener wired in Screen, just as a drag would.
        ui.OCSlider.value = 350; // the RAM limit on a board without overclocking: chance 0
        Assert.Equal("0%", ui.OCChancetxt.text);
        Assert.Equal(Red, ui.OCChancetxt.color);
        ui.ConfirmOverclock();

        Assert.True(ui.LostOverclock.activeSelf);
        Assert.False(ui.OCConfirmButton.interactable);
        // A failed overclock loses the part: its saved slot key is deleted.
        Assert.False(PlayerPrefs.HasKey("Slot[2]Part0"));
        // One frame lets Unity finish the Destroy, after which the old reference compares equal to
        // null.
        Host.RunFrame();
        Assert.True(ram == null);
        // Only the slot's frame and label remain.
        Assert.Equal(2, ui.Slot[2].transform.childCount);
        NoErrors();
    }

    // ---------- K5 ----------

    [Fact]
    public void K5_UnboxTheLastCrateIntoTheInventory()
    {
        Catalogue();
        // The crate save is four parallel arrays plus a count. The last entry (a 150 $ GPU) opens
        // first, then the 60 $ RAM.
        PlayerPrefs.SetInt("BoxCount", 2);
        PlayerPrefsX.SetIntArray("BoxPrice", new[] { 60, 150 });
        PlayerPrefsX.SetIntArray("BoxBuyDate", new[] { 20090102, 20090103 });
        PlayerPrefsX.SetIntArray("BoxType", new[] { 2, 1 });
        PlayerPrefsX.SetIntArray("BoxIndex", new[] { ramFits.index, gpu });
        PlayerPrefsX.SetBoolArray("BoxEnhanced", new[] { false, false });
        Screen();
        Assert.Equal("2", ui.CrateCountTxt.text);
        Assert.True(ui.ShippmentButton.activeSelf);

        // Opening a crate moves the GPU into the inventory keys together with its crate price and
        // buy date, adds a box, and shows the part name on the box animation.
        ui.PressedOnShippmentButton();
        Assert.Equal(1, PlayerPrefs.GetInt("GPUCount"));
        Assert.Equal(new[] { gpu }, PlayerPrefsX.GetIntArray("GPUIndex"));
        Assert.Equal(new[] { 150 }, PlayerPrefsX.GetIntArray("InventoryGPUPrice"));
        Assert.Equal(new[] { 20090103 }, PlayerPrefsX.GetIntArray("InventoryGPUBuyDate"));
        Assert.Equal(1, inv.ListGPU.transform.childCount);
        Assert.Equal(gpu, inv.GPUInventory[0].transform.GetChild(1).GetComponent<GraphicsCardInfo>().Index);
        Assert.Equal(prefs.GPUPrefabs[gpu].GetComponentInChildren<Text>().text, ui.BoxAnim.transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("OpenBox1a", ui.BoxAnim.CurrentState); // 150 $: the big box
        // The opened crate is removed from the end, leaving only the RAM crate's type.
        Assert.Equal(new[] { 2 }, PlayerPrefsX.GetIntArray("BoxType"));
        Assert.Equal("1", ui.CrateCountTxt.text);

        // The 60 $ crate is expected to play the small box animation, and with no crates left the
        // shipment button hides.
        ui.PressedOnShippmentButton();
        Assert.Equal("OpenBox2a", ui.BoxAnim.CurrentState);
        Assert.Equal(1, PlayerPrefs.GetInt("RAMCount"));
        Assert.Equal(1, inv.ListRAM.transform.childCount);
        Assert.Equal("0", ui.CrateCountTxt.text);
        Assert.False(ui.ShippmentButton.activeSelf);

        // Each screen press steps the unboxing. After about a second the part animation is
        // expected to move up, and the next press closes the box view.
        ui.PressedOnScreenUnboxing();
        Assert.Equal("OpenBox2b", ui.BoxAnim.CurrentState);
        // Lets just over a second of game time pass before the part animation is checked.
        Host.RunSeconds(1.1f);
        Assert.Equal("MoveUp", ui.Box1PartAnim.CurrentState);
        ui.PressedOnScreenUnboxing();
        Assert.False(ui.BoxAnim.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void K5_UnboxingKeepsSavedOverclockPowerAndTheBoardChecks()
    {
        Catalogue();
        SavePart(0, 12, pcCase, 50); SavePart(0, 3, board.index, 70);
        SaveInventory("GPU", gpu);
        // Saved overclock clock and wattage of the one GPU already in the inventory.
        PlayerPrefsX.SetIntArray("OCGPUInventory", new[] { 900 });
        PlayerPrefsX.SetIntArray("OCTDPGPUInventory", new[] { 150 });
        SaveInventory("CPU", cpuSmall.index);
        PlayerPrefs.SetInt("BoxCount", 1);
        PlayerPrefsX.SetIntArray("BoxPrice", new[] { 150 });
        PlayerPrefsX.SetIntArray("BoxBuyDate", new[] { 20090103 });
        PlayerPrefsX.SetIntArray("BoxType", new[] { 1 });
        PlayerPrefsX.SetIntArray("BoxIndex", new[] { gpu });
        PlayerPrefsX.SetBoolArray("BoxEnhanced", new[] { false });
        Screen();
        ui.PCChanged(0);
        Assert.True(inv.CPUInventory[0].transform.GetChild(1).GetComponent<ProcessorInfo>().Insertable);

        ui.PressedOnShippmentButton();
        // The new GPU gets a zero entry appended, and the saved overclock of the first GPU is
        // kept.
        Assert.Equal(new[] { 900, 0 }, PlayerPrefsX.GetIntArray("OCGPUInventory"));
        Assert.Equal(new[] { 150, 0 }, PlayerPrefsX.GetIntArray("OCTDPGPUInventory"));
        // The board is still in: the fitting CPU and the GPUs stay insertable.
        Assert.True(inv.CPUInventory[0].transform.GetChild(1).GetComponent<ProcessorInfo>().Insertable);
        // The unboxed GPU, at index 1, is expected to be checked against the board and shown in
        // the neutral colour, not left blocked.
        Assert.True(inv.GPUInventory[1].transform.GetChild(1).GetComponent<GraphicsCardInfo>().Insertable);
        Assert.Equal(Neutral, inv.GPUInventory[1].GetComponent<Button>().colors.normalColor);
        NoErrors();
    }

    // ---------- K6 ----------

    [Fact]
    public void K6_PCModelShowsAndHidesParts()
    {
        Catalogue();
        SavePart(1, 3, board.index, 0);
        SavePart(1, 12, pcCase, 0);
        Screen();

        // The first call should play the choose animation for PC 1; the second call on the same PC
        // should open its part models.
        ui.ChosenPC(1);
        Assert.Equal("ChoosePC1", ui.PCAnim[1].CurrentState);
        ui.ChosenPC(1);
        Assert.Equal("open", ui.PCTwoParts[0].GetComponent<Animator>().CurrentState);

        GameObject cpu = UnityEngine.Object.Instantiate(prefs.CPUPrefabs[cpuSmall.index]);
        // Arguments are the part, its slot number and the PC index. The CPU model and a socket
        // model for PC 1 are expected to show.
        ui.AddedPartToPC(cpu, 6, 1);
        Assert.True(ui.PCTwoParts[6].activeSelf);
        Assert.Same(cpu.GetComponent<Image>().sprite, ui.PCTwoParts[6].GetComponent<Image>().sprite);
        Assert.Contains(ui.PCTwoParts[6], ui.InsertedCPUs2);
        GameObject ram = UnityEngine.Object.Instantiate(prefs.RAMPrefabs[ramFits.index]);
        // The test expects RAM to be drawn in the first child of a two-DIMM RAM group (index 1),
        // using the part's other-view sprite.
        ui.AddedPartToPC(ram, 2, 1);
        Assert.True(ui.PCTwoParts[2].activeSelf);
        Assert.Same(ui.InsertedRAMs2[1].transform.GetChild(0).gameObject, ui.PCTwoParts[2]); // board's RAM model
        Assert.Same(ram.GetComponent<RAMInfo>().OtherViewSprite, ui.PCTwoParts[2].GetComponent<Image>().sprite);
        Assert.True(ui.InsertedSockets2[1].activeSelf);

        // Removing the CPU hides its model and every socket model of PC 1.
        ui.RemovedPartFromPC(cpu, 6, 1);
        Assert.False(ui.PCTwoParts[6].activeSelf);
        Assert.All(ui.InsertedSockets2, s => Assert.False(s.activeSelf));
        NoErrors();
    }

    // ---------- K7 ----------

    [Fact]
    public void K7_ResetProgressClearsKeysAndReloads_CheatSetsItsValues()
    {
        Catalogue();
        SaveBuild();
        Screen();
        int loaded = -1;
        // Records the build index of the scene that is loaded, to prove that reset and cheat
        // reload scene 0.
        void OnLoad(UnityEngine.SceneManagement.Scene s, LoadSceneMode mode) => loaded = s.buildIndex;
        SceneManager.sceneLoaded += OnLoad;
        try
        {
            ui.ResetProgress();
            Assert.Equal(0, loaded);
            Assert.False(PlayerPrefs.HasKey("CPUCount"));
            Assert.False(PlayerPrefs.HasKey("Slot[3]Part0"));
            Assert.False(PlayerPrefs.HasKey("SlotPrice0"));
            // The reload destroys the screen, so the UiManager reference compares equal to null
            // through Unity's overloaded equality.
            Assert.True(ui == null);

            loaded = -1;
            // A fresh UiManager is made because the reload destroyed the old one.
            Make<UiManager>().Cheat();
            Assert.Equal(0, loaded);
            Assert.True(PlayerPrefsX.GetBool("Cheated"));
            Assert.Equal(5000f, PlayerPrefs.GetFloat("money"));
            Assert.Equal(2017, PlayerPrefs.GetInt("year"));
            Assert.Equal(7, PlayerPrefs.GetInt("month"));
            Assert.Equal(1, PlayerPrefs.GetInt("day"));
        }
        finally { SceneManager.sceneLoaded -= OnLoad; }
        NoErrors();
    }

    // ---------- K8 ----------

    static GameObject Row()
    {
        // A table row template: Back and Pic come first, so text column c sits at child index c.
        GameObject row = Host.Prefab(new GameObject("Row"));
        Obj("Back", row.transform, typeof(Image));
        Obj("Pic", row.transform, typeof(Image));
        // Columns 2 to 13. The tests read column 2 (name), 3 (price), 5 and 6 (score).
        for (int c = 2; c < 14; c++) Txt("Col" + c, row.transform);
        return row;
    }

    [Fact]
    public void K8_PartsTable_GenerateAndSort()
    {
        Catalogue();
        // The table has three row templates and the shared prefab catalogue.
        PartTest table = Make<PartTest>("PartTest", t =>
        {
            t.content = Obj("Content", null);
            t.ItemPrefab = Row(); t.ItemPrefab1 = Row(); t.ItemPrefab2 = Row();
            t.ItemPrefs = prefs;
        });
        Dropdown category = Add<Dropdown>("Category", null), type = Add<Dropdown>("Type", null);
        InputField year = Add<InputField>("Year", null), month = Add<InputField>("Month", null), day = Add<InputField>("Day", null);
        year.text = "2010"; month.text = "7"; day.text = "1";
        // The date fields set the date that prices are computed for.
        table.OnYearValueChanged(year); table.OnMonthValueChanged(month); table.OnDayValueChanged(day);
        // Category 2 lists RAM, one row per RAM prefab after index 0.
        category.value = 2;
        table.OnCategoryValueChanged(category);

        table.Generate();
        // Prefab index 0 holds no part, so the row count is one less than the array length.
        int rams = prefs.RAMPrefabs.Length - 1;
        Assert.Equal(rams, table.content.transform.childCount);
        Transform first = table.content.transform.GetChild(0);
        Price p1 = prefs.RAMPrefabs[1].GetComponent<Price>();
        ReleaseDate d1 = prefs.RAMPrefabs[1].GetComponent<ReleaseDate>();
        // One step per full six months since release, capped at 4. For example, 30 months gives 5
        // steps, capped to 4.
        int steps = Math.Min(4, (2010 * 12 + 7 - (d1.year * 12 + d1.month)) / 6);
        // Each step takes 15% off the price, rounded to cents. For example, a price of 100 with 4
        // steps shows 40.
        Assert.Equal((Mathf.Round((float)(p1.price - p1.price * 0.15 * steps) * 100) / 100).ToString(), first.GetChild(3).GetComponent<Text>().text);
        Assert.Equal(prefs.RAMPrefabs[1].GetComponentInChildren<Text>().text, first.GetChild(2).GetComponent<Text>().text);

        // Type 1 sorts by score, which is read from column 6.
        type.value = 1; // by score
        table.OnTypeValueChanged(type);
        table.OnSortPressed();
        // Scores should come out in ascending order.
        int[] scores = Enumerable.Range(0, rams).Select(i => int.Parse(table.content.transform.GetChild(i).GetChild(6).GetComponent<Text>().text)).ToArray();
        Assert.Equal(scores.OrderBy(s => s), scores);
        Assert.Equal("1", table.content.transform.GetChild(0).GetChild(5).GetComponent<Text>().text);

        // GPUs by release date
        for (int i = 0; i < table.content.transform.childCount; i++) UnityEngine.Object.Destroy(table.content.transform.GetChild(i).gameObject);
        Host.FlushDestroyed();
        category.value = 0; type.value = 0;
        table.OnCategoryValueChanged(category); table.OnTypeValueChanged(type);
        table.Generate();
        table.OnSortPressed();
        // Reads each row's part index from the text before the first '.' in column 2, then packs
        // its release date as year*10000 + month*100 + day so dates compare as plain integers.
        int[] Dates() => Enumerable.Range(0, prefs.GPUPrefabs.Length - 1).Select(i =>
        {
            int id = int.Parse(table.content.transform.GetChild(i).GetChild(2).GetComponent<Text>().text.Split('.')[0]);
            ReleaseDate d = prefs.GPUPrefabs[id].GetComponent<ReleaseDate>();
            return d.year * 10000 + d.month * 100 + d.day;
        }).ToArray();
        int[] dates = Dates();
        Assert.Equal(dates.OrderBy(d => d), dates);
        table.OnSortPressed(); // a second sort keeps the order
        Assert.Equal(dates, Dates());
        // A date before every release gives zero steps, so the first row shows the base price
        // rounded to cents.
        year.text = "2000"; // before every release: the base price
        table.OnYearValueChanged(year);
        // Generate is expected to replace the existing rows rather than add to them, so after the
        // flush the count is still one per GPU prefab.
        table.Generate(); // a new listing replaces the rows
        Host.FlushDestroyed();
        Assert.Equal(prefs.GPUPrefabs.Length - 1, table.content.transform.childCount);
        Price g1 = prefs.GPUPrefabs[1].GetComponent<Price>();
        Assert.Equal((Mathf.Round((float)g1.price * 100) / 100).ToString(), table.content.transform.GetChild(0).GetChild(3).GetComponent<Text>().text);
        NoErrors();
    }

    // ---------- K9 ----------

    [Fact]
    public void K9_OldPCDrawing()
    {
        Catalogue();
        RepresentPC2 view = Make<RepresentPC2>("RepresentPC2", r =>
        {
            Transform t = r.transform;
            r.CaseL = Add<Image>("CaseL", t); r.CaseH = Add<Image>("CaseH", t); r.CaseP = Add<Image>("CaseP", t);
            r.Motherboard = Add<Image>("Mobo", t); r.Skin = Add<Image>("Skin", t);
            r.CPUSockets = Many("Socket", 10, t); r.SocketsUP = Many("Up", 5, t);
            r.RAMs = Many("RAMs", 4, t, 6); r.GPUs = Many("GPU", 2, t); r.DATAs = Many("DATA", 2, t);
        });
        var slots = game.ItemsInSlots[0];
        // Catalogue arrays start at 0 while part indices start at 1, hence index - 1.
        Item Copy(int type, int index) => game.allItems[type][index - 1];
        // Slot positions follow the catalogue type numbers: 0 GPU, 1 RAM, 2 board, 5 CPU, 6 case.
        slots[2] = Copy(2, board.index); slots[6] = Copy(6, pcCase); slots[5] = Copy(5, cpuSmall.index);
        slots[1] = Copy(1, ramFits.index); slots[0] = Copy(0, gpu);

        // The test expects the case, board, one CPU socket, one RAM group's first DIMM and one GPU
        // to be drawn from these slots and prefabs.
        view.ReloadPC(0, prefs);
        Assert.True(view.CaseL.gameObject.activeSelf);
        Assert.Same(game.allItems[6][pcCase - 1].sprite, view.CaseL.sprite);
        Assert.Same(((PCCASE)game.allItems[6][pcCase - 1]).spriteFront, view.CaseH.sprite);
        Assert.Same(prefs.MOBOPrefabs[board.index].GetComponent<Image>().sprite, view.Motherboard.sprite);
        GameObject socket = view.CPUSockets.Single(s => s.activeSelf);
        Assert.Same(prefs.CPUPrefabs[cpuSmall.index].GetComponent<Image>().sprite, socket.GetComponent<Image>().sprite);
        GameObject ramGroup = view.RAMs.Single(g => g.transform.GetChild(0).gameObject.activeSelf);
        Assert.Same(prefs.RAMPrefabs[ramFits.index].GetComponent<RAMInfo>().OtherViewSprite, ramGroup.transform.GetChild(0).GetComponent<Image>().sprite);
        Assert.False(ramGroup.transform.GetChild(1).gameObject.activeSelf);
        GameObject card = view.GPUs.Single(g => g.activeSelf);
        Assert.Same(prefs.GPUPrefabs[gpu].GetComponent<GraphicsCardInfo>().OtherViewSprite, card.GetComponent<Image>().sprite);
        Assert.False(view.Skin.gameObject.activeSelf);

        // Without a board nothing is drawn, and what the last PC showed is hidden.
        slots[2] = null;
        // With the board slot emptied, ReloadPC is expected to hide the case and everything it
        // showed before.
        view.ReloadPC(0, prefs);
        Assert.False(view.CaseL.gameObject.activeSelf);
        Assert.False(socket.activeSelf);
        Assert.False(ramGroup.transform.GetChild(0).gameObject.activeSelf);
        NoErrors();
    }
}
