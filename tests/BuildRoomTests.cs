/*
 * Builds scene 0's build room in code around a started game, then drives it as a player would and
 * checks slots, colours, texts and saved state. Own, Inv and Fitted stage parts into
 * AllItems.instance before Build, so the room's first frame loads them. Build wires the Inventory,
 * UIManager, restriction, view, specs, bitcoin, overclock and sell scripts to each other and
 * returns a Room of references. Tests pick a PC, tap parts and slots through Room, and call
 * Restart to see what was saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 0's build room (jobs B1-B8): the "InventoryManager" and "UIManager" objects and what they
/// reach, laid out as the scripts read them (child indices, arrays), on the shipped catalogue.</summary>
public class BuildRoomTests : GameTest
{
    /// <summary>
    /// Every script gets these same values, so tests can compare button and slot colours with them
    /// directly.
    /// </summary>
    static readonly Color Red = Color.red, Green = Color.green, Neutral = Color.white, Orange = new Color(1, 0.5f, 0), Chosen = new Color(0, 0, 1);

    /// <summary>
    /// Keeps references to the built room's scripts and per-PC slots, and holds the player actions
    /// the tests repeat.
    /// </summary>
    class Room
    {
        public AllItems game;
        public Inventory inv;
        public UIManager ui;
        public InventoryRestrictions invRestr;
        public PCRestrictions[] restr = new PCRestrictions[3];
        public GameObject[][] slots = new GameObject[3][];
        public GameObject[] pcParents = new GameObject[3];
        public RepresentPC repr;
        public SpecsManager specs;
        public OverclockManager oc;
        public SellManager sell;
        public Text[] keys = new Text[7], values = new Text[7];

        /// <summary>
        /// Finds the one inventory button whose frame (child 1) holds this item; Single throws if
        /// there is none or more than one.
        /// </summary>
        public GameObject Button(Item item) => inv.ItemButtons[item.type].Single(b => b.transform.GetChild(1).GetComponent<ItemFrame>().item == item);
        /// <summary>The player taps an inventory part (ItemBox's button), then a PC slot.</summary>
        public void Pick(Item item) { Host.RunFrame(); GameObject b = Button(item); b.GetComponent<ItemBox>().ReplacePart(b); }
        /// <summary>
        /// Uses the open PC's slot array, so a PC must be selected first: with selectedPC at -1 the
        /// index throws.
        /// </summary>
        public void Put(Item item, int slot) { Pick(item); ui.SlotSelected(slots[inv.selectedPC][slot]); }
        public SlotInfo Slot(int pc, int slot) => slots[pc][slot].GetComponent<SlotInfo>();
        /// <summary>
        /// Reads the temperature label of a slot on the open PC.
        /// </summary>
        public string Temp(int slot) => Slot(inv.selectedPC, slot).TempText.text;
    }

    /// <summary>
    /// Sets the public container field by reflection to the object's own RectTransform; a type
    /// without that field throws.
    /// </summary>
    static T Anim<T>(string name) where T : Component
    {
        T a = Add<T>(name);
        typeof(T).GetField("container").SetValue(a, (RectTransform)a.transform);
        return a;
    }
    /// <summary>
    /// Adds a Back image and a FillArea with a Fill image under the slider.
    /// </summary>
    static Slider Bar(string name)
    {
        Slider s = Add<Slider>(name);
        Obj("Back", s.transform, typeof(Image));
        Obj("Fill", Obj("FillArea", s.transform).transform, typeof(Image));
        return s;
    }
    /// <summary>
    /// Makes n components of type T named name0, name1 and so on.
    /// </summary>
    static T[] Adds<T>(int n, string name) where T : Component => Enumerable.Range(0, n).Select(i => Add<T>(name + i)).ToArray();
    static GameObject[] Many(int n, Func<int, GameObject> make) => Enumerable.Range(0, n).Select(make).ToArray();

    /// <summary>A part the player owns: a copy of the catalogue entry, bought at its release price.</summary>
    static Item Own(int type, int index, int buyDate = 20090101)
    {
        // Copies the 1-based catalogue entry, so bought prices and buy dates change only the copy.
        Item item = UnityEngine.Object.Instantiate(AllItems.instance.allItems[type][index - 1]);
        item.boughtPrice = item.releasePrice;
        item.buyDate = buyDate;
        return item;
    }
    /// <summary>
    /// Same as Own, but also adds the copy to the inventory list of its type, so the room makes a
    /// button for it.
    /// </summary>
    static Item Inv(int type, int index, int buyDate = 20090101)
    {
        Item item = Own(type, index, buyDate);
        AllItems.instance.ItemsInInventory[type].Add(item);
        return item;
    }
    /// <summary>A working PC as a loaded save holds it: case 2, board 13 (LGA775, DDR3, 4 DIMMs, PCIx 2),
    /// PSU, CPU 1, RAM 5, GPU 2, HDD 1, CPU cooler, GPU cooler, paste.</summary>
    static Item[] Fitted(int pc, int psu = 4, int gpu = 2)
    {
        // Each entry gives slot, type and 1-based index; slots 19, 20 and 24 take part types 9, 10
        // and 12.
        var parts = new (int slot, int type, int index)[] { (6, 6, 2), (2, 2, 13), (4, 4, psu), (5, 5, 1), (1, 1, 5), (0, 0, gpu), (3, 3, 1), (19, 9, 1), (20, 10, 1), (24, 12, 1) };
        foreach (var p in parts) AllItems.instance.ItemsInSlots[pc][p.slot] = Own(p.type, p.index);
        // Returns a copy of the slot array, so changes to the returned array leave the game's
        // slots alone.
        return AllItems.instance.ItemsInSlots[pc].ToArray();
    }

    /// <summary>Builds scene 0's build room around the started game and runs its first frame.</summary>
    static Room Build()
    {
        Room r = new Room { game = AllItems.instance };
        // The scripts sit on objects named as in scene 0.
        r.inv = Add<Inventory>("InventoryManager");
        r.ui = Add<UIManager>("UIManager");
        r.invRestr = Add<InventoryRestrictions>("InventoryRestrictions");
        Inventory inv = r.inv;
        UIManager ui = r.ui;

        // Inventory list: ItemWindow/child0/child0 holds the buttons. Button prefab: 0 background,
        // 1 ItemFrame (front and panel images), 2 name, 3 enhanced marker.
        GameObject window = Obj("ItemWindow", null);
        Obj("Content", Obj("Viewport", window.transform).transform);
        // The button layout is registered as a prefab and handed to the inventory as ButtonPref.
        GameObject button = Host.Prefab(new GameObject("ItemButton"));
        Obj("Background", button.transform, typeof(Image));
        GameObject frame = Obj("Frame", button.transform);
        foreach (string n in new[] { "Front", "Panel" }) Obj(n, frame.transform).AddComponent<Image>();
        Obj("Name", button.transform).AddComponent<Text>();
        // The enhanced marker starts hidden.
        Obj("Enhanced", button.transform).SetActive(false);
        button.AddComponent<Image>();
        ItemBox box = button.AddComponent<ItemBox>();
        box.RedColor = Red; box.GreenColor = Green; box.NormalColor = Neutral; box.OrangeColor = Orange;
        // The frame gets its own Image and ItemFrame after its two children exist, and both
        // children can switch themselves off.
        frame.AddComponent<Image>();
        frame.AddComponent<ItemFrame>();
        foreach (Transform c in frame.transform) c.gameObject.AddComponent<DeactivateSelf>();

        // Three PCs of 28 slots: child 0 the ItemFrame (front/panel images), 1 the name label, 2 the
        // enhanced marker, 3 the temperature.
        for (int pc = 0; pc < 3; pc++)
        {
            GameObject parent = r.pcParents[pc] = Obj("PCSlots" + pc, null);
            // Each slot carries an Image, a Button and a SlotInfo. Its frame hides only its Image
            // through DeactivateSelf when empty.
            r.slots[pc] = Many(28, s =>
            {
                GameObject slot = Obj("Slot" + s, parent.transform, typeof(Image), typeof(Button), typeof(SlotInfo));
                GameObject f = Obj("Frame", slot.transform, typeof(Image), typeof(ItemFrame), typeof(DeactivateSelf));
                f.GetComponent<DeactivateSelf>().disable = DeactivateSelf.Disable.Image;
                foreach (string n in new[] { "Front", "Panel" }) Obj(n, f.transform, typeof(Image), typeof(DeactivateSelf));
                SlotInfo info = slot.GetComponent<SlotInfo>();
                info.NameText = Add<Text>("Name", Obj("Label", slot.transform).transform);
                Obj("Enhanced", slot.transform, typeof(Image)).SetActive(false);
                info.TempText = Add<Text>("Temp", slot.transform);
                // The slot index stored here matches the array position; the slot-choice tests
                // read it back.
                info.SlotIndex = s; info.Name = "Slot " + s;
                info.NeutralColor = Neutral; info.AcessibleColor = Green; info.UnaccessibleColor = Red; info.SelectedColor = Chosen;
                return slot;
            });
            PCRestrictions restr = r.restr[pc] = parent.AddComponent<PCRestrictions>();
            GameObject[] slots = r.slots[pc];
            restr.pcID = pc;
            restr.InvScript = inv;
            restr.SlotsInfo = slots.Select(s => s.GetComponent<SlotInfo>()).ToArray();
            // Extra RAM slots are 7 to 11, extra drives 13 to 17, extra GPUs 25 to 27 and case
            // coolers 21 to 23. A board with four DIMMs opens three RAM extras besides slot 1.
            restr.AdditionalRAMSlots = new[] { slots[7], slots[8], slots[9], slots[10], slots[11] };
            restr.AdditionalDATASlots = new[] { 13, 14, 15, 16, 17 }.Select(i => restr.SlotsInfo[i]).ToArray();
            restr.AdditionalGPUSlots = new[] { 25, 26, 27 }.Select(i => restr.SlotsInfo[i]).ToArray();
            restr.AdditionalCaseCoolerSlots = new[] { slots[21], slots[22], slots[23] };
            // There are six slot groups per PC. Choosing a part type in the dropdown switches
            // groups, as the GPU filter opening group 3 shows.
            restr.SlotGroups = Many(6, g => Obj("SlotGroup" + g, parent.transform));
        }

        // The PC pictures: one button per PC holding its 28 part pictures (12, the board, is a child of it).
        RepresentPC repr = r.repr = Make<RepresentPC>("RepresentPC", p =>
        {
            GameObject[] Parts(int pc)
            {
                // Each PC's picture button selects that PC when clicked.
                GameObject pcButton = Obj("PCButton" + pc, p.transform, typeof(Image), typeof(Button));
                int id = pc;
                pcButton.GetComponent<Button>().onClick.AddListener(() => ui.PCSelected(id));
                return Many(28, s =>
                {
                    GameObject part = Obj("Part" + s, pcButton.transform, typeof(Image));
                    Obj("Air", part.transform, typeof(Image));
                    Obj("Water", part.transform, typeof(Image));
                    // Only the case picture (6) gets front and window images.
                    if (s == 6)
                    {
                        AsignGameObjects a = part.AddComponent<AsignGameObjects>();
                        a.Obj_1 = Obj("CaseFront", part.transform, typeof(Image), typeof(DeactivateSelf));
                        a.Obj_2 = Obj("CaseWindow", part.transform, typeof(Image), typeof(DeactivateSelf));
                    }
                    return part;
                });
            }
            GameObject Group(string n, int children) { GameObject g = Obj(n, p.transform); for (int i = 0; i < children; i++) Obj(n + i, g.transform, typeof(Image)); return g; }
            // There is one bay group per catalogue case for each PC. Case 2 uses group 1, where
            // the build test finds the HDD in bay 0.
            GameObject[] CaseSets(int pc) => Many(AllItems.instance.allItems[6].Length, c => Group("CaseData" + pc + "_" + c, 6));
            p.PCOneParts = Parts(0); p.PCTwoParts = Parts(1); p.PCThreeParts = Parts(2);
            p.InsertedCPUs1 = Many(2, i => Obj("CPU0_" + i, p.transform, typeof(Image)));
            p.InsertedCPUs2 = Many(2, i => Obj("CPU1_" + i, p.transform, typeof(Image)));
            p.InsertedCPUs3 = Many(2, i => Obj("CPU2_" + i, p.transform, typeof(Image)));
            p.CaseDataSlots1 = CaseSets(0); p.CaseDataSlots2 = CaseSets(1); p.CaseDataSlots3 = CaseSets(2);
            // The view holds one socket, DIMM, PCIe and CPU group per PC.
            p.InsertedSocket = Many(3, i => Obj("Socket" + i, p.transform, typeof(Image)));
            p.DIMMSlotGroup = Many(3, i => Group("DIMMs" + i, 2));
            p.PCIESlotGroup = Many(3, i => Group("PCIe" + i, 3));
            p.CPUSlotGroup = Many(3, i => Group("CPUSlots" + i, 2));
            p.EmptyCase = new Sprite { name = "emptyCase" };
        });

        // Part specs panel: seven rows of key (child 0) and value (child 1).
        SpecsManager specs = r.specs = Add<SpecsManager>("PartSpecs");
        // Each of the seven spec rows has its key at child 0 and its value at child 1; r.keys and
        // r.values keep them by row.
        specs.SpecsPart1 = Obj("Rows", null);
        for (int i = 0; i < 7; i++)
        {
            GameObject row = Obj("Row" + i, specs.SpecsPart1.transform);
            r.keys[i] = Add<Text>("Key", row.transform);
            r.values[i] = Add<Text>("Value", row.transform);
        }
        specs.UnableInsertWarning = Obj("UnableInsertWarning", null);
        specs.PriceTxt = Add<Text>("Price"); specs.PowerSpectxt = Add<Text>("Power"); specs.NameTxt = Add<Text>("PartName"); specs.IntegrityTxt = Add<Text>("Integrity");
        specs.RedColor = Red; specs.NeutralColor = Neutral; specs.GreenColor = Green;
        specs.OCButton = Add<Button>("OC"); specs.SellButton = Add<Button>("Sell"); specs.SellButtonFromInv = Add<Button>("SellFromInv");
        specs.RemoveButton = Add<Button>("Remove"); specs.InsertButton = Add<Button>("Insert"); specs.PCInfoButton = Add<Button>("PCInfo");
        specs.InvScript = inv;

        GameObject dateObj = Obj("Date", null);
        // The date object stays inactive, so its Unity callbacks do not run while other scripts
        // read it.
        dateObj.SetActive(false);
        Date date = dateObj.AddComponent<Date>();
        // Days per month, with month n at index n.
        date.monthExample = new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        BitcoinManager btc = Add<BitcoinManager>("BitcoinManager");
        btc.BitcoinTxt = Add<Text>("Bitcoins"); btc.InvScript = inv; btc.DateScript = date; btc.cashScript = r.game.GetComponent<Cash>();
        btc.BitcoinIndicators = Adds<Slider>(3, "Mining");
        // Each cost indicator holds a Text child.
        btc.BTCCostIndicators = Many(3, i => { GameObject g = Obj("Cost" + i, null); Add<Text>("Text", g.transform); return g; });
        btc.MineBitcoinsButton = Obj("Mine", null); btc.CancelMiningBitcoins = Obj("CancelMine", null);

        OverclockManager oc = r.oc = Add<OverclockManager>("Overclock");
        oc.InventoryScript = inv; oc.PartSpecsScript = specs;
        oc.OCPartNametxt = Add<Text>("OCName"); oc.OCInfotxt = Add<Text>("OCInfo"); oc.PowerText = Add<Text>("OCPower"); oc.TempText = Add<Text>("OCTemp");
        oc.OCTDPtxt = Add<Text>("OCTDP"); oc.IntegrityText = Add<Text>("OCIntegrity");
        // The overclock slider and typed amount stay in step. Typing 800 moves the slider to 800,
        // as the overclock-failure test checks.
        oc.OCAmmount = Add<InputField>("OCAmount"); oc.OCSlider = Add<Slider>("OCSlider"); oc.TempBar = Bar("TempBar"); oc.PowerBar = Bar("PowerBar");
        // There are ten integrity indicators.
        oc.Integrity = Many(10, i => Obj("Integrity" + i, null));
        oc.GreenColor = Green; oc.RedColor = Red; oc.BarGoodColor = Green; oc.BarBadColor = Red;
        oc.WonOverclock = Obj("Won", null); oc.LostOverclock = Obj("Lost", null);
        oc.MoveScript = Anim<xyScaleAnim>("OCWindow");
        oc.OCPartIndicator = Add<Slider>("OCIndicator");
        Obj("Part", oc.OCPartIndicator.transform, typeof(Image));
        // The part indicator has a part image and a masked fill image with its own part image.
        Obj("Part", Obj("Mask", Obj("Fill", oc.OCPartIndicator.transform).transform).transform, typeof(Image));
        oc.PartAnim = Add<Animator>("PartAnim"); oc.AuraAnim = Add<Animator>("Aura"); oc.SuccessText = Add<Animator>("Success"); oc.UnsuccessText = Add<Animator>("Unsuccess");
        oc.OCAnimWindow = Obj("OCAnim", null);
        oc.IntegrityWindow = Anim<InfoTextAnim>("IntegrityWindow");

        SellManager sell = r.sell = Add<SellManager>("SellManager");
        sell.SellWindowAnim = Anim<xyScaleAnim>("SellWindow"); sell.DateScript = date; sell.InvScript = inv; sell.CashScript = r.game.GetComponent<Cash>();
        sell.moneyYouGetForSelling = Add<Text>("YouGet"); sell.marketPricetxt = Add<Text>("MarketPrice");

        Dropdown type = Add<Dropdown>("InventoryType");
        // Option i stands for part type i - 1, so option 0 means all types and option 1 the GPUs.
        type.options = Enumerable.Range(0, 14).Select(i => new Dropdown.OptionData("type" + (i - 1))).ToList();
        // Changing the dropdown refilters the inventory, so tests only set its value.
        type.onValueChanged.AddListener(_ => inv.SelectedInventoryType());

        GameObject tutorialObj = Obj("Tutorial", null);
        tutorialObj.SetActive(false);
        TutorialManager tutorial = tutorialObj.AddComponent<TutorialManager>();
        // The tutorial is off (stage -1) and its object inactive.
        tutorial.tutStage = -1;

        inv.PCRepr = repr; inv.ItemWindow = window; inv.ButtonPref = button; inv.UIScript = ui; inv.InvRestr = r.invRestr;
        inv.PCSlots0 = r.slots[0]; inv.PCSlots1 = r.slots[1]; inv.PCSlots2 = r.slots[2]; inv.PCRestr = r.restr;
        inv.BuildBudgetTxt = Add<Text>("BuildBudget"); inv.BuildPowerTxt = Add<Text>("BuildPower");
        inv.BitcoinScript = btc; inv.tutorial = tutorial; inv.ItemTypeSelection = type;
        inv.SortName = Add<InputField>("SortName"); inv.SortPrice = Add<InputField>("SortPrice"); inv.SortPower = Add<InputField>("SortPower");
        r.invRestr.InventoryScript = inv; r.invRestr.PCrestrScript = r.restr;

        ui.InvRestr = r.invRestr; ui.SellScript = sell; ui.InventoryScript = inv; ui.BitcoinScript = btc;
        ui.PCRMoveScale = Enumerable.Range(0, 3).Select(i => Anim<MoveScaleAnchored>("PCR" + i)).ToArray();
        ui.PCPanelMove = Enumerable.Range(0, 3).Select(i => Anim<xyScaleAnim>("PCPanel" + i)).ToArray();
        // The extra item windows and slots are empty arrays, not null.
        ui.PCSlotsParents = r.pcParents; ui.ItemWindows = new GameObject[0]; ui.AdditionalSlots = new GameObject[0];
        ui.PCSlotMover = Add<MoveTowards>("PCSlotMover"); ui.BuildInfo = Add<MoveTowards>("BuildInfo");
        ui.PartSpecsWindow = Obj("PartSpecsWindow", null); ui.PCSpecsWindow = Obj("PCSpecsWindow", null);
        ui.PartSpecsScript = specs; ui.OCScript = oc;
        ui.PCName = Add<InputField>("PCName"); ui.BTCMinedSpec = Add<Text>("BTCMined"); ui.HighScoreSpec = Add<Text>("HighScore");
        ui.InventoryWindow = Anim<xyScaleAnim>("InventoryWindow"); ui.InvItemSelection = type;
        // The six slot-choice buttons use the slot layout without a temperature label.
        // ChooseSlotToInsertPart fills and shows as many as a part has slots.
        ui.SlotSelection = Many(6, i =>
        {
            GameObject s = Obj("SlotChoice" + i, null, typeof(Image), typeof(Button), typeof(SlotInfo));
            Obj("Frame", s.transform, typeof(Image), typeof(ItemFrame), typeof(DeactivateSelf)).GetComponent<DeactivateSelf>().disable = DeactivateSelf.Disable.Image;
            Add<Text>("Name", Obj("Label", s.transform).transform);
            Obj("Enhanced", s.transform, typeof(Image)).SetActive(false);
            return s;
        });
        ui.WarningWindow = Obj("WarningWindow", null); ui.WarningText = Add<Text>("Warning");
        ui.MuteScript = Make<MuteUnmute>("Mute", m => m.buttonImage = m.gameObject.AddComponent<Image>());
        ui.versionTxt = Add<Text>("Version");
        ui.SaveFilesTxt = Adds<Text>(3, "SaveTxt");
        ui.SaveFilesImg = Adds<Image>(3, "SaveImg");
        ui.GameStartWindow = Obj("GameStart", null); ui.SandboxStuff = Obj("Sandbox", null);

        // The first frame lets the scripts load the staged slots and inventory into buttons,
        // pictures and totals.
        Host.RunFrame();
        return r;
    }

    /// <summary>
    /// Clears the host and the AllItems singleton and starts again, so a test reads back what was
    /// saved.
    /// </summary>
    static AllItems Restart()
    {
        Host.Reset();
        AllItems.instance = null;
        return Scene.StartGame();
    }

    // ---------------- B1 ----------------

    [Fact]
    public void B1_ChoosePC()
    {
        AllItems game = Scene.StartGame();
        // PC 1 holds only a case worth 75 $ and has 3 bitcoins mined.
        AllItems.instance.ItemsInSlots[1][6] = Own(6, 2);
        game.otherData.build_stat_btc[1] = 3;
        Item gpu = Inv(0, 2);
        Room r = Build();

        r.ui.PCSelected(0);
        Assert.Equal(0, r.inv.selectedPC);
        Assert.Equal("PC NR.1", r.ui.PCName.text);
        Assert.Equal("0 $", r.inv.BuildBudgetTxt.text);
        Assert.True(r.pcParents[0].activeSelf);

        r.ui.NextPC();
        Assert.Equal(1, r.inv.selectedPC);
        Assert.Equal(("PC NR.2", "3", "0"), (r.ui.PCName.text, r.ui.BTCMinedSpec.text, r.ui.HighScoreSpec.text));
        Assert.Equal("75 $", r.inv.BuildBudgetTxt.text);
        Assert.Equal(new[] { false, true, false }, r.pcParents.Select(p => p.activeSelf));

        // Going back from PC 0 wraps round to PC 2.
        r.ui.PreviousPC();
        Assert.Equal(0, r.inv.selectedPC);
        r.ui.PreviousPC();
        Assert.Equal(2, r.inv.selectedPC);
        // PC 2 has no case, so the GPU button turns red.
        Assert.Equal(Red, r.Button(gpu).GetComponent<Image>().color);   // no case yet: a GPU can't go in

        // Escape first goes back to the first slot group, then closes the PC.
        r.inv.ItemTypeSelection.value = 1;
        Assert.True(r.restr[2].SlotGroups[3].activeSelf);
        Host.KeysDown.Add(KeyCode.Escape);
        Host.RunFrame();
        Assert.True(r.restr[2].SlotGroups[0].activeSelf);
        Assert.False(r.restr[2].SlotGroups[3].activeSelf);
        Assert.Equal(2, r.inv.selectedPC);
        Host.KeysDown.Add(KeyCode.Escape);
        Host.RunFrame();
        Assert.Equal(-1, r.inv.selectedPC);
        Assert.All(r.pcParents, p => Assert.False(p.activeSelf));
        // With no PC open, the button returns to neutral.
        Assert.Equal(Neutral, r.Button(gpu).GetComponent<Image>().color);
        Host.KeysDown.Add(KeyCode.Escape);                      // no PC open: nothing to close
        Host.RunFrame();
        Assert.Equal(-1, r.inv.selectedPC);
        NoErrors();
    }

    // ---------------- B2 ----------------

    [Fact]
    public void B2_BuildAPCFromInventoryPartsThenRemoveParts()
    {
        Scene.StartGame();
        // Each entry gives slot, type and 1-based catalogue index. The order puts the case in
        // first, then the board, as insertion needs.
        var wanted = new (int slot, int type, int index)[] { (6, 6, 2), (2, 2, 13), (4, 4, 4), (5, 5, 1), (1, 1, 5), (0, 0, 2), (3, 3, 1), (19, 9, 1), (24, 12, 1) };
        Item[] parts = wanted.Select(w => Inv(w.type, w.index)).ToArray();
        Room r = Build();
        r.ui.PCSelected(0);
        AllItems game = AllItems.instance;
        for (int i = 0; i < parts.Length; i++)
        {
            // Each part must land both in the game's slot and in that slot's frame.
            r.Put(parts[i], wanted[i].slot);
            Assert.Same(parts[i], game.ItemsInSlots[0][wanted[i].slot]);
            Assert.Same(parts[i], r.slots[0][wanted[i].slot].transform.GetChild(0).GetComponent<ItemFrame>().item);
        }
        // Every inventory list and button list is empty after the whole build.
        Assert.All(game.ItemsInInventory, list => Assert.Empty(list));
        Assert.All(r.inv.ItemButtons, list => Assert.Empty(list));
        // 75 + 190 + 60 + 64 + 160 + 199 + 60 + 12 + 4 $; 34 + 86 + 3 + 67 + 6 + 2 W (the PSU draws nothing).
        Assert.Equal("824 $", r.inv.BuildBudgetTxt.text);
        Assert.Equal("198 W", r.inv.BuildPowerTxt.text);
        Assert.Equal((824, 198), (game.otherData.buildBudget[0], game.otherData.buildPower[0]));
        Assert.Matches(@"^\d+ C$", r.Temp(5));
        Assert.Equal($"{game.ItemsInSlots[0][0].temp} C", r.Temp(0));
        Assert.Equal("-- C", r.Temp(25));
        Assert.True(r.repr.PCOneParts[2].activeSelf);
        Assert.Same(parts[1].sprite, r.repr.PCOneParts[2].GetComponent<Image>().sprite);
        Assert.True(r.repr.InsertedCPUs1[0].activeSelf);    // a "Kintel" CPU shows in its socket
        Assert.True(r.repr.CaseDataSlots1[1].transform.GetChild(0).gameObject.activeSelf);   // the HDD in case 2's bay
        Assert.True(r.ui.PartSpecsWindow.activeSelf);

        // A second click on the chosen slot takes the part out: paste is used up, a GPU goes back.
        r.ui.SlotSelected(r.slots[0][24]);
        Assert.False(game.PartInSlotNotNull(0, 24));
        Assert.Empty(game.ItemsInInventory[12]);
        // The GPU slot needs a click to choose it and a second click to take the part out.
        r.ui.SlotSelected(r.slots[0][0]);
        r.ui.SlotSelected(r.slots[0][0]);
        Assert.False(game.PartInSlotNotNull(0, 0));
        Assert.Same(parts[5], Assert.Single(game.ItemsInInventory[0]));
        Assert.Same(r.Button(parts[5]), Assert.Single(r.inv.ItemButtons[0]));
        // 824 - 199 - 4 = 621 $, and 198 - 67 = 131 W.
        Assert.Equal("621 $", r.inv.BuildBudgetTxt.text);
        Assert.Equal("131 W", r.inv.BuildPowerTxt.text);
        Assert.Equal("-- C", r.Temp(0));
        Assert.False(r.repr.PCOneParts[0].activeSelf);
        Host.RunFrame();
        NoErrors();

        AllItems next = Restart();
        // After reload PC 0 still holds case 2, board 13 and CPU 1, with slot 0 empty. The GPU is
        // back in the inventory and the paste is gone.
        Assert.Equal(new[] { 2, 13, 1, 0 }, new[] { next.ItemsInSlots[0][6].index, next.ItemsInSlots[0][2].index, next.ItemsInSlots[0][5].index, next.PartInSlotNotNull(0, 0) ? 1 : 0 });
        Assert.Equal(2, Assert.Single(next.ItemsInInventory[0]).index);
        Assert.Empty(next.ItemsInInventory[12]);
    }

    [Fact]
    public void RemovingTheCPUAlsoTakesOutItsCoolerAndPaste_AndReplacingSwapsTheParts()
    {
        Scene.StartGame();
        Fitted(0);
        // A GPU also sits in extra slot 27.
        AllItems.instance.ItemsInSlots[0][27] = Own(0, 3);  // a GPU in the last extra slot
        Item other = Inv(0, 1);
        Room r = Build();
        r.ui.PCSelected(0);
        AllItems game = AllItems.instance;
        Item cooler = game.ItemsInSlots[0][19], gpu = game.ItemsInSlots[0][0];

        // Putting a GPU into a filled slot swaps the parts: the old GPU goes back to the
        // inventory.
        r.Put(other, 0);                                   // replace the GPU with another one
        Assert.Same(other, game.ItemsInSlots[0][0]);
        Assert.Same(gpu, Assert.Single(game.ItemsInInventory[0]));

        r.ui.SlotSelected(r.slots[0][5]);
        r.ui.SlotSelected(r.slots[0][5]);
        // Taking the CPU out also clears its cooler (19) and paste (24). The cooler returns to the
        // inventory and the paste does not.
        Assert.False(game.PartInSlotNotNull(0, 5));
        Assert.False(game.PartInSlotNotNull(0, 19));
        Assert.False(game.PartInSlotNotNull(0, 24));
        Assert.Single(game.ItemsInInventory[5]);
        Assert.Same(cooler, Assert.Single(game.ItemsInInventory[9]));
        Assert.Empty(game.ItemsInInventory[12]);
        // The button lists keep the same counts as the inventory lists.
        Assert.Equal(game.ItemsInInventory.Select(l => l.Count), r.inv.ItemButtons.Select(l => l.Count));
        NoErrors();
    }

    // ---------------- B3 ----------------

    [Fact]
    public void B3_CompatibilityRules()
    {
        AllItems game = Scene.StartGame();
        // Finds the first AM2 CPU released by the start date, so the rejected CPU is a real
        // catalogue part.
        int am2Cpu = game.allItems[5].First(c => ((CPU)c).Socket == "AM2" && c.releaseDate <= 20090101).index;
        Item board = Inv(2, 13), pcCase = Inv(6, 2), cpu = Inv(5, 1), badCpu = Inv(5, am2Cpu), ram = Inv(1, 5), badRam = Inv(1, 1);
        Room r = Build();
        r.ui.PCSelected(0);

        // No case yet: the board is refused and only the "unable to insert" info shows.
        r.Put(board, 2);
        Assert.False(game.PartInSlotNotNull(0, 2));
        Assert.True(r.specs.UnableInsertWarning.activeSelf);
        // The refused part's button is kept as UnableToInsertPart, and its insertable flag stays
        // false until a case is in.
        Assert.Same(r.Button(board), r.ui.UnableToInsertPart);
        Assert.False(board.insertable);

        r.Put(pcCase, 6);
        Assert.True(board.insertable);
        Assert.Equal(new[] { true, true, false, false, false }, r.restr[0].AdditionalDATASlots.Select(s => s.gameObject.activeSelf));  // case 2: 3 bays
        Assert.Equal(new[] { true, true, false }, r.restr[0].AdditionalCaseCoolerSlots.Select(s => s.activeSelf));                // front and back fans
        r.Put(board, 2);
        Assert.Same(board, game.ItemsInSlots[0][2]);
        // Once the board is in, the case slot stops taking clicks.
        Assert.False(r.Slot(0, 6).interactable);          // the case is locked under the board

        // LGA775 / DDR3 board: an AM2 CPU and DDR2 RAM are marked, red, and show why.
        Assert.Equal((true, false, true, false), (cpu.insertable, badCpu.insertable, ram.insertable, badRam.insertable));
        Assert.Equal(Red, r.Button(badCpu).GetComponent<Image>().color);
        Assert.Equal(Green, r.Button(cpu).GetComponent<Image>().color);
        r.Pick(badCpu);
        Assert.True(r.specs.UnableInsertWarning.activeSelf);
        r.ui.SlotSelected(r.slots[0][5]);
        Assert.False(game.PartInSlotNotNull(0, 5));

        // Extra slots from the board (4 DIMMs, PCIx 2, SATA 6) and case (3 bays).
        Assert.Equal(new[] { true, true, true, false, false }, r.restr[0].AdditionalRAMSlots.Select(s => s.activeSelf));
        Assert.Equal(new[] { true, false, false }, r.restr[0].AdditionalGPUSlots.Select(s => s.gameObject.activeSelf));
        Assert.False(r.restr[0].AdditionalGPUSlots[0].interactable);   // no bridge
        r.Pick(ram);
        // With four DIMMs, RAM can go into slot 1 or extras 7, 8 and 9. Choice 2 is slot 8.
        r.ui.ChooseSlotToInsertPart(1);
        Assert.Equal(new[] { true, true, true, true, false, false }, r.ui.SlotSelection.Select(s => s.activeSelf));
        Assert.Equal(new[] { 1, 7, 8, 9 }, r.ui.SlotSelection.Take(4).Select(s => s.GetComponent<SlotInfo>().SlotIndex));
        r.ui.ConfirmSlot(r.ui.SlotSelection[2].GetComponent<SlotInfo>());
        Assert.Same(ram, game.ItemsInSlots[0][8]);
        // A drive gets slot 3 plus case 2's two extra bays (13 and 14).
        r.ui.ChooseSlotToInsertPart(3);
        Assert.Equal(3, r.ui.SlotSelection.Count(s => s.activeSelf));
        r.ui.ChooseSlotToInsertPart(11);
        // Case fans go into 21 and 22, the two cooler slots case 2 opens.
        Assert.Equal(new[] { 21, 22 }, r.ui.SlotSelection.Where(s => s.activeSelf).Select(s => s.GetComponent<SlotInfo>().SlotIndex));
        NoErrors();
    }

    [Fact]
    public void BridgeBrandFollowsTheGPUAndOpensExtraGPUSlots()
    {
        AllItems game = Scene.StartGame();
        game.ItemsInSlots[0][6] = Own(6, 2);
        game.ItemsInSlots[0][2] = Own(2, 13);               // PCIx 2
        Item rvidiaGpu = Inv(0, 2), secondRvidia = Inv(0, 1), rmdGpu = Inv(0, 3), rvidiaBridge = Inv(8, 1), rmdBridge = Inv(8, 2), spareBridge = Inv(8, 1);
        Room r = Build();
        r.ui.PCSelected(0);
        // Slot 18 takes the bridge and stays closed until a GPU is in.
        Assert.False(r.Slot(0, 18).interactable);           // a bridge needs a GPU first

        r.Put(rvidiaGpu, 0);
        Assert.True(r.Slot(0, 18).interactable);
        // A bridge fits only when its brand matches the GPU's, and a second GPU must match too.
        Assert.Equal((true, false), (rvidiaBridge.insertable, rmdBridge.insertable));
        r.Put(rvidiaBridge, 18);
        Assert.Same(rvidiaBridge, game.ItemsInSlots[0][18]);
        Assert.False(r.Slot(0, 0).interactable);            // the first GPU is held by the bridge
        Assert.True(r.restr[0].AdditionalGPUSlots[0].interactable);
        Assert.Equal((true, false), (secondRvidia.insertable, rmdGpu.insertable));
        r.Pick(secondRvidia);
        r.ui.ChooseSlotToInsertPart(0);
        // The second GPU can go into slot 0 or extra slot 25, which the bridge opened.
        Assert.Equal(new[] { 0, 25 }, r.ui.SlotSelection.Where(s => s.activeSelf).Select(s => s.GetComponent<SlotInfo>().SlotIndex));
        r.ui.ConfirmSlot(r.ui.SlotSelection[1].GetComponent<SlotInfo>());
        Assert.Same(secondRvidia, game.ItemsInSlots[0][25]);
        // With two GPUs bridged, a further bridge no longer fits.
        Assert.False(spareBridge.insertable);               // the second GPU holds the bridge
        NoErrors();
    }

    // ---------------- B4 ----------------

    [Fact]
    public void B4_FilterTheInventory()
    {
        Scene.StartGame();
        Item cheap = Inv(0, 1), dear = Inv(0, 2), other = Inv(0, 3), ram = Inv(1, 1);   // $59 25 W, $199 67 W, "AI" $49 23 W, RAM
        Room r = Build();
        r.ui.PCSelected(0);
        // Lists the items behind the active inventory buttons, in button order.
        Item[] Shown() => r.inv.ItemButtons.SelectMany(l => l).Where(b => b.activeSelf).Select(b => b.transform.GetChild(1).GetComponent<ItemFrame>().item).ToArray();

        r.inv.ItemTypeSelection.value = 1;                  // GPUs
        Assert.Equal(new[] { cheap, dear, other }, Shown());
        Assert.True(r.restr[0].SlotGroups[3].activeSelf);
        // The name filter keeps the two GPUs whose names match and drops the third.
        r.inv.SortName.text = "RVIDIA";
        r.inv.Sort();
        Assert.Equal(new[] { cheap, dear }, Shown());
        // Under a 100 $ price limit, only the 59 $ card stays.
        r.inv.SortPrice.text = "100";
        r.inv.Sort();
        Assert.Equal(new[] { cheap }, Shown());
        // Flipping the price comparison keeps the cards above 100 $, here the 199 $ one;
        // SelectedInventoryType reapplies the filters.
        r.inv.PriceSortingLessThan(false);
        r.inv.SelectedInventoryType();
        Assert.Equal(new[] { dear }, Shown());
        r.inv.SortName.text = "";                           // an empty field turns its filter off
        r.inv.SortPrice.text = "";
        // Under 24 W, only the 23 W card stays; flipping the comparison keeps the 25 W and 67 W
        // ones.
        r.inv.SortPower.text = "24";
        r.inv.SelectedInventoryType();
        Assert.Equal(new[] { other }, Shown());
        r.inv.PowerSortingLessThan(false);
        r.inv.SelectedInventoryType();
        Assert.Equal(new[] { cheap, dear }, Shown());
        // Cancelling clears all three fields and shows every GPU again.
        r.inv.CancelSorting();
        Assert.Equal(("", "", ""), (r.inv.SortName.text, r.inv.SortPrice.text, r.inv.SortPower.text));
        Assert.Equal(new[] { cheap, dear, other }, Shown());
        r.inv.ItemTypeSelection.value = 0;                  // all types
        Assert.Equal(new[] { cheap, dear, other, ram }, Shown());
        Assert.True(r.restr[0].SlotGroups[0].activeSelf);
        NoErrors();
    }

    // ---------------- B5 ----------------

    [Fact]
    public void B5_PartSpecsPanel()
    {
        AllItems game = Scene.StartGame();
        game.ItemsInSlots[0][6] = Own(6, 2);
        game.ItemsInSlots[0][2] = Own(2, 13);
        int am2Cpu = game.allItems[5].First(c => ((CPU)c).Socket == "AM2" && c.releaseDate <= 20090101).index;
        Item gpu = Inv(0, 2), ram = Inv(1, 5), badRam = Inv(1, 1), hdd = Inv(3, 1), psu = Inv(4, 4), cpu = Inv(5, 1), badCpu = Inv(5, am2Cpu),
             bridge = Inv(8, 1), cooler = Inv(9, 1), fan = Inv(11, 1), paste = Inv(12, 1);
        Room r = Build();
        r.ui.PCSelected(0);
        // Returns a spec row's key and value.
        string[] Row(int i) => new[] { r.keys[i].text, r.values[i].text };

        r.Pick(gpu);
        Assert.Equal(new[] { "Clock speed: ", "500 MHz" }, Row(1));
        Assert.Equal(("rvidia leforce 1160 gt", "67", "199"), (r.specs.NameTxt.text, r.specs.PowerSpectxt.text, r.specs.PriceTxt.text));
        Assert.False(r.specs.InsertButton.gameObject.activeSelf);   // a GPU picks its slot by ChooseSlotToInsertPart
        Assert.False(r.specs.UnableInsertWarning.activeSelf);
        r.Pick(ram);
        Assert.Equal(new[] { "Type: ", "DDR3" }, Row(0));
        Assert.Equal(Neutral, r.values[0].color);
        r.Pick(badRam);
        Assert.Equal(Red, r.values[0].color);
        Assert.True(r.specs.UnableInsertWarning.activeSelf);
        Assert.False(r.specs.InsertButton.gameObject.activeSelf);
        r.Pick(hdd);
        Assert.Equal(new[] { "Speed: ", "5400 RPM" }, Row(2));
        r.Pick(psu);
        // A PSU shows its capacity in row 0 and no power draw, and it gets an insert button.
        Assert.Equal(new[] { "Power: ", "450 W", "" }, Row(0).Append(r.specs.PowerSpectxt.text));
        Assert.True(r.specs.InsertButton.gameObject.activeSelf);
        r.Pick(badCpu);
        // The AM2 CPU's socket row turns red against the LGA775 board; the matching CPU's stays
        // neutral.
        Assert.Equal(("Socket: ", "AM2", Red), (r.keys[4].text, r.values[4].text, r.values[4].color));
        r.Pick(cpu);
        Assert.Equal(("3.3 GHz", "LGA775", Neutral), (r.values[3].text, r.values[4].text, r.values[4].color));
        Assert.Equal("Turbo boost: ", r.keys[5].text);
        r.Pick(bridge);
        Assert.Equal(new[] { "1", "RVIDIA" }, new[] { r.values[0].text, r.values[1].text });
        r.Pick(cooler);
        Assert.Equal(new[] { "Water Cooler: ", "False" }, Row(1));
        r.Pick(fan);
        Assert.Equal("Air Flow Rating: ", r.keys[0].text);
        r.Pick(paste);
        // Paste fills no spec rows.
        Assert.All(r.keys, k => Assert.Equal("", k.text));

        // A part in a slot: its rows and the remove/sell buttons of the slot.
        r.ui.SlotSelected(r.slots[0][2]);
        Assert.Equal(new[] { "CPU Socket: ", "LGA775" }, Row(1));
        // Board 13 lists two PCIe x16 slots in row 5.
        Assert.Equal(new[] { "PCI 16x count: ", "2" }, Row(5));
        Assert.True(r.specs.RemoveButton.gameObject.activeSelf);
        Assert.False(r.specs.OCButton.gameObject.activeSelf);
        r.ui.SlotSelected(r.slots[0][6]);
        Assert.Equal(new[] { "Max DATAs supported: ", "3" }, Row(0));
        Assert.False(r.specs.RemoveButton.gameObject.activeSelf);   // the case is locked under the board
        NoErrors();
    }

    // ---------------- B6 ----------------

    [Fact]
    public void B6_RenameAPCAndResetPCStats()
    {
        AllItems game = Scene.StartGame();
        game.otherData.build_stat_highscore[2] = 1234;
        Room r = Build();
        r.ui.PCSelected(1);
        r.ui.PCName.text = "Miner";
        r.ui.ChangedPCName();
        // Renaming stores the name for PC 1 only, and moving away and back shows it again.
        Assert.Equal("Miner", game.otherData.PCName[1]);
        r.ui.PreviousPC();
        Assert.Equal("PC NR.1", r.ui.PCName.text);
        r.ui.NextPC();
        Assert.Equal("Miner", r.ui.PCName.text);
        NoErrors();
        Assert.Equal("Miner", Restart().otherData.PCName[1]);

        r = Build();
        r.ui.PCSelected(1);
        // Resetting clears the name, mined bitcoins and highscore shown; after reload the stored
        // names are all empty.
        r.ui.ResetPCSpecs();
        Assert.Equal(("", "0", "0"), (r.ui.PCName.text, r.ui.BTCMinedSpec.text, r.ui.HighScoreSpec.text));
        NoErrors();
        AllItems next = Restart();
        Assert.Equal(new[] { "", "", "" }, next.otherData.PCName);
        Assert.Equal(0, next.otherData.build_stat_highscore[2]);
    }

    [Fact]
    public void TotalsOfAnotherPCDoNotOverwriteTheOpenPCs()
    {
        AllItems game = Scene.StartGame();
        Fitted(0);
        game.ItemsInSlots[1][6] = Own(6, 2);
        Room r = Build();
        r.ui.PCSelected(0);
        // Fitted adds a 30 $, 3 W GPU cooler to the build's 824 $ and 198 W.
        Assert.Equal((854, 201), (game.otherData.buildBudget[0], game.otherData.buildPower[0]));   // B2's PC plus a $30, 3 W GPU cooler
        int budget = game.otherData.buildBudget[0], power = game.otherData.buildPower[0];

        // Syncing PC 1 writes only PC 1's totals: 75 $ for the case and no draw.
        r.inv.SyncPC(1);
        Assert.Equal((75, 0), (game.otherData.buildBudget[1], game.otherData.buildPower[1]));
        Assert.Equal((budget, power), (game.otherData.buildBudget[0], game.otherData.buildPower[0]));
        NoErrors();
        Assert.Equal((budget, power), (Restart().otherData.buildBudget[0], AllItems.instance.otherData.buildPower[0]));
    }

    // ---------------- B7 ----------------

    static void Finish(Room r)
    {
        // Runs up to 1000 frames until the overclock animation reports done, so a stuck animation
        // fails the assertion instead of hanging.
        for (int i = 0; i < 1000 && !r.oc.OCFinished; i++) Host.RunFrame();
        Assert.True(r.oc.OCFinished);
        r.oc.CloseOCAnim();
    }

    [Fact]
    public void B7_Overclock()
    {
        AllItems game = Scene.StartGame();
        // Seed 7 fixes the random clock limit, which must fall between 600 and 799 MHz.
        UnityEngine.Random.InitState(7);
        Fitted(0, psu: 1);                                  // 250 W PSU, 201 W drawn
        Room r = Build();
        r.ui.PCSelected(0);
        Assert.Equal("201 W", r.inv.BuildPowerTxt.text);
        GPU gpu = (GPU)game.ItemsInSlots[0][0];
        int integrity = gpu.integrity;
        r.ui.SlotSelected(r.slots[0][0]);
        Assert.True(r.specs.OCButton.gameObject.activeSelf);

        r.ui.Overclock();
        Assert.InRange(gpu.MaxClockSpeed, 600, 799);
        // The slider spans 400 to 800 around the card's 500 MHz, and the power bar's maximum is
        // the 250 W PSU less the 201 W drawn: 49.
        Assert.Equal((400f, 800f, 500f, "500"), (r.oc.OCSlider.minValue, r.oc.OCSlider.maxValue, r.oc.OCSlider.value, r.oc.OCAmmount.text));
        Assert.Equal(49f, r.oc.PowerBar.maxValue);
        r.oc.OCSlider.value = 550;
        r.oc.OnOverclockValueSlided();
        // (67 + 50*17/100)^2/67 = 83 W; 67 + 10*77/67 = 78 C, less 15% for the GPU cooler.
        Assert.Equal(("83 W", "66 C", "550"), (r.oc.PowerText.text, r.oc.TempText.text, r.oc.OCAmmount.text));
        r.oc.ConfirmOverclock();
        // Confirming sets clock, power and temperature on the card and costs one integrity point.
        Assert.Equal((550, 83, 66, integrity - 1), (gpu.ClockSpeed, gpu.power, gpu.temp, gpu.integrity));
        // The draw rises by the card's 16 W increase: 201 + 16 = 217.
        Assert.Equal("217 W", r.inv.BuildPowerTxt.text);
        Finish(r);
        Assert.Equal("- 1", r.oc.IntegrityText.text);
        NoErrors();

        GPU saved = (GPU)Restart().ItemsInSlots[0][0];
        Assert.Equal((550, 83, integrity - 1), (saved.ClockSpeed, saved.power, saved.integrity));
    }

    [Fact]
    public void OverclockChecksTheProjectedPowerAndAPartOutOfIntegrityIsGone()
    {
        AllItems game = Scene.StartGame();
        UnityEngine.Random.InitState(7);
        Fitted(0, psu: 1);
        game.ItemsInSlots[0][0].integrity = 3;
        Room r = Build();
        r.ui.PCSelected(0);
        r.ui.SlotSelected(r.slots[0][0]);

        // +90 MHz is within the clock limit and cool enough (75 C), but draws (67 + 15)^2/67 = 100 W,
        // more than the 250 W PSU leaves for it (250 - 134 = 116, less 30%).
        r.ui.Overclock();
        r.oc.OCSlider.value = 590;
        r.oc.OnOverclockValueSlided();
        Assert.Equal(("100 W", "75 C"), (r.oc.PowerText.text, r.oc.TempText.text));
        r.oc.ConfirmOverclock();
        Assert.Equal(500, ((GPU)game.ItemsInSlots[0][0]).ClockSpeed);
        // The failed attempt costs two points: 3 - 2 = 1, and the card stays in its slot.
        Assert.Equal(1, game.ItemsInSlots[0][0].integrity);
        Finish(r);
        Assert.Equal("- 2", r.oc.IntegrityText.text);
        Assert.True(game.PartInSlotNotNull(0, 0));

        // Past the clock limit: fails too, and below 1 integrity the part is gone.
        r.ui.Overclock();
        r.oc.OCAmmount.text = "800";
        r.oc.OnOverclockValueWritten();
        Assert.Equal(800f, r.oc.OCSlider.value);
        r.oc.ConfirmOverclock();
        Finish(r);
        Assert.True(r.oc.UnsuccessText.gameObject.activeSelf);
        // Failing again drops integrity below 1, so the card is removed from its slot and does not
        // return to the inventory.
        Assert.False(game.PartInSlotNotNull(0, 0));
        Assert.Empty(game.ItemsInInventory[0]);
        Assert.Null(r.slots[0][0].transform.GetChild(0).GetComponent<ItemFrame>().item);
        NoErrors();
    }

    [Fact]
    public void OverclockRefusesAnIncompleteOrUnderpoweredPC()
    {
        AllItems game = Scene.StartGame();
        // GPU 4 lifts the draw to 269 W, past the 250 W PSU, so overclocking is refused with a
        // warning.
        Fitted(0, psu: 1, gpu: 4);                          // 269 W on a 250 W PSU
        game.ItemsInSlots[1][6] = Own(6, 2);
        Room r = Build();
        r.ui.PCSelected(0);
        r.ui.SlotSelected(r.slots[0][5]);
        r.ui.Overclock();
        Assert.True(r.ui.WarningWindow.activeSelf);
        Assert.EndsWith("Your PSU doesn't supply enough power", r.ui.WarningText.text);
        Assert.Equal("", r.oc.OCPartNametxt.text);

        // PC 1 holds only a case, so it is refused as incomplete and the overclock window stays
        // empty.
        r.ui.PCSelected(1);
        r.ui.Overclock();
        Assert.EndsWith("Your PC doesn't have all necessary parts", r.ui.WarningText.text);
        Assert.Equal("", r.oc.OCPartNametxt.text);
        NoErrors();
    }

    /// <summary>The overclock window opened on the selected 2.0 GHz, 61 C CPU 31 and slid to 2.2 GHz.</summary>
    static void OverclockCPU31(Room r)
    {
        // Opens the overclock window on the selected CPU and slides it to 2200.
        r.ui.Overclock();
        r.oc.OCSlider.value = 2200;
        r.oc.OnOverclockValueSlided();
    }

    [Fact]
    public void ThermalPasteLowersTheProjectedCPUTemperature()
    {
        AllItems game = Scene.StartGame();
        Fitted(1);
        // CPU 31 gets cooler 2 and paste 3 in PC 1.
        game.ItemsInSlots[1][5] = Own(5, 31);
        game.ItemsInSlots[1][19] = Own(9, 2);
        game.ItemsInSlots[1][24] = Own(12, 3);
        Room r = Build();
        r.ui.PCSelected(1);
        r.ui.SlotSelected(r.slots[1][5]);
        OverclockCPU31(r);
        Assert.Equal("44 C", r.oc.TempText.text);           // 51 C under the cooler, less 13% for the paste
        NoErrors();
    }

    [Fact]
    public void WithoutACPUCoolerTheProjectionIsTheSameEachTime()
    {
        AllItems game = Scene.StartGame();
        Fitted(1);
        game.ItemsInSlots[1][5] = Own(5, 31);
        // Without a cooler, the projection stays at 309 C on both passes; Back closes the window
        // between them.
        game.ItemsInSlots[1][19] = null;
        Room r = Build();
        r.ui.PCSelected(1);
        r.ui.SlotSelected(r.slots[1][5]);
        for (int i = 0; i < 2; i++)
        {
            OverclockCPU31(r);
            Assert.Equal("309 C", r.oc.TempText.text);
            r.oc.Back();
        }
        NoErrors();
    }

    // ---------------- B8 ----------------

    [Fact]
    public void B8_SellAPartFromASlotAndFromTheInventory()
    {
        AllItems game = Scene.StartGame();
        Fitted(0);
        // Bought before today, this RAM is worth its market price of 12 $.
        Item old = Inv(1, 1, buyDate: 20081201);            // DDR2 1 GB of 2006-01, $60: now $12
        Room r = Build();
        r.ui.PCSelected(0);
        Assert.Equal("201 W", r.inv.BuildPowerTxt.text);

        // The HDD was bought today, so it sells for its full 60 $.
        r.ui.SlotSelected(r.slots[0][3]);                   // the HDD, bought today for $60
        r.ui.SellPartFromWindow();
        Assert.Equal("You will get: 60 $", r.sell.moneyYouGetForSelling.text);
        r.sell.Cancel();
        // Cancelling leaves the money at 400 and the HDD in place; confirming brings 460 and drops
        // the draw by the HDD's 6 W.
        Assert.Equal(400f, game.money);
        Assert.True(game.PartInSlotNotNull(0, 3));
        r.ui.SellPartFromWindow();
        r.sell.ConfirmSellFromSlot();
        Assert.Equal(460f, game.money);
        Assert.Equal("460$", game.GetComponent<Cash>().cashText.text);
        Assert.False(game.PartInSlotNotNull(0, 3));
        Assert.Null(r.slots[0][3].transform.GetChild(0).GetComponent<ItemFrame>().item);
        Assert.Equal("195 W", r.inv.BuildPowerTxt.text);

        r.Pick(old);
        r.ui.SellPartFromInv();
        Assert.Equal(("You will get: 6 $", "Market price: 12 $"), (r.sell.moneyYouGetForSelling.text, r.sell.marketPricetxt.text));
        // Selling the old RAM pays half its 12 $ market price: 460 + 6 = 466.
        r.sell.ConfirmSellFromSlot();
        Assert.Equal(466f, game.money);
        Assert.Empty(game.ItemsInInventory[1]);
        Assert.Empty(r.inv.ItemButtons[1]);
        // Unity destroys objects at the end of a frame, so the button disappears from the list
        // only after this frame.
        Host.RunFrame();
        Assert.Empty(r.inv.ItemWindow.transform.GetChild(0).GetChild(0).GetComponentsInChildren<ItemBox>());
        NoErrors();

        AllItems next = Restart();
        Assert.Equal(466f, next.money);
        Assert.Empty(next.ItemsInInventory[1]);
        Assert.False(next.PartInSlotNotNull(0, 3));
    }

    [Fact]
    public void APartBoughtAYearAgoSellsAtHalfItsPriceInJanuary()
    {
        AllItems game = Scene.StartGame();
        game.otherData.year = 2010; game.otherData.month = 1; game.otherData.day = 3;
        Item psu = Inv(4, 9, buyDate: 20090129);            // released 2008-10 at $250: now $150
        // Half the 150 $ market price gives 75 $; the 240 $ paid for it does not set the payout.
        psu.boughtPrice = 240;
        Room r = Build();
        r.ui.PCSelected(0);
        r.Pick(psu);
        r.ui.SellPartFromInv();
        Assert.Equal("You will get: 75 $", r.sell.moneyYouGetForSelling.text);
        NoErrors();
    }
}
