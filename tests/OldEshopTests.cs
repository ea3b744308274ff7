/*
 * Drives the old parts shop of scene 4 through spawnParts and its helpers. Shop starts a game on a
 * given date and tags every part prefab by category. It then lays out a slot template and creates
 * spawnParts, filling its public Toggle, Text and GameObject fields by reflection and wiring each
 * toggle to a handler by name. List presses a category button and returns the spawned rows. Filter
 * tests tick toggles and use Shows to check that exactly the rows passing a predicate over the
 * row's info component stay active. Price-based checks need one more frame after listing, which
 * Started provides so that Price and Shipping can compute. The cart, checkout, upcoming-parts list
 * and PartSorting1 filters are covered too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Old e-shop (scene 4): spawnParts, Price, Shipping, EbuyOld, cart, index, newPartsSpawner, PartSorting1.</summary>
public class OldEshopTests : GameTest
{
    // Toggle field -> the spawnParts handler its onValueChanged calls in the scene (coreN -> ifCoreN).
    const string Wiring = "LGA1155:if1155 LGA2011:if2011 LGA1150:if1150 LGA1151:if1151 LGA775:if775 LGA1156:if1156 " +
        "LGA1366:if1366 LGA1356:if1356 LGA1567:if1567 LGA2066:if2066 Socket754:if754 Socket939:if939 AM2:ifAM2 AM3:ifAM3 " +
        "AM2Plus:ifAM2Plus AM3Plus:ifAM3Plus AM4:ifAM4 TR4:ifTR4 LGA1155m:iff1155 LGA2011m:iff2011 LGA1150m:iff1150 " +
        "LGA1151m:iff1151 LGA775m:iff775 LGA1156m:iff1156 LGA1366m:iff1366 LGA1356m:iff1356 LGA1567m:iff1567 " +
        "LGA2066m:iffLGA2066 Socket754m:iff754 Socket939m:iff939 AM2m:iffAM2 AM3m:iffAM3 AM3Plusm:iffAM3Plus " +
        "AM2Plusm:iffAM2Plus AM4m:iffAM4 TR4m:iffTR4 gb1:ifVRAM1 gb2:ifVRAM2 gb4:ifVRAM4 gb6:ifVRAM6 gb8:ifVRAM8 " +
        "gddr2:ifgddr2 ddr3:ifddr3 gddr3:ifgddr3 gddr5:ifgddr5 gddr5x:ifgddr5x DDR2m:ifDDR2 DDR3m:ifDDR3 DDR4m:ifDDR4 " +
        "DDR2:ifRAMDDR2 DDR3:ifRAMDDR3 DDR4:ifRAMDDR4 ram1:ifRAM1 ram2:ifRAM2 ram4:ifRAM4 ram8:ifRAM8 hdd:ifHDD ssd:ifSSD " +
        "gb500:ifHDD500 hddtb1:ifHDD1 hddtb2:ifHDD2 gb128:ifSSD128 gb256:ifSSD256 gb512:ifSSD512 ssdtb1:ifSSD1TB " +
        "p300:ifPSU300 p500:ifPSU500 p700:ifPSU700 p1000:ifPSU1000 p1500:ifPSU1500";
    /// <summary>
    /// Category button index 0 to 5 is CPU, GPU, board, RAM, drive, PSU; this table gives the
    /// allItems row for each.
    /// </summary>
    static readonly int[] TypeOf = { 5, 0, 2, 1, 3, 4 }; // WhichPart index -> Item.type
    /// <summary>
    /// One tag per prefab list, in the order the lists are gathered in Shop.
    /// </summary>
    static readonly string[] Tags = { "GPU", "RAM", "Mobo", "DATA", "PSU", "CPU" };

    /// <summary>Scene 4 on the given date (yyyymmdd): the shop object with its toggles wired as the scene wires them,
    /// and a slot template laid out as WhichPart, Price, Shipping and EbuyOld read it.</summary>
    static spawnParts Shop(int date)
    {
        AllItems game = Scene.StartGame();
        // The date is split by digits: 20090101 gives year 2009, month 1, day 1.
        game.otherData.year = date / 10000; game.otherData.month = date / 100 % 100; game.otherData.day = date % 100;
        ItemPrefabs prefabs = Scene.PartPrefabs();
        GameObject[][] lists = { prefabs.GPUPrefabs, prefabs.RAMPrefabs, prefabs.MOBOPrefabs, prefabs.DATAPrefabs, prefabs.PSUPrefabs, prefabs.CPUPrefabs };
        for (int t = 0; t < 6; t++) foreach (GameObject p in lists[t]) p.tag = Tags[t];
        SceneManager.SetActiveSceneIndex(4);
        Make<Cash>("Cash", c => c.cashText = new GameObject("CashText").AddComponent<Text>());
        GameObject slot = Host.Prefab(new GameObject("Slot"));
        // Children are indexed 0 Specs, 1 Name, 2 Buy, 3 Shipping, 4 Price; the spawned part copy
        // becomes child 5, which ItemOf reads.
        foreach (string n in new[] { "Specs", "Name", "Buy", "Shipping", "Price" })
            new GameObject(n).transform.SetParent(slot.transform, false);
        foreach (int i in new[] { 0, 1, 3, 4 }) slot.transform.GetChild(i).gameObject.AddComponent<Text>();
        // Only the Buy child gets a Button and EbuyOld; the four other children carry Text.
        slot.transform.GetChild(2).gameObject.AddComponent<Button>();
        slot.transform.GetChild(2).gameObject.AddComponent<EbuyOld>();
        return Make<spawnParts>("Shop", s =>
        {
            // Every public Toggle, Text or GameObject field receives a new object named after the
            // field, so T can fetch any toggle by that name.
            foreach (FieldInfo f in typeof(spawnParts).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(Toggle)) f.SetValue(s, new GameObject(f.Name).AddComponent<Toggle>());
                else if (f.FieldType == typeof(Text)) f.SetValue(s, new GameObject(f.Name).AddComponent<Text>());
                else if (f.FieldType == typeof(GameObject)) f.SetValue(s, new GameObject(f.Name));
            }
            s.grid.AddComponent<GridLayoutGroup>();
            // Setting the dropdown's value calls whichPrice, which is how tests apply a price
            // band.
            s.kainos.AddComponent<Dropdown>().onValueChanged.AddListener(s.whichPrice);
            s.itemSlot = slot;
            s.transformParent = s.grid.transform;
            // The core toggles follow a fixed pattern, so their pairs are generated instead of
            // listed.
            foreach (string pair in Wiring.Split(' ').Concat(new[] { 1, 2, 3, 4, 6, 8, 10, 12, 14, 16, 18, 20 }.Select(n => "core" + n + ":ifCore" + n)))
            {
                string[] kv = pair.Split(':');
                // The named method is bound as a parameterless Action, so a handler name that does
                // not exist throws here, before any test runs.
                Action handler = (Action)Delegate.CreateDelegate(typeof(Action), s, kv[1]);
                ((Toggle)typeof(spawnParts).GetField(kv[0]).GetValue(s)).onValueChanged.AddListener(_ => handler());
            }
        });
    }

    static Toggle T(spawnParts s, string name) => (Toggle)typeof(spawnParts).GetField(name).GetValue(s);

    /// <summary>The category button: WhichPart(index), old rows gone at the frame's end. Returns all rows.</summary>
    static List<GameObject> List(spawnParts s, int index)
    {
        s.WhichPart(index);
        // Destroyed rows stay children until flushed, so counting without this would include the
        // previous category's rows.
        Host.FlushDestroyed();
        return Enumerable.Range(0, s.transformParent.childCount).Select(i => s.transformParent.GetChild(i).gameObject).ToList();
    }

    static Item ItemOf(GameObject row, int index)
    {
        // A CPU copy carries both ProcessorInfo and PowerInfo, so PowerInfo is skipped to reach
        // the category's own info component.
        Component info = row.transform.GetChild(5).GetComponents<Component>().First(c => c.GetType().Name.EndsWith("Info") && !(c is PowerInfo));
        // Index is 1-based; for example, Index 3 of a GPU copy maps to allItems[0][2].
        return AllItems.instance.allItems[TypeOf[index]][(int)info.GetType().GetField("Index").GetValue(info) - 1];
    }

    /// <summary>The rows shown are exactly the rows whose part passes, and there is at least one.</summary>
    static void Shows<TInfo>(List<GameObject> rows, Func<TInfo, bool> pass)
    {
        var expected = rows.Where(r => pass(r.GetComponentInChildren<TInfo>())).ToList();
        // An empty expectation would let a filter that hides everything pass, so at least one row
        // must match.
        Assert.NotEmpty(expected);
        Assert.Equal(expected, rows.Where(r => r.activeSelf).ToList());
    }

    [Fact]
    public void WhichPart_ListsReleasedPartsOfTheCategorySortedByPriceWithStatSheet()
    {
        spawnParts s = Shop(20090101);
        for (int c = 0; c < 6; c++)
        {
            List<GameObject> rows = List(s, c);
            // A part is listed once released by the shop date; CPUs must also be released from
            // 2006 on.
            int expected = AllItems.instance.allItems[TypeOf[c]].Count(i => i.releaseDate <= 20090101 && (c != 0 || i.releaseDate >= 20060000));
            Assert.Equal(expected, rows.Count);
            Assert.All(rows, r => Assert.Equal(ItemOf(r, c).name, r.transform.GetChild(1).GetComponent<Text>().text));
        }
        List<GameObject> cpus = List(s, 0);
        ProcessorInfo cpu = cpus[0].GetComponentInChildren<ProcessorInfo>();
        // A CPU row's spec text lists its flags as + or −, then cores, power from its PowerInfo,
        // clock and socket, one per line.
        Assert.Equal("Hyperthreading: " + (cpu.Hyperthreading ? "+" : "-") + "\nTurbo Boost: " + (cpu.TurboBoost ? "+" : "-") + "\nCores: " + cpu.Cores +
            "\nPower Consumption: " + cpu.GetComponent<PowerInfo>().Power + " W\nClock Speed: " + cpu.ClockSpeed + " GHz\nSocket: " + cpu.Socket,
            cpus[0].transform.GetChild(0).GetComponent<Text>().text);
        // List(s, 5) returns PSU rows, whose spec line shows only the power.
        Assert.Equal("Power: " + ((PSU)ItemOf(List(s, 5)[0], 5)).power + "W", s.transformParent.GetChild(0).GetChild(0).GetComponent<Text>().text);

        // GPUs are weighed as the shown price (+20%, aged): the list runs cheapest first.
        List<GameObject> gpus = List(s, 1);
        // Prices are filled in during the frame after listing, so they are read afterwards.
        Host.RunFrame();
        double[] shown = gpus.Select(r => r.GetComponentInChildren<Price>().price).ToArray();
        // A tolerance of 0.011 allows for the cent rounding of shown prices.
        for (int i = 1; i < shown.Length; i++) Assert.True(shown[i - 1] <= shown[i] + 0.011, $"row {i}: {shown[i - 1]} > {shown[i]}");
        NoErrors();
    }

    [Fact]
    public void PriceAndShippingStart_ShowTheAgedPricePlusTwentyPercentAndTheShippingDays()
    {
        spawnParts s = Shop(20100715);
        List<GameObject> rows = List(s, 1);
        Host.RunFrame();
        foreach (GameObject row in rows)
        {
            Item item = ItemOf(row, 1);
            // Counts whole half-years since release, capped at 4: a part released in January 2009
            // is 18 months old in July 2010, which gives 3 steps.
            int steps = Math.Min((2010 * 12 + 7 - (item.releaseDate / 10000 * 12 + item.releaseDate / 100 % 100)) / 6, 4);
            // Each step takes off discountAmmount of the release price, and the result is rounded
            // to cents.
            double price = Mathf.Round((float)(item.releasePrice - item.releasePrice * item.discountAmmount * steps) * 100) / 100;
            // The 20% markup is applied to the rounded price and rounded again.
            price = Mathf.Round((float)(price + price * 0.2) * 100) / 100;
            Assert.Equal(price + "$", row.transform.GetChild(4).GetComponent<Text>().text);
            Assert.Equal("Shipping " + item.shipmentTime + " days", row.transform.GetChild(3).GetComponent<Text>().text);
        }
        NoErrors();
    }

    [Fact]
    public void CpuFilters_SocketsOrTogetherCoresOrTogetherGroupsAndUntickingShowsAll()
    {
        spawnParts s = Shop(20130601);
        List<GameObject> rows = List(s, 0);
        // Any socket name starting with LGA2011 counts as the LGA2011 toggle.
        bool Sock(ProcessorInfo p) => p.Socket == "LGA1155" || p.Socket.StartsWith("LGA2011");
        T(s, "LGA1155").isOn = true;
        // Socket ticks add to each other; a core tick then narrows the socket result.
        Shows<ProcessorInfo>(rows, p => p.Socket == "LGA1155");
        T(s, "LGA2011").isOn = true;
        Shows<ProcessorInfo>(rows, Sock);
        T(s, "core4").isOn = true; // ifCore4 with sockets ticked: "LGA1155 "/"LGA2011 " matched no part
        Shows<ProcessorInfo>(rows, p => Sock(p) && p.Cores == 4);
        T(s, "core6").isOn = true;
        Shows<ProcessorInfo>(rows, p => Sock(p) && (p.Cores == 4 || p.Cores == 6));
        T(s, "core6").isOn = false;
        Shows<ProcessorInfo>(rows, p => Sock(p) && p.Cores == 4);
        T(s, "core4").isOn = false; // the last core off rebuilds from both sockets (counted each once again)
        Shows<ProcessorInfo>(rows, Sock);
        T(s, "LGA2011").isOn = false;
        Shows<ProcessorInfo>(rows, p => p.Socket == "LGA1155");
        T(s, "LGA1155").isOn = false;
        Assert.All(rows, r => Assert.True(r.activeSelf));

        // With cores ticked first, a later socket tick narrows the core result.
        T(s, "core2").isOn = true; // cores first, then a socket
        Shows<ProcessorInfo>(rows, p => p.Cores == 2);
        T(s, "LGA1155").isOn = true;
        Shows<ProcessorInfo>(rows, p => p.Cores == 2 && p.Socket == "LGA1155");

        // Moving to 2018 and listing again brings in later CPUs such as LGA2066 and AM3 parts.
        AllItems.instance.otherData.year = 2018;
        rows = List(s, 0);
        T(s, "LGA2066").isOn = true;
        T(s, "core4").isOn = true; // the ticked LGA2066 still narrows the 4-core parts
        Shows<ProcessorInfo>(rows, p => p.Socket == "LGA2066" && p.Cores == 4);
        T(s, "core3").isOn = true;
        T(s, "AM3").isOn = true; // AM3 shows its 3-core parts too
        Shows<ProcessorInfo>(rows, p => (p.Cores == 3 || p.Cores == 4) && (p.Socket == "LGA2066" || p.Socket == "AM3"));
        T(s, "LGA2066").isOn = false;
        T(s, "AM3").isOn = false; // the rebuild from the cores keeps core3
        Shows<ProcessorInfo>(rows, p => p.Cores == 3 || p.Cores == 4);
        NoErrors();
    }

    [Fact]
    public void BoardFilters_DimmTypeWithBoardSocketsReadTheBoardSocket()
    {
        spawnParts s = Shop(20150101);
        List<GameObject> rows = List(s, 2);
        T(s, "LGA2011m").isOn = true;
        // The LGA2011m toggle matches every board socket starting with LGA2011.
        Shows<MotherboardInfo>(rows, m => m.CPUSocket.StartsWith("LGA2011"));
        T(s, "DDR3m").isOn = true; // ifDDR3 read ProcessorInfo (none on a board) and threw
        Shows<MotherboardInfo>(rows, m => m.CPUSocket.StartsWith("LGA2011") && m.DIMMType == "DDR3");
        T(s, "LGA1155m").isOn = true;
        T(s, "DDR4m").isOn = true;
        // Board sockets add up, DIMM types add up, and the two groups narrow each other.
        Shows<MotherboardInfo>(rows, m => (m.CPUSocket.StartsWith("LGA2011") || m.CPUSocket == "LGA1155") && m.DIMMType != "DDR2");
        T(s, "DDR3m").isOn = false;
        Shows<MotherboardInfo>(rows, m => m.CPUSocket.StartsWith("LGA2011") && m.DIMMType == "DDR4");
        T(s, "DDR4m").isOn = false;
        Shows<MotherboardInfo>(rows, m => m.CPUSocket.StartsWith("LGA2011") || m.CPUSocket == "LGA1155");
        T(s, "LGA2011m").isOn = false;
        Shows<MotherboardInfo>(rows, m => m.CPUSocket == "LGA1155");
        T(s, "LGA1155m").isOn = false;
        Assert.All(rows, r => Assert.True(r.activeSelf));
        NoErrors();
    }

    [Fact]
    public void EbuyOld_ChoosePartFillsTheCartUpToTenDestroyItemRemovesBuyPartsShipsAndPays()
    {
        spawnParts s = Shop(20090101);
        GameObject cartObj = new GameObject("Cart");
        cartObj.AddComponent<Button>();
        cart panel = cartObj.AddComponent<cart>();
        // The cart's first child holds the item count and its second holds the rows; the test
        // reads them by these indexes.
        new GameObject("Count").AddComponent<Text>().transform.SetParent(cartObj.transform, false);
        new GameObject("Container").transform.SetParent(cartObj.transform, false);
        // Each cart row is a copy of this template, with its name in the first Text and its price
        // in the second.
        GameObject template = new GameObject("item");
        template.AddComponent<index>();
        for (int i = 0; i < 2; i++) new GameObject("T" + i).AddComponent<Text>().transform.SetParent(template.transform, false);
        GameObject pirk = new GameObject("pirk");
        // The pirk label shows the buy summary.
        new GameObject("Label").AddComponent<Text>().transform.SetParent(pirk.transform, false);
        Text count = cartObj.transform.GetChild(0).GetComponent<Text>(), label = pirk.transform.GetChild(0).GetComponent<Text>();
        Transform rowsInCart = cartObj.transform.GetChild(1);
        List<GameObject> rows = List(s, 0);
        Host.RunFrame();
        // ChoosePart receives the row's Buy object.
        void Choose(int r) => rows[r].transform.GetChild(2).GetComponent<EbuyOld>().ChoosePart(rows[r].transform.GetChild(2).gameObject);
        double Cost(int r) => rows[r].GetComponentInChildren<Price>().price;
        int Ship(int r) => rows[r].GetComponentInChildren<Shipping>().howLong;

        Choose(0); Choose(1);
        Assert.Equal("2", count.text);
        Assert.Equal(rows[1].transform.GetChild(1).GetComponent<Text>().text, rowsInCart.GetChild(1).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(Cost(1) + "$", rowsInCart.GetChild(1).GetChild(1).GetComponent<Text>().text);
        // The summary is the sum of the chosen prices plus the longest shipping time among them.
        Assert.Equal("Buy for " + (Cost(0) + Cost(1)) + "$\n\nShipping " + Math.Max(Ship(0), Ship(1)) + " days", label.text);
        // Pressing the cart opens the rows container by setting its y scale to 1.
        panel.OnPointerDown(null);
        Host.RunFrame();
        Assert.Equal(1f, rowsInCart.localScale.y);

        // Removing the first cart row leaves only row 1's price and shipping in the summary.
        rows[0].transform.GetChild(2).GetComponent<EbuyOld>().DestroyItem(rowsInCart.GetChild(0).gameObject);
        Host.FlushDestroyed();
        Assert.Equal("1", count.text);
        Assert.Equal("Buy for " + Cost(1) + "$\n\nShipping " + Ship(1) + " days", label.text);
        // Ten more rows are chosen, but the cart stops at ten, holding rows 1 to 10.
        for (int r = 2; r < 12; r++) Choose(r); // ten at most
        Assert.Equal("10", count.text);
        Assert.Equal(10, rowsInCart.childCount);
        double total = Enumerable.Range(1, 10).Sum(Cost);

        EbuyOld buy = rows[0].transform.GetChild(2).GetComponent<EbuyOld>();
        // With money one short of the total, the purchase is refused: nothing is shipped and the
        // cart keeps its ten items.
        AllItems.instance.money = (float)total - 1;
        buy.buyParts();
        Assert.Empty(AllItems.instance.ItemsInShippment);
        Assert.Equal("10", count.text);

        AllItems.instance.money = 5000;
        buy.buyParts();
        Host.RunFrame();
        // Parts are shipped in cart order, dated with the shop date, and share the longest
        // shipping time.
        Assert.Equal(Enumerable.Range(1, 10).Select(r => ItemOf(rows[r], 0).name), AllItems.instance.ItemsInShippment.Select(i => i.name));
        Assert.All(AllItems.instance.ItemsInShippment, i => Assert.Equal(20090101, i.buyDate));
        Assert.Equal(Enumerable.Range(1, 10).Max(Ship), AllItems.instance.ItemsInShippment[0].shipmentTime);
        // boughtPrice holds the shown price cut to a whole number.
        Assert.Equal((int)Cost(1), AllItems.instance.ItemsInShippment[0].boughtPrice);
        // Money drops by the cart total, compared to two decimals.
        Assert.Equal((float)(5000 - (float)total), AllItems.instance.money, 2);
        Assert.Equal("0", count.text);
        Assert.Equal("", label.text);
        Assert.Equal(0, rowsInCart.childCount);
        // A completed purchase empties the cart, clears the summary and closes the container.
        Assert.Equal(0f, rowsInCart.localScale.y);
        Assert.Equal(1, PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "bought"));
        NoErrors();
    }

    [Fact]
    public void NewPartsSpawner_ListsPartsComingFromTomorrowToYearEndWithDates()
    {
        AllItems game = Scene.StartGame();
        game.otherData.year = 2010; game.otherData.month = 6; game.otherData.day = 15;
        ItemPrefabs prefabs = Scene.PartPrefabs();
        GameObject entry = Host.Prefab(new GameObject("Entry"));
        foreach (string n in new[] { "Date", "Name", "Picture" }) new GameObject(n).transform.SetParent(entry.transform, false);
        entry.transform.GetChild(0).gameObject.AddComponent<Text>();
        entry.transform.GetChild(1).gameObject.AddComponent<Text>();
        entry.transform.GetChild(2).gameObject.AddComponent<Image>();
        newPartsSpawner spawner = Make<newPartsSpawner>("Upcoming", n => { n.parts = prefabs.gameObject; n.dalis = entry; n.transformParent = new GameObject("List").transform; });
        PlayerPrefs.SetInt(game.currentSaveName + "kiekVisko", 3); // count left by an earlier scene's list
        spawner.GPU();
        // Expects GPUs released after today and up to 31 December, ordered by release date.
        var expected = game.allItems[0].Where(i => i.releaseDate > 20100615 && i.releaseDate <= 20101231).OrderBy(i => i.releaseDate).ToList();
        Assert.NotEmpty(expected);
        Transform list = spawner.transformParent;
        // Dates are shown without zero padding, so 20100720 reads as 2010-7-20.
        Assert.Equal(expected.Select(i => i.name + " " + i.releaseDate / 10000 + "-" + i.releaseDate / 100 % 100 + "-" + i.releaseDate % 100),
            Enumerable.Range(0, list.childCount).Select(c => list.GetChild(c).GetChild(1).GetComponent<Text>().text + " " + list.GetChild(c).GetChild(0).GetComponent<Text>().text));
        spawner.CPU(); // the next list replaces this one
        Host.FlushDestroyed();
        Assert.Equal(game.allItems[5].Count(i => i.releaseDate > 20100615 && i.releaseDate <= 20101231), list.childCount);
        NoErrors();
    }

    [Fact]
    public void PartSorting1_ShowsTheTypesGroupsAndItsValueBoxesHideSlotsByVramAndClock()
    {
        AllItems game = Scene.StartGame();
        game.otherData.year = 2010;
        game.GenerateAvailableParts();
        // Setting each price to the release price makes the price band predictable.
        foreach (Item i in game.AvailableItems[0]) i.currentPrice = i.releasePrice;
        GameObject frame = Host.Prefab(new GameObject("Frame"));
        ShopItemFrame f = frame.AddComponent<ShopItemFrame>();
        f.image = frame.AddComponent<Image>();
        // Both case views share one Image, and all frame texts share one Text, which is enough for
        // spawning.
        f.image2 = f.image3 = new GameObject("CaseViews").AddComponent<Image>();
        f.image2.transform.SetParent(frame.transform, false);
        f.Name = f.Specs = f.Specs2 = f.Shippment = f.Cost = frame.AddComponent<Text>();
        f.LockedButton = f.LockedBackground = new GameObject("Locked");
        f.LockedButton.transform.SetParent(frame.transform, false);
        PartSpawner shop = Make<PartSpawner>("PartSpawner", p =>
        {
            p.itemSlot = frame; p.placeToSpawn = new GameObject("Grid"); p.SpawnedSlots = new List<GameObject>();
            p.PageButtons = Enumerable.Range(0, 8).Select(i => new GameObject("Page" + i)).ToArray();
        });
        PartSorting1 sorting = Make<PartSorting1>("Sorting", p =>
        {
            p.partSpawnScript = shop;
            p.SortGroup = Enumerable.Range(0, 13).Select(i => new GameObject("Group" + i)).ToArray();
            p.sort_price = new GameObject("Price").AddComponent<InputField>();
            p.sort_gpu_vram = new GameObject("VRAM").AddComponent<InputField>();
            p.sort_gpu_clockSpeed = new GameObject("Clock").AddComponent<InputField>();
            p.gpu_memoryType = new List<string>();
        });
        List<Item> gpus = game.AvailableItems[0];
        shop.RefreshPages(gpus);
        sorting.ItemTypeSelected(0);
        // Selecting GPUs shows only sort groups 3, 4 and 5.
        Assert.Equal(new[] { 3, 4, 5 }, Enumerable.Range(0, 13).Where(i => sorting.SortGroup[i].activeSelf));

        sorting.sort_gpu_vram.text = "1000";
        sorting.GPU_VRAMValueChanged(); // compared ClockSpeed
        // A slot stays active when its card has at least the typed VRAM.
        Assert.Equal(gpus.Select(g => ((GPU)g).VRAM >= 1000), shop.SpawnedSlots.Take(gpus.Count).Select(o => o.activeSelf));
        Assert.Contains(false, shop.SpawnedSlots.Take(gpus.Count).Select(o => o.activeSelf));
        // Refreshing the pages reactivates every slot, so the clock filter starts from the full
        // listing.
        shop.RefreshPages(gpus);
        sorting.sort_gpu_clockSpeed.text = "600";
        sorting.GPU_ClockSpeedValueChanged();
        Assert.Equal(gpus.Select(g => ((GPU)g).ClockSpeed >= 600), shop.SpawnedSlots.Take(gpus.Count).Select(o => o.activeSelf));

        Item[] Shown() => shop.SpawnedSlots.Where(o => o.activeSelf).Select(o => o.GetComponent<ShopItemFrame>().item).ToArray();
        sorting.sort_gpu_vram.text = sorting.sort_gpu_clockSpeed.text = "";
        // Empty boxes impose no limit.
        sorting.Filter(); // empty boxes: every card is listed
        Assert.Equal(gpus, Shown());
        sorting.sort_price.text = "100";
        sorting.PriceToggleChanged(); // less-than on: cards at or below 100 $
        // The price box keeps cards costing 100 $ or less.
        Assert.Equal(gpus.Where(g => g.currentPrice <= 100), Shown());
        sorting.sort_gpu_clockSpeed.text = "600";
        // The clock filter works on what is already shown, so it adds to the price filter instead
        // of replacing it.
        sorting.GPU_ClockSpeedValueChanged(); // on the price-filtered listing, by the card each slot holds
        Assert.Equal(gpus.Where(g => g.currentPrice <= 100 && ((GPU)g).ClockSpeed >= 600), Shown());
        NoErrors();
    }

    /// <summary>Scene 4 started, then the category button: the rows with their shown prices.</summary>
    static List<GameObject> Started(spawnParts s, int index)
    {
        // The first frame runs the shop's start-up; the frame after listing lets the rows compute
        // their prices.
        Host.RunFrame();
        List<GameObject> rows = List(s, index);
        Host.RunFrame();
        return rows;
    }

    /// <summary>Groups (a, b) and (c, d) of one category: ticks in a group add up, the other group narrows,
    /// and unticking the last of either group rebuilds the list from the other one.</summary>
    static void TwoGroups<TInfo>(spawnParts s, List<GameObject> rows, string a, string b, string c, string d,
        Func<TInfo, bool> pa, Func<TInfo, bool> pb, Func<TInfo, bool> pc, Func<TInfo, bool> pd)
    {
        void Tick(string n, bool on) => T(s, n).isOn = on;
        Func<TInfo, bool> ab = i => pa(i) || pb(i);
        // Ticks a then b within group one, then c and d within group two, checking after each
        // tick.
        Tick(a, true); Shows(rows, pa);
        Tick(b, true); Shows(rows, ab);
        Tick(c, true); Shows<TInfo>(rows, i => ab(i) && pc(i));
        Tick(d, true); Shows<TInfo>(rows, i => ab(i) && (pc(i) || pd(i)));
        // Unticking c leaves group two as d alone.
        Tick(c, false); Shows<TInfo>(rows, i => ab(i) && pd(i));
        Tick(d, false); Shows(rows, ab);
        // After group two is cleared and c ticked again, unticking a leaves b narrowed by c.
        Tick(c, true); Tick(a, false); Shows<TInfo>(rows, i => pb(i) && pc(i));
        // When the last of group one goes, the list is rebuilt from group two alone.
        Tick(b, false); Shows(rows, pc);
        Tick(c, false); Assert.All(rows, r => Assert.True(r.activeSelf));
    }

    [Fact]
    public void GpuFilters_MemoryTypesAndVramBandsCombineAndThePriceBandKeepsGddr5x()
    {
        spawnParts s = Shop(20170601);
        List<GameObject> rows = Started(s, 1);
        TwoGroups<GraphicsCardInfo>(s, rows, "gddr5", "gddr3", "gb1", "gb2", g => g.MemoryType == "GDDR5", g => g.MemoryType == "GDDR3",
            g => g.VRAM < 1555, g => g.VRAM > 1555 && g.VRAM < 2555);
        Dropdown band = s.kainos.GetComponent<Dropdown>();
        T(s, "gddr5x").isOn = true;
        // Band 6 keeps cards priced from 700 up.
        band.value = 6;
        Shows<GraphicsCardInfo>(rows, g => g.MemoryType == "GDDR5X" && g.GetComponent<Price>().price >= 700);
        band.value = 0; // the band's rebuild left gddr5x out: no card showed
        Shows<GraphicsCardInfo>(rows, g => g.MemoryType == "GDDR5X");
        // Listing again unticks every filter; gddr3 then shows only GDDR3 cards.
        rows = List(s, 1); // the category button unticks all; gddr5x stayed ticked and counted
        T(s, "gddr3").isOn = true;
        Shows<GraphicsCardInfo>(rows, g => g.MemoryType == "GDDR3");
        NoErrors();
    }

    [Fact]
    public void RamFilters_TypesAndSizesCombine()
    {
        spawnParts s = Shop(20160101);
        TwoGroups<RAMInfo>(s, Started(s, 3), "DDR3", "DDR4", "ram4", "ram8", r => r.Type == "DDR3", r => r.Type == "DDR4",
            r => r.Capacity == 4, r => r.Capacity == 8);
        NoErrors();
    }

    [Fact]
    public void DriveFilters_OneKindAtATimeItsSizeBandsAddUpAndSsdBandsKeepThePriceBand()
    {
        // On this date every drive is stored in GB, so Storage compares directly.
        spawnParts s = Shop(20090101); // before the first drive stored in TB
        List<GameObject> rows = Started(s, 4);
        bool Hdd(DATAInfo d) => d.Type == "HDD";
        T(s, "hdd").isOn = true;
        Shows<DATAInfo>(rows, Hdd);
        T(s, "gb500").isOn = true;
        // gb500 keeps HDDs below 500 and hddtb2 keeps those from 1000 up; ticked bands add up.
        Shows<DATAInfo>(rows, d => Hdd(d) && d.Storage < 500);
        T(s, "hddtb2").isOn = true;
        Shows<DATAInfo>(rows, d => Hdd(d) && (d.Storage < 500 || d.Storage >= 1000));
        T(s, "gb500").isOn = false;
        T(s, "hddtb1").isOn = true;
        // hddtb1 and hddtb2 together cover every HDD of 500 or more.
        Shows<DATAInfo>(rows, d => Hdd(d) && d.Storage >= 500);
        T(s, "hddtb2").isOn = false;
        T(s, "hddtb1").isOn = false;
        Shows<DATAInfo>(rows, Hdd);
        T(s, "hddtb1").isOn = true;
        T(s, "ssd").isOn = true; // the kinds exclude each other: hdd and its sizes go off
        Assert.False(T(s, "hdd").isOn || T(s, "hddtb1").isOn);
        Shows<DATAInfo>(rows, d => !Hdd(d));
        T(s, "ssd").isOn = false;
        Assert.All(rows, r => Assert.True(r.activeSelf));

        // By mid-2013 enough SSDs are listed for the size and price bands to differ.
        AllItems.instance.otherData.year = 2013; AllItems.instance.otherData.month = 6;
        rows = Started(s, 4);
        bool Cheap(DATAInfo d) => d.GetComponent<Price>().price < 100;
        T(s, "ssd").isOn = true;
        T(s, "gb128").isOn = true;
        Shows<DATAInfo>(rows, d => !Hdd(d) && d.Storage < 128);
        // Band 1 keeps parts cheaper than 100.
        s.kainos.GetComponent<Dropdown>().value = 1;
        T(s, "gb256").isOn = true; // the size handler re-applies the band
        Shows<DATAInfo>(rows, d => !Hdd(d) && d.Storage < 256 && Cheap(d));
        // At least one small SSD is hidden by the price band alone, so the band is really applied.
        Assert.Contains(rows, r => !r.activeSelf && !Hdd(r.GetComponentInChildren<DATAInfo>()) && r.GetComponentInChildren<DATAInfo>().Storage < 256);
        s.kainos.GetComponent<Dropdown>().value = 0;
        Shows<DATAInfo>(rows, d => !Hdd(d) && d.Storage < 256);
        T(s, "gb128").isOn = false;
        T(s, "gb256").isOn = false;
        Shows<DATAInfo>(rows, d => !Hdd(d));
        T(s, "ssd").isOn = false;
        Assert.All(rows, r => Assert.True(r.activeSelf));
        NoErrors();
    }

    [Fact]
    public void DriveSizeBands_BringTBDrivesToGB()
    {
        spawnParts s = Shop(20150101); // 2 to 6 TB drives and a 1 TB SSD are out
        List<GameObject> rows = Started(s, 4);
        // Drives stored in TB are converted at 1000 GB per TB: a 2 TB drive counts as 2000.
        int GB(DATAInfo d) => d.StorageInGB ? d.Storage : d.Storage * 1000;
        T(s, "hdd").isOn = true;
        T(s, "gb500").isOn = true;
        Shows<DATAInfo>(rows, d => d.Type == "HDD" && GB(d) < 500);
        T(s, "ssd").isOn = true;
        T(s, "ssdtb1").isOn = true;
        // ssdtb1 keeps SSDs from 512 GB up.
        Shows<DATAInfo>(rows, d => d.Type != "HDD" && GB(d) >= 512);
        NoErrors();
    }

    [Fact]
    public void PsuAndPriceBands_PowerBandsAddUpThePriceBandNarrowsAndBandZeroShowsAllPrices()
    {
        spawnParts s = Shop(20100601);
        List<GameObject> rows = Started(s, 5);
        Dropdown band = s.kainos.GetComponent<Dropdown>();
        void Tick(string n, bool on) { T(s, n).isOn = on; s.changePrice(); } // changePrice: the toggle's second listener
        // Power bands are half-open: p500 covers 300 to 499 and p1000 covers 700 to 999.
        bool In(PSUInfo p, int lo, int hi) => p.MaximumPower >= lo && p.MaximumPower < hi;
        bool Ticked(PSUInfo p) => In(p, 300, 500) || In(p, 700, 1500);
        double Cost(PSUInfo p) => p.GetComponent<Price>().price;
        Tick("p1000", true);
        Shows<PSUInfo>(rows, p => In(p, 700, 1000));
        Tick("p500", true);
        Shows<PSUInfo>(rows, p => In(p, 300, 500) || In(p, 700, 1000));
        band.value = 2;
        // Band 2 keeps prices from 100 up to, but not including, 200.
        Shows<PSUInfo>(rows, p => In(p, 700, 1000) && Cost(p) >= 100 && Cost(p) < 200);
        Tick("p1500", true);
        Shows<PSUInfo>(rows, p => In(p, 700, 1500) && Cost(p) >= 100 && Cost(p) < 200);
        band.value = 1;
        // Band 1 keeps prices below 100, across every ticked power band.
        Shows<PSUInfo>(rows, p => Ticked(p) && Cost(p) < 100);
        band.value = 0;
        Shows<PSUInfo>(rows, Ticked);
        band.value = 1;
        Tick("p500", false); Tick("p1000", false); Tick("p1500", false);
        // With every power band unticked, only the price band limits the list.
        Shows<PSUInfo>(rows, p => Cost(p) < 100);
        band.value = 0;
        Assert.All(rows, r => Assert.True(r.activeSelf));
        NoErrors();
    }
}
