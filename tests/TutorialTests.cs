/*
 * Builds just enough scene objects for each UI component through Make and the EshopTests helpers,
 * then drives them with Host frames and seconds and checks stage numbers, active windows, texts
 * and transforms. The long tutorial test keeps one started game across scenes: each Tutorial call
 * loads a scene and makes a new TutorialManager, and the saved tutStage value keyed on the save
 * name carries progress from one manager to the next, so its steps must run in the order written.
 * The other tests cover the tutorial's part stock and shop listing, info pages, ad banners, panel
 * animations, switches and material cycling, and each ends with NoErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : GameTest
{
    /// <summary>
    /// Objects start inactive so an assertion that they are active proves the code under test
    /// switched them on.
    /// </summary>
    static GameObject Hidden(string name) { GameObject g = new GameObject(name); g.SetActive(false); return g; }

    /// <summary>
    /// Every per-page array has length pages and is indexed by page number. Page i sits at (10i,
    /// -5i) with size (300+i, 200+i), so page 2 is at (20, -10). Page 1 has a null extra object, so
    /// paging from page 0 to page 2 crosses a null entry.
    /// </summary>
    static MoreInfo InfoPages(int pages)
    {
        return Make<MoreInfo>("MoreInfo", m =>
        {
            m.Tint = Hidden("Tint");
            m.TextBackground = (RectTransform)Hidden("TextBackground").transform;
            // The page test reads this Text back as TextBackground's first child, so it must stay
            // the first child added.
            EshopTests.Child<Text>(m.TextBackground.gameObject, "Text");
            m.TextBackgroundPos = Enumerable.Range(0, pages).Select(i => new Vector2(10 * i, -5 * i)).ToArray();
            m.TextBackgroundSize = Enumerable.Range(0, pages).Select(i => new Vector2(300 + i, 200 + i)).ToArray();
            m.AdditionalInfo = Enumerable.Range(0, pages).Select(i => i == 1 ? null : Hidden("Arrow" + i)).ToArray();
            // The source holds a literal backslash-n and backslash-t; the page test expects them
            // shown as a real newline and tab.
            m.Texts = Enumerable.Range(0, pages).Select(i => "Page " + i + "\\nline\\tend").ToArray();
        });
    }

    /// <summary>
    /// The save's MonthEvents array is seeded with 32 zeros only when it is empty, before the menu
    /// is made.
    /// </summary>
    static Dropdown1 TopMenu()
    {
        if (PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "MonthEvents").Length == 0)  // as Date writes them
            PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "MonthEvents", new int[32]);
        return Make<Dropdown1>("Menu", d =>
        {
            GameObject container = EshopTests.Child<Image>(d.gameObject, "Container").gameObject;
            EshopTests.Child<Button>(container, "Build");
            EshopTests.Child<Button>(container, "Benchmark");
            d.doorAnimL = new GameObject("DoorL").AddComponent<Animator>();
            d.doorAnimR = new GameObject("DoorR").AddComponent<Animator>();
            d.SwooshSound = d.gameObject.AddComponent<AudioSource>();
        });
    }

    /// <summary>The tutorial panel of one scene, as that scene's objects set it up.</summary>
    static TutorialManager Tutorial(int scene, Action<TutorialManager> setup = null)
    {
        SceneManager.LoadScene(scene);
        Dropdown1 menu = TopMenu();
        // Only scene 2 gets info pages, two of them; in every other scene moreInfo stays null.
        MoreInfo info = scene == 2 ? InfoPages(2) : null;
        return Make<TutorialManager>("Tutorial", t =>
        {
            // Ten windows, all hidden, so Windows reports exactly the ones the manager opened.
            t.TutWindows = Enumerable.Range(0, 10).Select(i => Hidden("TutWindow" + i)).ToArray();
            t.blur = Hidden("Blur");
            t.dropdown = menu;
            t.txt_Title = new GameObject("Title").AddComponent<Text>();
            t.txt_Text = new GameObject("Text").AddComponent<Text>();
            t.ButtonNext = new GameObject("Next");
            t.Anim = Make<MoveScaleAnchored>("TutorialPanel", a => a.container = (RectTransform)a.transform);
            t.animButtonTxt = new GameObject("Minimise").AddComponent<Text>();
            t.moreInfo = info;
            // The optional setup runs after all the default fields are set, so it can add fields
            // such as invScript or replace a default.
            setup?.Invoke(t);
        });
    }

    /// <summary>
    /// Pairs each window with its index and keeps the active ones in ascending order; with windows
    /// 1 and 9 active it gives {1, 9}, and an empty array when none are.
    /// </summary>
    static int[] Windows(TutorialManager t) => t.TutWindows.Select((w, i) => (w, i)).Where(x => x.w.activeSelf).Select(x => x.i).ToArray();

    [Fact]
    public void TutorialLeadsANewGameThroughEveryScene()
    {
        AllItems game = Scene.StartGame();
        string key = game.currentSaveName + "tutStage";

        TutorialManager tut = Tutorial(0);
        // One frame lets the new manager read the saved stage and open its first window with the
        // blur behind it.
        Host.RunFrame();
        Assert.Equal(0, tut.tutStage);
        Assert.True(tut.TutWindows[0].activeSelf && tut.blur.activeSelf);
        tut.StartTutorial();
        Assert.Equal("Starting out", tut.txt_Title.text);
        Assert.Equal(new[] { 1 }, Windows(tut));
        tut.NextStage();
        Assert.True(tut.dropdown.isOpen);
        Assert.False(tut.blur.activeSelf);
        tut.NextStage();
        // The saved value is what the next scene's manager starts from; the Next button is hidden
        // because this stage waits on an action elsewhere.
        Assert.Equal(3, PlayerPrefs.GetInt(key));
        Assert.Equal(new[] { 1, 2 }, Windows(tut));
        Assert.False(tut.ButtonNext.activeSelf);

        // The e-shop: a simplified listing, one part of each kind into the cart, buy.
        tut = Tutorial(4);
        EshopTests.EShop shop = EshopTests.OpenEShop(tut);
        // Set after the shop opens so listing calls from later stages reach this shop's spawner.
        tut.partSpawner = shop.Spawner;
        Assert.Equal("Eshop", tut.txt_Title.text);
        Assert.Equal(new[] { 0 }, Windows(tut));
        // Minimise leaves the panel open with "?" on its button; switching closes it and shows
        // "-".
        tut.Minimise();
        Assert.Equal((true, "?"), (tut.Anim.isOpen, tut.animButtonTxt.text));
        tut.SwitchMinimisation();
        Assert.Equal((false, "-"), (tut.Anim.isOpen, tut.animButtonTxt.text));
        // Three steps from the saved stage 3 reach 6.
        for (int i = 0; i < 3; i++) tut.NextStage();
        Assert.Equal(6, tut.tutStage);
        Assert.Equal(new[] { 2, 27, 31 }, shop.Listed());
        for (int i = 0; i < 3; i++) tut.NextStage();
        Assert.False(tut.ButtonNext.activeSelf);
        // Choosing a part moves the stage without NextStage: 6 plus three steps is 9, and the
        // choice makes it 10.
        shop.Buttons.ChoosePart(shop.Slots[0]);
        Assert.Equal(10, tut.tutStage);
        Assert.Equal(new[] { 1, 4, 126, 268, 277, 325 }, shop.Listed());
        tut.NextStage();
        shop.Buttons.ChoosePart(shop.Slots[0]);
        Assert.Equal(12, tut.tutStage);
        // The listing after stage 12 keeps the spawner's order rather than sorting, so the order
        // in this array matters.
        Assert.Equal(new[] { 9, 1, 5, 4 }, shop.Listed());
        tut.NextStage();
        shop.Buttons.ChoosePart(shop.Slots[1]);
        Assert.Equal(("BUY", 14), (tut.txt_Title.text, tut.tutStage));
        shop.Row(0).BuyCartItems();
        // Maps each shipped part to its socket or memory type, treating anything that is not a
        // board or CPU as RAM; the expected order is board, CPU, then RAM.
        Assert.Equal(new[] { "LGA775", "LGA775", "DDR2" }, game.ItemsInShippment.Select(p => p is MOBO m ? m.CPUSocket : p is CPU c ? c.Socket : ((RAM)p).Type));
        Assert.Equal(15, PlayerPrefs.GetInt(key));

        // Home: the parts arrive (Date moves the stage on) and are unboxed (a scene button).
        tut = Tutorial(0);
        Host.RunFrame();
        // Compared exactly, including the doubled single quotes and trailing space.
        Assert.Equal("Your parts haven't arrived yet, let's skip some days by pressing ''Next day'' ", tut.txt_Text.text);
        tut.NextStage();
        // Completing stages 15 and then 16 leaves 17, with window 9 shown beside window 1.
        tut.TUT_StageCompleted(15);
        Assert.Equal(16, tut.tutStage);
        tut.TUT_StageCompleted(16);
        Assert.Equal(17, tut.tutStage);
        Assert.Equal(new[] { 1, 9 }, Windows(tut));
        // Unboxing puts these four parts into stock list 0 and leaves list 5 empty.
        Assert.Equal(new[] { 1, 7, 48, 74 }, game.ItemsInStock[0].Select(p => p.index));
        Assert.Empty(game.ItemsInStock[5]);

        // The local store: the checklist moves on once every part is bought (Buying marks, Store refreshes).
        tut = Tutorial(1);
        Host.RunFrame();
        Assert.Equal("Local shop", tut.txt_Title.text);
        tut.NextStage();
        tut.NextStage();
        Assert.Contains("- PC Case\n- GPU\n", tut.txt_Text.text);
        // With five of the six listed types marked, refreshing gives 19; marking type 9 as well
        // completes the list and gives 20 with the closing message.
        foreach (int type in new[] { 6, 0, 3, 4, 12 }) tut.PartList[type] = '+';
        tut.RefreshStage();
        Assert.Equal(19, tut.tutStage);
        tut.PartList[9] = '+';
        tut.RefreshStage();
        Assert.Equal((20, "Great job! Now go home and build your PC."), (tut.tutStage, tut.txt_Text.text));

        // Home again: build the PC; each step waits for its own part.
        bool backgroundPressed = false;
        // The build stages need an inventory pointed at PC 0 and a background button; its listener
        // records whether the manager clicks it.
        tut = Tutorial(0, t =>
        {
            t.invScript = Hidden("Inventory").AddComponent<Inventory>();
            t.invScript.selectedPC = 0;
            t.backgroundButton = new GameObject("Background").AddComponent<Button>();
            t.backgroundButton.onClick.AddListener(() => backgroundPressed = true);
        });
        Host.RunFrame();
        tut.TUT_StageCompleted(20);
        tut.TUT_StageCompleted(21);
        Assert.Equal("First of all insert PC Case", tut.txt_Text.text);
        Assert.Equal(new[] { 1, 3 }, Windows(tut));
        // At stage 21 inserting type 2 moves to 22; inserts of 6 and 2 then reach the Restrictions
        // page.
        tut.TUT_PartInserted(2);
        Assert.Equal(22, tut.tutStage);
        tut.TUT_PartInserted(6);
        tut.TUT_PartInserted(2);
        Assert.Equal("Restrictions", tut.txt_Title.text);
        tut.NextStage();
        tut.TUT_PartInserted(4);
        tut.TUT_StageCompleted(26);
        tut.TUT_StageCompleted(27);
        Assert.Equal((28, "Insert CPU, thermal paste and CPU cooler"), (tut.tutStage, tut.txt_Text.text));
        // Slots are filled directly in the PC's list before each insert call, so the stage checks
        // read these contents.
        List<Item> pc = game.ItemsInSlots[0];
        pc[5] = game.allItems[5][0];
        // Stage 28 looks at the PC's slots, not only the reported type: with slot 5 alone it stays
        // at 28, and once slots 24 and 19 are filled the next insert moves it to 29.
        tut.TUT_PartInserted(5);
        Assert.Equal(28, tut.tutStage);
        pc[24] = game.allItems[12][0];
        pc[19] = game.allItems[9][0];
        tut.TUT_PartInserted(9);
        Assert.Equal(29, tut.tutStage);
        // Filling slots 0 to 4 is not enough at stage 29; only after slot 6 is filled does the
        // insert reach 30, press the background button and show window 8.
        for (int slot = 0; slot < 5; slot++) pc[slot] = game.allItems[slot][0];
        tut.TUT_PartInserted(3);
        Assert.Equal(29, tut.tutStage);
        pc[6] = game.allItems[6][0];
        tut.TUT_PartInserted(6);
        Assert.True(backgroundPressed);
        Assert.Equal((30, true), (tut.tutStage, tut.TutWindows[8].activeSelf));

        // The benchmark shows its info page; the next day at home ends the tutorial.
        tut = Tutorial(2);
        Host.RunFrame();
        // In the benchmark scene the info panel and its text background are shown after one frame.
        Assert.True(tut.moreInfo.gameObject.activeSelf && tut.moreInfo.TextBackground.gameObject.activeSelf);
        // With the NextDay flag at 1 the home scene reports the tutorial completed and saves stage
        // 31.
        PlayerPrefs.SetInt(game.currentSaveName + "NextDay", 1);
        tut = Tutorial(0);
        Host.RunFrame();
        Assert.Equal(("Tutorial completed", 31), (tut.txt_Title.text, PlayerPrefs.GetInt(key)));
        // Finishing saves -1, closes every window and removes the blur.
        tut.NextStage();
        Assert.Equal(-1, PlayerPrefs.GetInt(key));
        Assert.Empty(Windows(tut));
        Assert.False(tut.blur.activeSelf);
        NoErrors();
    }

    [Fact]
    public void TutorialStockAndListingMakeAWorkingPC()
    {
        AllItems game = Scene.StartGame();
        // The stock must be generated before listing so the store-side checks below have parts to
        // read.
        game.GenerateItemStockPartsForTutorial();
        TutorialManager tut = Tutorial(4);
        EshopTests.EShop shop = EshopTests.OpenEShop(tut);
        // Spawns one part type into the shop, then collects the items behind the slots left
        // active, in slot order.
        List<Item> Listing(int type) { shop.Spawner.TUTORIAL_SpawnPartsOfType(type); return shop.Slots.Where(s => s.activeSelf).Select(s => s.GetComponent<ShopItemFrame>().item).ToList(); }
        List<MOBO> boards = Listing(2).Cast<MOBO>().ToList();
        List<CPU> cpus = Listing(5).Cast<CPU>().ToList();
        List<RAM> rams = Listing(1).Cast<RAM>().ToList();
        Assert.Equal((3, 6, 4), (boards.Count, cpus.Count, rams.Count));
        // Each board must have at least one CPU with its socket and one RAM kit with its memory
        // type in the listing.
        Assert.All(boards, b =>
        {
            Assert.Contains(cpus, c => c.Socket == b.CPUSocket);
            Assert.Contains(rams, r => r.Type == b.DIMMType);
        });
        // A CPU also fits a board whose socket is the CPU's socket followed by "+".
        Assert.All(cpus, c => Assert.Contains(boards, b => b.CPUSocket == c.Socket || b.CPUSocket == c.Socket + "+"));

        List<List<Item>> stock = game.ItemsInStock;
        foreach (int type in new[] { 0, 3, 4, 6, 9, 12 }) Assert.NotEmpty(stock[type]);
        // Sums the highest power among listed CPUs, boards and RAM and among stock lists 0 and 3.
        int draw = cpus.Max(c => c.power) + stock[0].Max(g => g.power) + boards.Max(b => b.power) + rams.Max(r => r.power) + stock[3].Max(d => d.power);
        // Even the weakest part in stock list 4 must exceed that summed draw.
        Assert.True(stock[4].Min(p => p.power) > draw);
        // The part's name is the failure message, so a failing check names the part.
        Assert.All(stock.SelectMany(s => s).Concat(boards).Concat(cpus).Concat(rams), p => Assert.True(p.releaseDate <= 20090101, p.name));
        NoErrors();
    }

    [Fact]
    public void InfoPagesShowOneByOneAndCloseAfterTheLast()
    {
        MoreInfo info = InfoPages(3);
        // Starts inactive so ActivateInfo must switch on the panel, the tint and page 0's extra
        // object.
        info.gameObject.SetActive(false);
        info.ActivateInfo(0);
        Text text = info.TextBackground.GetChild(0).GetComponent<Text>();
        Assert.True(info.gameObject.activeSelf && info.Tint.activeSelf && info.AdditionalInfo[0].activeSelf);
        Assert.Equal(("Page 0\nline\tend", new Vector2(300, 200)), (text.text, info.TextBackground.sizeDelta));
        // Two steps reach page 2, passing page 1 whose extra object is null; page 0's object is
        // switched off and page 2's on.
        info.NextInfoPage();
        info.NextInfoPage();
        Assert.Equal(("Page 2\nline\tend", new Vector2(20, -10)), (text.text, info.TextBackground.anchoredPosition));
        Assert.False(info.AdditionalInfo[0].activeSelf);
        Assert.True(info.AdditionalInfo[2].activeSelf);
        // Stepping past the last page closes the panel, tint, text background and the current
        // page's object.
        info.NextInfoPage();
        Assert.False(info.gameObject.activeSelf || info.Tint.activeSelf || info.TextBackground.gameObject.activeSelf || info.AdditionalInfo[2].activeSelf);

        // DisableInfo closes from any page, here page 2, without stepping through the rest.
        info.ActivateInfo(2);
        info.DisableInfo();
        Assert.False(info.gameObject.activeSelf || info.Tint.activeSelf || info.AdditionalInfo[2].activeSelf);
        NoErrors();
    }

    [Fact]
    public void BannersShowTheNewestGpusAndCpusInTurn()
    {
        AllItems game = Scene.StartGame();
        ItemPrefabs prefabs = Scene.PartPrefabs();
        // Each banner is an Image with a Text child and starts at the same off-screen local
        // position.
        GameObject Banner(string name)
        {
            GameObject b = new GameObject(name);
            b.AddComponent<Image>();
            EshopTests.Child<Text>(b, "Text");
            b.transform.localPosition = new Vector2(2850, -404);
            return b;
        }
        ADSscript ads = Make<ADSscript>("Ads", a =>
        {
            a.gpuAD = Banner("GPUAd");
            a.cpuAD = Banner("CPUAd");
            a.prefabs = prefabs.gameObject;
            a.speed = 5000;
            a.PageContent = new GameObject("PageContent");
            a.rmdgpu = new Sprite { name = "rmdgpu" }; a.ai = new Sprite { name = "ai" }; a.nvidia = new Sprite { name = "nvidia" };
            a.rmdcpu = new Sprite { name = "rmdcpu" }; a.kintelis = new Sprite { name = "kintel" };
        });
        // Keeps parts of the type released no later than the cutoff whose names start with one of
        // the brands and a space, then takes up to three of the newest date and drops the first
        // word; "Brand A1" becomes "A1\n".
        string Newest(int type, params string[] brands)
        {
            Item[] parts = game.allItems[type].Where(p => p.releaseDate <= 20090101 && brands.Any(b => p.name.StartsWith(b + " "))).ToArray();
            int date = parts.Max(p => p.releaseDate);
            return string.Concat(parts.Where(p => p.releaseDate == date).Take(3).Select(p => p.name.Substring(p.name.IndexOf(' ') + 1) + "\n"));
        }
        Text gpuText = ads.gpuAD.GetComponentInChildren<Text>(), cpuText = ads.cpuAD.GetComponentInChildren<Text>();
        Vector3 onScreen = new Vector2(958, -404), gone = new Vector2(-973, -404);

        // Banners alternate on this timing: the GPU banner with one brand set after 2 s, the CPU
        // banner 4 s later while the GPU banner leaves, then the other GPU brand and then the
        // other CPU brand.
        Host.RunSeconds(2);
        Assert.StartsWith(Newest(0, "RMD", "AI"), gpuText.text);
        Assert.Equal(onScreen, ads.gpuAD.transform.localPosition);
        Host.RunSeconds(4);
        Assert.StartsWith(Newest(5, "RMD"), cpuText.text);
        Assert.Equal((onScreen, gone), (ads.cpuAD.transform.localPosition, ads.gpuAD.transform.localPosition));
        Host.RunSeconds(4);
        Assert.StartsWith(Newest(0, "RVIDIA"), gpuText.text);
        Assert.Equal((onScreen, gone), (ads.gpuAD.transform.localPosition, ads.cpuAD.transform.localPosition));
        Host.RunSeconds(4);
        Assert.StartsWith(Newest(5, "Kintel"), cpuText.text);

        // Scrolling the page content to y 600 hides both banners within one frame.
        ads.PageContent.transform.localPosition = new Vector2(0, 600);
        Host.RunFrame();
        Assert.False(ads.gpuAD.activeSelf || ads.cpuAD.activeSelf);
        NoErrors();
    }

    [Fact]
    public void PanelsAnimateToTheirTargetsAndBack()
    {
        Scene.StartGame();
        AudioSource sound = new GameObject("Sound").AddComponent<AudioSource>();
        // The panel returns to (5, 5) after its round trip; its scale starts at zero so GoForward
        // must grow it to 1.
        xyScaleAnim xy = Make<xyScaleAnim>("XY", a => { a.container = (RectTransform)a.transform; a.container.anchoredPosition = new Vector2(5, 5); a.movePos = new Vector2(100, 0); a.Sound = sound; });
        xy.container.localScale = Vector3.zero;
        MoveScale ms = Make<MoveScale>("MoveScale", a => { a.container = (RectTransform)a.transform; a.startPos = new Vector2(0, -50); a.movePos = new Vector2(0, 40); a.moveScale = new Vector2(300, 200); a.ForceStart = true; });
        MoveScaleAnchored msa = Make<MoveScaleAnchored>("Anchored", a => { a.container = (RectTransform)a.transform; a.moveScale = new Vector2(-20, -30); a.movePos = new Vector2(20, 30); });
        // The anchored position is set to 300 but the start is -300; with forceStart the object is
        // placed at the start, as the assertion below checks.
        MoveTowards mt = Make<MoveTowards>("MoveTowards", a => { ((RectTransform)a.transform).anchoredPosition = new Vector2(0, 300); a.startPosition = new Vector2(0, -300); a.speed = 1000; a.forceStart = true; a.optimise = true; });
        InfoTextAnim info = Make<InfoTextAnim>("InfoText", a => a.container = (RectTransform)a.transform);
        Assert.Equal(new Vector2(0, -50), ms.container.anchoredPosition);
        Assert.Equal(new Vector2(0, -300), ((RectTransform)mt.transform).anchoredPosition);
        Host.RunFrame();

        // All five panels run forward together, and 1.5 s is enough for each to reach its target.
        xy.GoForward(); ms.GoForward(); msa.GoForward(); mt.MoveForward(); info.GoForward();
        Host.RunSeconds(1.5f);
        Assert.Equal(1f, xy.container.localScale.x, 2);
        Assert.Equal(new Vector2(100, 0), xy.container.anchoredPosition);
        Assert.Equal(200f, ms.container.sizeDelta.y, 0);
        Assert.Equal(new Vector2(0, 40), ms.container.anchoredPosition);
        Assert.Equal((new Vector2(-20, -30), new Vector2(20, 30)), (msa.container.offsetMin, msa.container.offsetMax));
        Assert.Equal(new Vector2(0, 300), ((RectTransform)mt.transform).anchoredPosition);
        Assert.Equal(1f, info.container.localScale.y, 2);

        // GoBackForward dips the info text and restores it: its scale is below 0.1 after 0.3 s and
        // back to 1 once the run ends.
        xy.GoBack(); ms.GoBack(); msa.GoBack(); mt.MoveBackward(); info.GoBackForward();
        Host.RunSeconds(0.3f);
        Assert.True(info.container.localScale.y < 0.1f);
        Host.RunSeconds(1.5f);
        Assert.False(xy.gameObject.activeSelf);
        Assert.Equal(new Vector2(5, 5), xy.container.anchoredPosition);
        // The sound played twice, once going forward and once going back.
        Assert.Equal(2, sound.PlayCount);
        Assert.True(ms.container.sizeDelta.y < 0.1f);
        Assert.Equal(new Vector2(0, -50), ms.container.anchoredPosition);
        Assert.Equal((Vector2.zero, Vector2.zero), (msa.container.offsetMin, msa.container.offsetMax));
        Assert.Equal((Vector3)new Vector2(0, -300), mt.transform.localPosition);
        Assert.False(mt.gameObject.activeSelf);
        Assert.Equal(1f, info.container.localScale.y, 2);
        // Switch from the closed state opens the anchored panel again.
        msa.Switch();
        Host.RunSeconds(1);
        Assert.Equal(new Vector2(20, 30), msa.container.offsetMax);
        NoErrors();
    }

    [Fact]
    public void SwitchesHideToggleAndCycleTheirObjects()
    {
        // A DeactivateSelf whose Image has no sprite deactivates its object; with Disable.Image it
        // only disables the Image, and Recheck enables it once a sprite is set.
        DeactivateSelf empty = Make<DeactivateSelf>("Empty", d => d.gameObject.AddComponent<Image>());
        DeactivateSelf icon = Make<DeactivateSelf>("Icon", d => { d.gameObject.AddComponent<Image>(); d.disable = DeactivateSelf.Disable.Image; });
        DeactivateSelf shown = Make<DeactivateSelf>("Shown", d => d.gameObject.AddComponent<Image>().sprite = new Sprite());
        Host.RunFrame();
        Assert.False(empty.gameObject.activeSelf);
        Assert.True(icon.gameObject.activeSelf && shown.gameObject.activeSelf);
        Assert.False(icon.GetComponent<Image>().enabled);
        icon.GetComponent<Image>().sprite = new Sprite();
        icon.Recheck();
        Assert.True(icon.GetComponent<Image>().enabled);

        ToggleScript toggle = Make<ToggleScript>("Toggle", t => { t.objectEnabled = new GameObject("On"); t.objectDisabled = new GameObject("Off"); });
        // Each Changed call flips which of the two objects is active, starting with the enabled
        // one on.
        toggle.Changed();
        Assert.Equal((true, false), (toggle.objectEnabled.activeSelf, toggle.objectDisabled.activeSelf));
        toggle.Changed();
        Assert.Equal((false, true), (toggle.objectEnabled.activeSelf, toggle.objectDisabled.activeSelf));

        GameObject slot = Host.Prefab(new GameObject("Slot"));
        slot.AddComponent<Image>();
        Material[] materials = { new Material { name = "Plain" }, new Material { name = "Glow" }, new Material { name = "Blur" } };
        Opt_ScrollListManager list = Make<Opt_ScrollListManager>("List", l =>
        {
            // Four slots are made under Content from the prefab.
            l.Slot = slot; l.ContetntParent = new GameObject("Content").transform; l.amount = 4; l.Materials = materials;
            l.Slots = new List<GameObject>(); l.indicator = new GameObject("Indicator").AddComponent<Text>();
        });
        Host.RunFrame();
        Assert.Equal(4, list.ContetntParent.childCount);
        // No material is applied before 15 s; the first switch goes to index 1, "Glow", not index
        // 0.
        Host.RunSeconds(14.9f);
        Assert.All(list.Slots, s => Assert.Null(s.GetComponent<Image>().material));
        Host.RunSeconds(0.2f);
        Assert.Equal("Glow", list.indicator.text);
        Assert.All(list.Slots, s => Assert.Same(materials[1], s.GetComponent<Image>().material));
        Host.RunSeconds(15);
        Assert.Equal("Blur", list.indicator.text);
        Host.RunSeconds(15);                                   // past the last material, back to the first
        Assert.Equal("Plain", list.indicator.text);
        Assert.All(list.Slots, s => Assert.Same(materials[0], s.GetComponent<Image>().material));
        Host.RunSeconds(15);
        Assert.Equal("Glow", list.indicator.text);
        NoErrors();
    }

    [Fact]
    public void TutorialWaitsAtBuyWhenTheCartIsRefused()
    {
        AllItems game = Scene.StartGame();
        // Starts at stage 14, the buy step, without playing the earlier stages.
        PlayerPrefs.SetInt(game.currentSaveName + "tutStage", 14);
        TutorialManager tut = Tutorial(4);
        EshopTests.EShop shop = EshopTests.OpenEShop(tut);
        shop.Spawner.TUTORIAL_SpawnPartsOfType(5);
        foreach (int slot in new[] { 3, 4 }) shop.Buttons.ChoosePart(shop.Slots[slot]);
        // The two CPUs chosen cost more than the player has, so the purchase must be refused.
        Assert.True(shop.Cart.CartItemList.Sum(p => p.currentPrice) > game.money);
        shop.Row(0).BuyCartItems();
        Assert.Empty(game.ItemsInShippment);
        // A refused purchase ships nothing and keeps stage 14 both on the manager and in the save.
        Assert.Equal((14, 14), (tut.tutStage, PlayerPrefs.GetInt(game.currentSaveName + "tutStage")));
        NoErrors();
    }

    [Fact]
    public void TutorialListingShowsItsPartsWhenMoreThan50CpusAreOut()
    {
        AllItems game = Scene.StartGame();
        // Month 9 is used because the test expects more than 50 CPUs to be available then.
        game.otherData.month = 9;
        PlayerPrefs.SetInt(game.currentSaveName + "tutStage", 5);
        TutorialManager tut = Tutorial(4);
        EshopTests.EShop shop = EshopTests.OpenEShop(tut);
        tut.partSpawner = shop.Spawner;
        Assert.True(game.AvailableItems[5].Count > 50);
        // From stage 5 the listing still shows the three tutorial parts and clears the blur.
        tut.NextStage();
        Assert.Equal(new[] { 2, 27, 31 }, shop.Listed());
        Assert.False(tut.blur.activeSelf);
        NoErrors();
    }

    [Fact]
    public void DelayedPanelOpensAfterItsOffset()
    {
        Scene.StartGame();
        // The panel waits 0.3 s before opening but still reaches full scale within 1.5 s.
        xyScaleAnim xy = Make<xyScaleAnim>("XY", a => { a.container = (RectTransform)a.transform; a.useOffset = true; a.offset = 0.3f; });
        xy.container.localScale = Vector3.zero;
        Host.RunFrame();
        xy.GoForward();
        Host.RunSeconds(1.5f);
        Assert.True(xy.gameObject.activeSelf);
        Assert.Equal(1f, xy.container.localScale.y, 2);
        NoErrors();
    }

    [Fact]
    public void SlidingPanelStopsAtItsTarget()
    {
        Scene.StartGame();
        // With biggen off the panel only slides from (0, 400) and must stop exactly at zero rather
        // than overshoot.
        MoveScale ms = Make<MoveScale>("MoveScale", a => { a.container = (RectTransform)a.transform; a.startPos = new Vector2(0, 400); a.movePos = Vector2.zero; a.moveScale = new Vector2(300, 150); a.biggen = false; a.ForceStart = true; });
        Host.RunFrame();
        ms.GoForward();
        Host.RunSeconds(1);
        Assert.Equal(Vector2.zero, ms.container.anchoredPosition);
        NoErrors();
    }
}
