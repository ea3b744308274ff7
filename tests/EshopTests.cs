/*
 * Builds a minimal scene 4 of parts listing, filter panel, cart and ad window around a started
 * game, and checks how the shop lists, pages, filters and sells parts. OpenEShop wires the
 * PartSorting, PartSpawner, BuyManager, ShopAdManager and ebuy components to each other, then runs
 * one frame so their start-up code runs. Each test first calls Scene.StartGame and then OpenEShop.
 * It drives the shop through the dropdown value, the filter field texts and the button methods. It
 * then compares what is visible with what it computes from AllItems.AvailableItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EshopTests : GameTest
{
    /// <summary>Scene 4 as its scripts read it: the listing, its filter panel and the cart.</summary>
    internal class EShop
    {
        public PartSpawner Spawner;
        public PartSorting Sorting;
        public Dropdown Type;
        public BuyManager Cart;
        public ebuy Buttons;
        public ShopAdManager Ads;
        public GameObject SampleSlot;
        /// <summary>
        /// The spawner's own list, not a copy, so every read reflects the slots as they are after
        /// the last spawn or filter.
        /// </summary>
        public List<GameObject> Slots => Spawner.SpawnedSlots;
        public ShopItemFrame Frame(int i) => Slots[i].GetComponent<ShopItemFrame>();
        /// <summary>
        /// Item indices of the active slots in slot order, which is what the filters leave visible
        /// on the current page.
        /// </summary>
        public int[] Listed() => Slots.Where(s => s.activeSelf).Select(s => s.GetComponent<ShopItemFrame>().item.index).ToArray();
        public ebuy Row(int i) => Cart.CartObjectList[i].GetComponent<ebuy>();
        /// <summary>
        /// Positions of the active filter groups, such as 0, 1 and 2 for CPUs in the first test.
        /// </summary>
        public int[] Groups() => Sorting.SortGroup.Select((g, i) => (g, i)).Where(x => x.g.activeSelf).Select(x => x.i).ToArray();
    }

    /// <summary>
    /// Adds a named child carrying a new component of type T; SetParent with false keeps the
    /// child's local transform values. Children are numbered in creation order, which the tests
    /// rely on when they call GetChild.
    /// </summary>
    internal static T Child<T>(GameObject parent, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A slot prefab with every text, image and lock object that ShopItemFrame fills when the
    /// spawner copies it into the grid.
    /// </summary>
    static GameObject SlotPrefab()
    {
        GameObject slot = Host.Prefab(new GameObject("ItemSlot"));
        ShopItemFrame f = slot.AddComponent<ShopItemFrame>();
        f.image = Child<Image>(slot, "Image");
        f.image2 = Child<Image>(slot, "Front");
        f.image3 = Child<Image>(slot, "Panel");
        f.Name = Child<Text>(slot, "Name");
        f.Specs = Child<Text>(slot, "Specs");
        f.Specs2 = Child<Text>(slot, "Specs2");
        f.Shippment = Child<Text>(slot, "Shipping");
        f.Cost = Child<Text>(slot, "Cost");
        f.LockedButton = Child<Button>(slot, "Locked").gameObject;
        // Icon is child 0 and Label child 1 of the lock button; the first test reads child 1 to
        // get "Unlockable" or "ADVANCED".
        Child<Image>(f.LockedButton, "Icon");
        Child<Text>(f.LockedButton, "Label");
        f.LockedBackground = Child<Image>(slot, "LockedBackground").gameObject;
        return slot;
    }

    /// <summary>Builds scene 4 around the started game and runs its first frame.</summary>
    internal static EShop OpenEShop(TutorialManager tutorial)
    {
        // Scene 4 is made the active scene before any shop component is created.
        SceneManager.SetActiveSceneIndex(4);
        EShop shop = new EShop();
        // Sorting is built first because the spawner closure below stores a reference to it.
        shop.Sorting = Make<PartSorting>("Filters", s =>
        {
            // Thirteen filter groups; the spawner turns on only those for the chosen part type.
            s.SortGroup = Enumerable.Range(0, 13).Select(i => new GameObject("SortGroup" + i)).ToArray();
            // Each field calls Filter when its text changes, so a test that assigns .text
            // re-filters at once and can assert without calling Filter itself.
            InputField Field(string n) { InputField f = Child<InputField>(s.gameObject, n); f.onValueChanged.AddListener(_ => s.Filter()); return f; }
            s.sort_price = Field("Price");
            s.sort_cpu_cores = Field("Cores");
            s.sort_cpu_clockSpeed = Field("CPUClock");
            s.sort_gpu_clockSpeed = Field("GPUClock");
            s.sort_gpu_vram = Field("VRAM");
            s.sort_ram_size = Field("RAMSize");
            s.sort_ram_frequency = Field("RAMFrequency");
            s.sort_data_size = Field("DataSize");
            // Empty lists of chosen sockets and types; calling an ...Added method with a name
            // already in the list removes it again, as the filter tests show.
            s.cpu_sockets = new List<string>(); s.gpu_memoryType = new List<string>(); s.mobo_sockets = new List<string>();
            s.mobo_dimmType = new List<string>(); s.ram_type = new List<string>(); s.data_type = new List<string>();
        });
        shop.Spawner = Make<PartSpawner>("PartSpawner", p =>
        {
            p.placeToSpawn = new GameObject("Grid");
            p.placeToSpawn.AddComponent<GridLayoutGroup>();
            p.ProductType = new GameObject("ProductType").AddComponent<Dropdown>();
            p.itemSlot = SlotPrefab();
            p.SpawnedSlots = new List<GameObject>();
            p.partSortingScript = shop.Sorting;
            // The same object is stored in both places. After the first frame the grid's cell size
            // equals this 420 by 610 size and the sample slot is destroyed, which the first test
            // checks.
            p.slt = shop.SampleSlot = new GameObject("SampleSlot");
            ((RectTransform)p.slt.transform).sizeDelta = new Vector2(420, 610);
            p.tutorial = tutorial;
            // Eight page buttons; one is shown for each started block of 50 parts.
            p.PageButtons = Enumerable.Range(0, 8).Select(i => new GameObject("Page" + i)).ToArray();
        });
        // The back-link can only be set once both components exist.
        shop.Sorting.partSpawnScript = shop.Spawner;
        shop.Type = shop.Spawner.ProductType;
        // Changing the dropdown value re-spawns the listing for the new type.
        shop.Type.onValueChanged.AddListener(_ => shop.Spawner.ItemTypeChanged());
        shop.Cart = Make<BuyManager>("BuyManager", b =>
        {
            b.CartItemList = new List<Item>();
            b.CartObjectList = new List<GameObject>();
            b.CartItemCountTxt = new GameObject("CartCount").AddComponent<Text>();
            b.CartTransform = new GameObject("Cart").transform;
            b.CartObjectPrefab = Host.Prefab(new GameObject("CartRow"));
            ebuy row = b.CartObjectPrefab.AddComponent<ebuy>();
            row.nameTxt = Child<Text>(b.CartObjectPrefab, "Name");
            row.costTxt = Child<Text>(b.CartObjectPrefab, "Cost");
            row.tutorial = tutorial;
            b.BuyButton = new GameObject("BuyButton");
            Child<Text>(b.BuyButton, "Text");
            // The cart pays through the Cash component on the game object.
            b.cashScript = AllItems.instance.GetComponent<Cash>();
            // One sprite per part type, used by the rows under CartItemTypeParent.
            b.TypeSprite = Enumerable.Range(0, 13).Select(i => new Sprite { name = "type" + i }).ToArray();
            b.CartItemTypeParent = new GameObject("CartTypes").transform;
            // The header is the first child of CartItemTypeParent. It stays when the cart empties,
            // so the childCount is then 1, and it is skipped when the rows are read.
            Child<Text>(b.CartItemTypeParent.gameObject, "Header");
            b.CartItemTypePrefab = Host.Prefab(new GameObject("CartType"));
            Child<Image>(b.CartItemTypePrefab, "Icon");
            Child<Text>(b.CartItemTypePrefab, "Text");
            b.tutorial = tutorial;
        });
        shop.Ads = Make<ShopAdManager>("ShopAdManager", a =>
        {
            a.AdWindow = new GameObject("AdWindow");
            // Hidden at start so that a locked part opening it can be detected.
            a.AdWindow.SetActive(false);
            a.AdButton = new GameObject("AdButton");
            a.ItemImage = new GameObject("AdItemImage").AddComponent<Image>();
            a.AdWarningTxt = new GameObject("AdWarning").AddComponent<Text>();
            a.ItemText = new GameObject("AdItemText").AddComponent<Text>();
            a.Available = new GameObject("Available");
            a.Unavailable = new GameObject("Unavailable");
            a.eBuyScript = shop.Cart;
        });
        // Cart and ad manager reference each other, so this link is set after both exist.
        shop.Cart.AdWindow = shop.Ads;
        shop.Buttons = Make<ebuy>("ShopButtons", e => e.tutorial = tutorial);
        // Runs the components' start-up code, which spawns the first listing and destroys the
        // sample slot.
        Host.RunFrame();
        return shop;
    }

    /// <summary>Scene 4 for a player past the tutorial (tutStage -1).</summary>
    static EShop OpenEShop()
    {
        // The key is prefixed with the save name, as every saved value in these tests is.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "tutStage", -1);
        return OpenEShop(Make<TutorialManager>("Tutorial"));
    }

    static ShopItemFrame ShowPart(EShop shop, int index)
    {
        // Finds the part's position in the current type's list and opens its page. For example,
        // position 120 opens page 2 (120 / 50) and returns frame 20 (120 % 50). The part must be
        // in the list: a missing index gives -1 and frame -1.
        List<Item> list = AllItems.instance.AvailableItems[shop.Type.value];
        int at = list.FindIndex(p => p.index == index);
        shop.Spawner.PageOpened(at / 50);
        return shop.Frame(at % 50);
    }

    /// <summary>The price a listing shows (the label is the item's price, as the runtime prints a double).</summary>
    static double Price(ShopItemFrame frame)
    {
        // Fails the test unless the label is exactly the price followed by " $".
        Assert.Equal(frame.item.currentPrice + " $", frame.Cost.text);
        return frame.item.currentPrice;
    }

    [Fact]
    public void ListingShowsTodaysPartsWithAgedPricesInPagesOf50()
    {
        AllItems game = Scene.StartGame();
        EShop shop = OpenEShop();
        // The grid's cell size was copied from the sample slot before it was destroyed.
        Assert.Equal(new Vector2(420, 610), shop.Spawner.placeToSpawn.GetComponent<GridLayoutGroup>().cellSize);
        Assert.True(shop.SampleSlot == null);

        shop.Type.value = 5;
        List<Item> cpus = game.AvailableItems[5];
        // Only parts released by the game's start date are available.
        Assert.Equal(game.allItems[5].Count(p => p.releaseDate <= 20090101), cpus.Count);
        // The available list is sorted by ascending price, and the listing shows it in that order.
        Assert.Equal(cpus.OrderBy(p => p.currentPrice).Select(p => p.index), cpus.Select(p => p.index));
        Assert.Equal(cpus.Select(p => p.index), shop.Listed());
        // There are fewer than 51 CPUs, so only the first page button is shown.
        Assert.Equal(new[] { true, false, false, false, false, false, false, false }, shop.Spawner.PageButtons.Select(b => b.activeSelf));
        Assert.Equal(new[] { 0, 1, 2 }, shop.Groups());
        // Prices are checked after one more frame.
        Host.RunFrame();

        Assert.Equal(15.36, Price(ShowPart(shop, 1)), 2);       // 64 $ + 20 %, four half-years old: -80 %
        ShopItemFrame i7 = ShowPart(shop, 277);                 // 284 $ + 20 %, two months old
        Assert.Equal(340.8, Price(i7), 2);
        Assert.Equal(("Kintel Lore i7-925", "Shipping time: 2"), (i7.Name.text, i7.Shippment.text));
        // Specs2 holds the seven values, one per line, matching the seven labels in Specs.
        Assert.Equal("+\n+\n4\n130 W\n2.66 GHz\nLGA1366\n8 MB", i7.Specs2.text);
        Assert.Equal(7, i7.Specs.text.Split('\n').Length);
        Assert.False(i7.LockedButton.activeSelf || i7.LockedBackground.activeSelf);

        // Two years later the player comes back to the e-shop.
        SceneManager.LoadScene(4);
        game.otherData.year = 2011;
        shop = OpenEShop();
        shop.Type.value = 5;
        cpus = game.AvailableItems[5];
        Assert.Equal(game.allItems[5].Count(p => p.releaseDate <= 20110101), cpus.Count);
        // Three page buttons, so there are between 101 and 150 CPUs.
        Assert.Equal(new[] { true, true, true, false, false, false, false, false }, shop.Spawner.PageButtons.Select(b => b.activeSelf));
        Assert.Equal(50, shop.Listed().Length);
        shop.Spawner.PageOpened(2);
        // Page 2 lists the parts from position 100 onward.
        Assert.Equal(cpus.Skip(100).Select(p => p.index), shop.Listed());
        i7 = ShowPart(shop, 277);
        Host.RunFrame();                                        // the listings start
        Assert.Equal(68.16, Price(i7), 2);                      // four half-years old now

        // Locked parts are split into those the player can unlock and the rest, which are labelled
        // ADVANCED.
        Item locked = cpus.First(p => p.Locked && p.Unlockable), advanced = cpus.First(p => p.Locked && !p.Unlockable);
        ShopItemFrame frame = ShowPart(shop, locked.index);
        Assert.True(frame.LockedButton.activeSelf && frame.LockedBackground.activeSelf);
        Assert.Equal("Unlockable", frame.LockedButton.transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("ADVANCED", ShowPart(shop, advanced.index).LockedButton.transform.GetChild(1).GetComponent<Text>().text);
        // Adding the index to UnlockedList unlocks the part; showing its page again refreshes the
        // frame.
        game.UnlockedList[5].Add(locked.index);
        frame = ShowPart(shop, locked.index);
        Assert.False(frame.LockedButton.activeSelf || frame.LockedBackground.activeSelf);
        NoErrors();
    }

    [Fact]
    public void BridgeListingShowsAdditionalGPUsAsTheStoreDoes()
    {
        Scene.StartGame();
        EShop shop = OpenEShop();
        shop.Type.value = 7;                                    // bridges (type 8)
        // Finds the frame of the bridge with catalogue index 3 among the listed parts.
        ShopItemFrame bridge = shop.Frame(Array.IndexOf(shop.Listed(), 3));
        Assert.Equal("2\nRVIDIA", bridge.Specs2.text);          // a 3-way bridge: 2 cards beside the first
        int[] bridges = shop.Listed();
        // Spawning again for the same entry and then filtering must leave the same bridges listed.
        shop.Spawner.ItemTypeChanged();                         // the same entry chosen again
        shop.Sorting.Filter();
        Assert.Equal(bridges, shop.Listed());
        NoErrors();
    }

    [Fact]
    public void FiltersNarrowTheListingAndAnEmptyFieldTurnsThemOff()
    {
        AllItems game = Scene.StartGame();
        EShop shop = OpenEShop();
        shop.Type.value = 5;
        PartSorting s = shop.Sorting;
        // The parts the listing should show, in the available list's price order.
        int[] Expected(Func<CPU, bool> keep) => game.AvailableItems[5].Cast<CPU>().Where(keep).Select(p => p.index).ToArray();

        // The typed number is a minimum until the toggle below turns it into a maximum.
        s.sort_cpu_cores.text = "2";
        Assert.Equal(Expected(c => c.Cores >= 2), shop.Listed());
        s.CPU_CoresToggleChanged();
        Assert.Equal(Expected(c => c.Cores <= 2), shop.Listed());
        // Chosen sockets match any one of them and combine with the cores limit.
        s.CPU_SocketAdded("AM2");
        s.CPU_SocketAdded("LGA775");
        Assert.Equal(Expected(c => c.Cores <= 2 && (c.Socket == "AM2" || c.Socket == "LGA775")), shop.Listed());
        // Clearing the text turns the cores limit off; adding LGA775 a second time removes it,
        // leaving only AM2.
        s.sort_cpu_cores.text = "";
        s.CPU_SocketAdded("LGA775");
        Assert.Equal(Expected(c => c.Socket == "AM2"), shop.Listed());
        s.CPU_SocketAdded("AM2");
        // With no socket chosen and an empty field, every available CPU is listed.
        Assert.Equal(game.AvailableItems[5].Count, shop.Listed().Length);
        NoErrors();
    }

    [Fact]
    public void EachTypesFiltersKeepOnlyMatchingParts()
    {
        AllItems game = Scene.StartGame();
        EShop shop = OpenEShop();
        PartSorting s = shop.Sorting;
        int type = 0;
        // Requires the filter to keep at least one part and drop at least one, so the equality is
        // never trivially met.
        void Check<T>(Func<T, bool> keep) where T : Item
        {
            int[] all = game.AvailableItems[type].Select(p => p.index).ToArray();
            int[] expected = game.AvailableItems[type].Cast<T>().Where(keep).Select(p => p.index).ToArray();
            Assert.InRange(expected.Length, 1, all.Length - 1);
            Assert.Equal(expected, shop.Listed());
        }
        void Open(int t)
        {
            type = t;
            // Setting the dropdown to its current value raises no change event, so the spawner is
            // called directly. Each type must then list every part, which needs the previous
            // type's filters cleared.
            if (shop.Type.value == t) shop.Spawner.ItemTypeChanged(); else shop.Type.value = t;
            s.Filter(); Assert.Equal(game.AvailableItems[t].Count, shop.Listed().Length);
        }

        Open(0);
        s.sort_gpu_vram.text = "768";
        Check<GPU>(g => g.VRAM >= 768);
        s.GPU_VRAMToggleChanged();
        Check<GPU>(g => g.VRAM <= 768);
        s.sort_gpu_clockSpeed.text = "600";
        Check<GPU>(g => g.VRAM <= 768 && g.ClockSpeed >= 600);
        s.GPU_ClockSpeedToggleChanged();
        s.GPU_MemoryTypeAdded("GDDR3");
        Check<GPU>(g => g.VRAM <= 768 && g.ClockSpeed <= 600 && g.MemoryType == "GDDR3");
        // Text that is not a number and the value 0 both turn their limits off, leaving only the
        // memory type filter.
        s.sort_gpu_vram.text = "lots";
        s.sort_gpu_clockSpeed.text = "0";
        Check<GPU>(g => g.MemoryType == "GDDR3");
        // Removes GDDR3 so the next type opens unfiltered; the clearing lines after each type have
        // the same reason.
        s.GPU_MemoryTypeAdded("GDDR3");

        Open(1);
        s.sort_ram_size.text = "2";
        s.RAM_TypeAdded("DDR2");
        Check<RAM>(r => r.Capacity >= 2 && r.Type == "DDR2");
        s.RAM_SizeToggleChanged();
        s.sort_ram_frequency.text = "800";
        s.RAM_FrequencyToggleChanged();
        Check<RAM>(r => r.Capacity <= 2 && r.Frequency <= 800 && r.Type == "DDR2");
        s.sort_ram_size.text = s.sort_ram_frequency.text = "";
        s.RAM_TypeAdded("DDR2");

        Open(2);
        s.MOBO_SocketAdded("LGA775");
        s.MOBO_DimmTypeAdded("DDR3");
        Check<MOBO>(m => m.CPUSocket == "LGA775" && m.DIMMType == "DDR3");
        s.MOBO_DimmTypeAdded("DDR3");
        Check<MOBO>(m => m.CPUSocket == "LGA775");
        s.MOBO_SocketAdded("LGA775");

        Open(3);
        s.DATA_TypeAdded("HDD");
        s.sort_data_size.text = "300";
        Check<DATA>(d => d.Type == "HDD" && d.Storage >= 300);
        s.DATA_SizeToggleChanged();
        Check<DATA>(d => d.Type == "HDD" && d.Storage <= 300);

        Open(4);
        s.sort_price.text = "70";
        Check<PSU>(p => p.currentPrice >= 70);
        s.PriceToggleChanged();
        Check<PSU>(p => p.currentPrice <= 70);
        s.sort_price.text = "";

        Open(5);
        // Clock speed takes a decimal value.
        s.sort_cpu_clockSpeed.text = "2.5";
        Check<CPU>(c => c.ClockSpeed >= 2.5);
        s.CPU_ClockSpeedToggleChanged();
        Check<CPU>(c => c.ClockSpeed <= 2.5);
        NoErrors();
    }

    [Fact]
    public void CartBuysItsPartsIntoShipmentWithTheLongestShippingTime()
    {
        AllItems game = Scene.StartGame();
        EShop shop = OpenEShop();
        // Adds a board (type 2), a CPU (5) and RAM (1). The board is the first one listed with a
        // shipping time of 2, and the other two are the first slot of their listing.
        foreach (int t in new[] { 2, 5, 1 })
        {
            shop.Type.value = t;
            shop.Buttons.ChoosePart(shop.Slots[t == 2 ? shop.Slots.FindIndex(x => x.GetComponent<ShopItemFrame>().item.shipmentTime == 2) : 0]);
        }
        Assert.Equal("3", shop.Cart.CartItemCountTxt.text);
        // One cart row per item, in the same order, each showing that item's name.
        Assert.Equal(shop.Cart.CartItemList.Select(p => p.name), shop.Cart.CartObjectList.Select(r => r.GetComponent<ebuy>().nameTxt.text));
        // Removing the second row takes the CPU out and leaves the board and RAM in order.
        shop.Row(1).RemovePart();
        Assert.Equal(new[] { 2, 1 }, shop.Cart.CartItemList.Select(p => p.type));
        // After a frame the removed row's object is gone, leaving two children.
        Host.RunFrame();
        Assert.Equal(2, shop.Cart.CartTransform.childCount);
        shop.Type.value = 5;
        // Puts a CPU back at the end, so the cart holds types 2, 1 and 5.
        shop.Buttons.ChoosePart(shop.Slots[0]);

        List<Item> cart = shop.Cart.CartItemList.ToList();
        double total = cart.Sum(p => p.currentPrice);
        int shipping = cart.Max(p => p.shipmentTime);
        Assert.Equal(2, shipping);
        // The cart's shipping time is the longest one in it, and at least one part ships faster.
        Assert.Contains(cart, p => p.shipmentTime < shipping);
        Assert.Equal("Buy for " + total + "$\n\nShipping 2 days", shop.Cart.BuyButton.GetComponentInChildren<Text>().text);
        // One row per part after the header, in cart order board, RAM, CPU, each showing the
        // part's socket and memory text.
        Assert.Equal(new[] { "AM2; DDR2", "DDR2", "AM2" }, shop.Cart.CartItemTypeParent.Cast<Transform>().Skip(1).Select(r => r.GetComponentInChildren<Text>().text));

        // Buying from any row buys the whole cart.
        shop.Row(0).BuyCartItems();
        Assert.Equal(400 - total, game.money, 3);
        Assert.Equal(game.money + "$", game.GetComponent<Cash>().cashText.text);
        // The same items move into shipment, each set to the cart's longest shipping time.
        Assert.Equal(cart, game.ItemsInShippment);
        Assert.All(game.ItemsInShippment, p => Assert.Equal(shipping, p.shipmentTime));
        Assert.Equal("0", shop.Cart.CartItemCountTxt.text);
        Host.RunFrame();
        Assert.Equal(0, shop.Cart.CartTransform.childCount);
        Assert.Equal(1, shop.Cart.CartItemTypeParent.childCount);

        // Starting a new game from the saved data must restore both the money and the shipment.
        Host.Reset();
        AllItems.instance = null;
        game = Scene.StartGame();
        Assert.Equal(400 - total, game.money, 3);
        Assert.Equal(cart.Select(p => p.index), game.ItemsInShippment.Select(p => p.index));
        NoErrors();
    }

    [Fact]
    public void CartTakesTenPartsRefusesWhatItCannotPayAndSendsLockedPartsToTheAdWindow()
    {
        AllItems game = Scene.StartGame();
        EShop shop = OpenEShop();
        shop.Type.value = 5;
        // Frame 0 is given a locked but unlockable CPU; choosing it opens the ad window and adds
        // nothing to the cart.
        shop.Frame(0).item = game.allItems[5].First(p => p.Locked && p.Unlockable);
        shop.Buttons.ChoosePart(shop.Slots[0]);
        Assert.True(shop.Ads.AdWindow.activeSelf);
        Assert.Equal(shop.Frame(0).item.name, shop.Ads.ItemText.text);
        Assert.Empty(shop.Cart.CartItemList);

        // Eleven more choices, but the cart stops at ten: slots 1 to 10 are kept and the eleventh
        // is refused.
        for (int i = 1; i <= 11; i++) shop.Buttons.ChoosePart(shop.Slots[i]);
        Assert.Equal("10", shop.Cart.CartItemCountTxt.text);
        Assert.Equal(game.AvailableItems[5].Skip(1).Take(10).Select(p => p.index), shop.Cart.CartItemList.Select(p => p.index));

        // 50 is less than the cart's total, so buying changes no money, shipment or cart.
        game.money = 50;
        shop.Row(0).BuyCartItems();
        Assert.Equal(50f, game.money);
        Assert.Empty(game.ItemsInShippment);
        Assert.Equal(10, shop.Cart.CartItemList.Count);
        NoErrors();
    }
}

