/*
 * Builds a working store scene by hand and drives it: the shelves and list panels, the part detail
 * window, buying, and unlocking locked parts by a rewarded ad. OpenStore starts a game and loads
 * scene 1. It then creates every object the store scripts reach, links them to one another, and
 * runs two frames so the Start methods fill the shelves. Tests act through Store1: Button picks a
 * shelf button by part type and position, Select presses it, and the asserts read the resulting
 * labels, active states and stored keys. PutOnShelf adds one extra stocked part with its own
 * button for the locked-part cases.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Area E: the store, scene 1 (shelves, part details, buying, unlocking by an ad).</summary>
public class StoreTests : GameTest
{
    /// <summary>
    /// Creates an object carrying a Text that holds the given text.
    /// </summary>
    static Text Label(string name, Transform parent = null, string text = "") { Text t = Obj(name, parent).AddComponent<Text>(); t.text = text; return t; }
    /// <summary>
    /// The component is added while its object is inactive, and Unity holds back its Awake and
    /// OnEnable until activation, so container is already set when they run.
    /// </summary>
    static T Anim<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = Obj(name, parent);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        if (c is InfoTextAnim i) i.container = (RectTransform)go.transform;
        if (c is MoveScaleAnchored m) m.container = (RectTransform)go.transform;
        go.SetActive(true);
        return c;
    }

    /// <summary>Scene 1 as the store code reads it.</summary>
    class Store1
    {
        public AllItems game;
        public ShopScrollList shelves;
        public Store store;
        public Buying buyer;
        public ShopAdManager ads;
        /// <summary>
        /// Returns child i of type's shelf content, which is the i-th button made for that part
        /// type.
        /// </summary>
        public GameObject Button(int type, int i) => shelves.StorePlace[type].transform.GetChild(i).gameObject;
        public void Select(GameObject button) => button.GetComponent<PartButton>().PartSelected();
    }

    static Store1 OpenStore(System.Action<AllItems> beforeStart = null)
    {
        // With no result set, every ad show fails until a test picks a result; E4 checks the
        // failure message.
        Advertisement.NextShowResult = null;
        Store1 s = new Store1 { game = Scene.StartGame() };
        AllItems game = s.game;
        PlayerPrefs.SetInt(game.currentSaveName + "tutStage", -1); // tutorial closed
        SceneManager.LoadScene(1);
        // This runs after the load is requested but before any store object exists, so stock
        // changes are in place when the shelves build their buttons.
        beforeStart?.Invoke(game);

        // The shelf button prefab: 0 frame (ItemFrame; case front and panel below it), 1 art, 2 price, 3 name.
        GameObject prefab = Host.Prefab(new GameObject("PartButton"));
        GameObject frame = Obj("Frame", prefab.transform);
        frame.AddComponent<Image>();
        frame.AddComponent<ItemFrame>();
        // Two hidden views sit under the frame; for a case, the first one (the front) is turned
        // on.
        for (int c = 0; c < 2; c++) { GameObject v = Obj("View" + c, frame.transform); v.AddComponent<Image>(); v.SetActive(false); }
        Obj("Art", prefab.transform).AddComponent<Image>();
        Label("Price", prefab.transform);
        Label("Name", prefab.transform);
        prefab.AddComponent<Button>();
        PartButton pb = prefab.AddComponent<PartButton>();
        // Each button's AudioSource counts plays, which E2 reads through PlayCount.
        pb.SoundSource = prefab.AddComponent<AudioSource>();

        // Store and Buying share this tutorial; its panel and texts are the objects they use.
        TutorialManager tutorial = Make<TutorialManager>("Tutorial", t =>
        {
            t.Anim = Anim<MoveScaleAnchored>("TutorialPanel");
            t.animButtonTxt = Label("TutorialButton");
            t.txt_Title = Label("TutorialTitle");
            t.txt_Text = Label("TutorialText");
        });

        // The sliding list panels as Store numbers them (1 GPU .. 6 CPU, 7 case, 8 bridge .. 12 thermal;
        // 0 is none); each holds a header (child 0) and the content its part type's buttons go in.
        MoveTowards[] lists = Enumerable.Range(0, 13).Select(j => Anim<MoveTowards>("List" + j)).ToArray();
        s.shelves = Make<ShopScrollList>("ShopScrollList", l =>
        {
            l.buttonPrefab = prefab;
            l.StorePlace = Enumerable.Range(0, 13).Select(t =>
            {
                // Traced mapping: types 0..6 go in lists[1..7], so GPU 0 lands in List1 and case 6
                // in List7. Type 7 goes in a separate Skins object and types 8..12 in
                // lists[8..12], which leaves lists[0] empty.
                Transform panel = t == 7 ? Obj("Skins").transform : lists[t < 7 ? t + 1 : t].transform;
                Obj("Header", panel);
                return Obj("Content", panel);
            }).ToArray();
            // Restock labels start hidden with only their prefix; the shelves are expected to
            // complete and show the label for an empty type.
            l.RestockTxt = Enumerable.Range(0, 13).Select(j => { Text t = Label("Restock" + j, null, "Restock in: "); t.gameObject.SetActive(false); return t; }).ToArray();
        });

        // The part window: child 5 holds the price at its child 1.
        MoveTowards window = Anim<MoveTowards>("PartInfo");
        // Six rows are made so that child 5 exists, with its label at child 0 and the cost at
        // child 1.
        for (int c = 0; c < 6; c++) Obj("Row" + c, window.transform);
        Obj("Label", window.transform.GetChild(5));
        Label("Cost", window.transform.GetChild(5));

        s.store = Make<Store>("Store", st => { st.PartInfoAnim = window; st.StoreListAnim = lists; st.tutorial = tutorial; });

        // Each spec row gets its own parent, and the tests judge a row's visibility by that
        // parent's activeSelf.
        Text[] Rows(string name) => Enumerable.Range(0, 6).Select(r => Label(name + r, Obj(name + "Row" + r).transform)).ToArray();
        s.buyer = Make<Buying>("StoreBuyer", b =>
        {
            b.PartSpecstext = Rows("Spec");
            b.PartSpecstext2 = Rows("Value");
            b.PowerTxt = Label("Power");
            b.TempTxt = Label("Temp");
            b.cashScript = game.GetComponent<Cash>();
            // Both store fields point at the same Store.
            b.storeScript = b.StoreScript = s.store;
            b.windowAnim = window;
            b.specsTextAnim = Anim<InfoTextAnim>("Specs");
            b.specsTextAnim2 = Anim<InfoTextAnim>("Specs2");
            b.ShopSpawnScript = s.shelves;
            // The part frame gets its InfoTextAnim set up the same way Anim does it, then two view
            // children; child 0 is the view that a case selection shows.
            b.ItemFrame = Obj("PartFrame");
            b.ItemFrame.AddComponent<Image>();
            b.ItemFrame.SetActive(false);
            InfoTextAnim frameAnim = b.ItemFrame.AddComponent<InfoTextAnim>();
            frameAnim.container = (RectTransform)b.ItemFrame.transform;
            b.ItemFrame.SetActive(true);
            for (int c = 0; c < 2; c++) Obj("FrameView" + c, b.ItemFrame.transform).AddComponent<Image>();
            b.tutorial = tutorial;
            b.BuyButtonLocked = Obj("BuyButtonLocked");
        });
        s.ads = Make<ShopAdManager>("ShopAdManager", a =>
        {
            // The ad window and the warning start hidden; the tests expect them to open only
            // through the ad flow.
            a.AdWindow = Obj("AdWindow");
            a.AdWindow.SetActive(false);
            a.AdButton = Obj("AdButton");
            a.ItemImage = Obj("AdImage").AddComponent<Image>();
            a.AdWarningTxt = Label("AdWarning");
            a.AdWarningTxt.gameObject.SetActive(false);
            a.ItemText = Label("AdItem");
            a.Available = Obj("Available");
            a.Unavailable = Obj("Unavailable");
            a.buyScript = s.buyer;
        });
        // The buyer's link back to the ad manager is set once both exist.
        s.buyer.adManager = s.ads;
        Host.RunFrames(2); // the shelves' Start makes the buttons; theirs runs the frame after
        return s;
    }

    // ---------- E1 ----------

    [Fact]
    public void E1_ShelvesAndPanels()
    {
        // Emptying type 8 before the shelves build means its restock label must appear.
        Store1 s = OpenStore(game => game.ItemsInStock[8].Clear());
        AllItems game = s.game;
        // Each type other than 7 has exactly one button per stocked part.
        for (int j = 0; j < 13; j++)
            if (j != 7) Assert.Equal(game.ItemsInStock[j].Count, s.shelves.StorePlace[j].transform.childCount);
        Item gpu = game.ItemsInStock[0][0];
        GameObject first = s.Button(0, 0);
        // The first button's frame refers to the very stock object, not a copy.
        Assert.Same(gpu, first.transform.GetChild(0).GetComponent<ItemFrame>().item);
        Assert.Equal("Price: " + gpu.currentPrice, first.transform.GetChild(2).GetComponent<Text>().text);
        Assert.Equal(gpu.name, first.transform.GetChild(3).GetComponent<Text>().text);
        Assert.True(s.Button(6, 0).transform.GetChild(0).GetChild(0).gameObject.activeSelf); // case front
        Assert.Equal("Restock in: " + game.otherData.daysUntilRestock + " days", s.shelves.RestockTxt[8].text);
        Assert.True(s.shelves.RestockTxt[8].gameObject.activeSelf);
        Assert.False(s.shelves.RestockTxt[0].gameObject.activeSelf);

        // Pressing list 2 opens StoreListAnim[2]; with list 3 and the part window also moved
        // forward, IfDown must send both back while list 2 stays forward.
        s.store.PressedOnItemStore(2);
        s.store.StoreListAnim[3].MoveForward();
        s.store.PartInfoAnim.MoveForward();
        s.store.IfDown();
        Assert.True(s.store.StoreListAnim[2].moveforward);
        Assert.True(s.store.StoreListAnim[3].movebackward);
        Assert.True(s.store.PartInfoAnim.movebackward);
        // Quitting the store sends list 2 back.
        s.store.StoreQuit();
        Assert.True(s.store.StoreListAnim[2].movebackward);
        NoErrors();
    }

    // ---------- E2 ----------

    [Fact]
    public void E2_PartDetails()
    {
        Store1 s = OpenStore();
        GPU gpu = (GPU)s.game.ItemsInStock[0][0];
        s.Select(s.Button(0, 0));
        Buying b = s.buyer;
        // A GPU fills five label rows and hides the sixth.
        Assert.Equal(new[] { "VRAM: ", "Clock speed: ", "Shader cores: ", "Bandwith: ", "Memory type: " }, b.PartSpecstext.Take(5).Select(t => t.text));
        Assert.Equal(gpu.VRAM + " MB", b.PartSpecstext2[0].text);
        Assert.Equal(gpu.MemoryType, b.PartSpecstext2[4].text);
        Assert.False(b.PartSpecstext[5].transform.parent.gameObject.activeSelf);
        Assert.Equal(gpu.temp + " C", b.TempTxt.text);
        Assert.Equal(gpu.power + " W", b.PowerTxt.text);
        // The cost is read from the window's child 5, child 1, as built in OpenStore.
        Assert.Equal("Cost: " + gpu.currentPrice, b.windowAnim.transform.GetChild(5).GetChild(1).GetComponent<Text>().text);
        Assert.True(b.windowAnim.moveforward);
        Assert.False(b.BuyButtonLocked.activeSelf);
        // Each selection plays the button's sound once.
        Assert.Equal(1, s.Button(0, 0).GetComponent<PartButton>().SoundSource.PlayCount);
        NoErrors();
    }

    [Fact]
    public void DetailRowsFollowTheTypeAndLockedPartsShowTheLockedButton()
    {
        Store1 s = OpenStore();
        Buying b = s.buyer;
        bool Row(int r) => b.PartSpecstext[r].transform.parent.gameObject.activeSelf;

        s.Select(s.Button(4, 0)); // PSU: only the power row
        // A PSU reuses row 0 for its power.
        Assert.Equal(("Power: ", s.game.ItemsInStock[4][0].power + " W"), (b.PartSpecstext[0].text, b.PartSpecstext2[0].text));
        Assert.Equal(new[] { true, false, false, false, false, false }, Enumerable.Range(0, 6).Select(Row));
        s.Select(s.Button(5, 0)); // CPU: all six rows again
        Assert.All(Enumerable.Range(0, 6), r => Assert.True(Row(r)));
        Assert.Equal(((CPU)s.game.ItemsInStock[5][0]).Socket, b.PartSpecstext2[4].text);
        s.Select(s.Button(6, 0)); // case: front and panel shown on the part frame
        Assert.True(b.ItemFrame.transform.GetChild(0).gameObject.activeSelf);
        s.Select(s.Button(1, 0)); // RAM: three rows, case views hidden again
        Assert.Equal(new[] { true, true, true, false, false, false }, Enumerable.Range(0, 6).Select(Row));
        Assert.False(b.ItemFrame.transform.GetChild(0).gameObject.activeSelf);

        // A locked part not yet unlocked (AllItems.Lock is on).
        GameObject locked = PutOnShelf(s, s.game.allItems[0].First(p => p.Locked));
        // The copy is locked and not in UnlockedList, so the locked buy button shows.
        s.Select(locked);
        Assert.True(b.BuyButtonLocked.activeSelf);
        // Adding its index to UnlockedList[0], the list for GPU type 0, lifts the lock on the next
        // selection with no other change.
        s.game.UnlockedList[0].Add(locked.transform.GetChild(0).GetComponent<ItemFrame>().item.index);
        s.Select(locked);
        Assert.False(b.BuyButtonLocked.activeSelf);
        NoErrors();
    }

    /// <summary>A shelf button for a part put in stock, as ShopScrollList makes it.</summary>
    static GameObject PutOnShelf(Store1 s, Item catalogue)
    {
        // A copy of the catalogue part goes into stock, and a button from the prefab is placed in
        // that type's content with its frame item set; two frames let the new button's Start run.
        Item part = Object.Instantiate(catalogue);
        s.game.ItemsInStock[part.type].Add(part);
        GameObject button = Object.Instantiate(s.shelves.buttonPrefab, s.shelves.StorePlace[part.type].transform, false);
        button.transform.GetChild(0).GetComponent<ItemFrame>().item = part;
        Host.RunFrames(2);
        return button;
    }

    // ---------- E3 ----------

    [Fact]
    public void E3_BuyOnePart()
    {
        Store1 s = OpenStore();
        AllItems game = s.game;
        int count = game.ItemsInStock[3].Count;
        Item part = game.ItemsInStock[3][0];
        GameObject button = s.Button(3, 0);
        s.Select(button);
        s.buyer.Buy();
        // Unity destroys objects at the end of a frame, so a frame is run before the child count
        // is checked.
        Host.RunFrame();

        // With 400 starting money and a part costing 50, the money, the stored CSH float and the
        // cash label would all read 350.
        float left = 400f - (float)part.currentPrice;
        Assert.Equal(left, game.money);
        Assert.Equal(left, game.LoadFloat(0, game.currentSaveName + "CSH"));
        Assert.Equal(left + "$", game.GetComponent<Cash>().cashText.text);
        // The box gets a new Item with the same type and index, a boughtPrice equal to the shop
        // price, and a buyDate of 20090101, the start date.
        Item boxed = Assert.Single(game.ItemsInBoxes);
        Assert.NotSame(part, boxed);
        Assert.Equal((part.type, part.index, part.currentPrice, 20090101), (boxed.type, boxed.index, boxed.boughtPrice, boxed.buyDate));
        Assert.Equal(count - 1, game.ItemsInStock[3].Count);
        Assert.DoesNotContain(part, game.ItemsInStock[3]);
        // A destroyed Unity object compares as false, so the pressed button is gone.
        Assert.False(button);
        Assert.Equal(count - 1, s.shelves.StorePlace[3].transform.childCount);
        // The stored IST3 list matches the reduced stock, and the IBX list holds the one boxed
        // part.
        List<Item> saved = new List<Item>();
        game.Load(saved, game.currentSaveName + "IST3");
        Assert.Equal(count - 1, saved.Count);
        saved.Clear();
        game.Load(saved, game.currentSaveName + "IBX");
        Assert.Single(saved);
        Assert.True(s.store.PartInfoAnim.movebackward);
        NoErrors();
    }

    [Fact]
    public void TooLittleMoneyBuysNothingAndTheLastPartShowsTheRestockLabel()
    {
        // Type 12 is cut down to one part before the shelves build.
        Store1 s = OpenStore(game => game.ItemsInStock[12].RemoveRange(1, game.ItemsInStock[12].Count - 1));
        AllItems game = s.game;
        s.Select(s.Button(0, 0));
        // Half a unit short of the price: the buy must leave the money, the stock, the boxes and
        // the button unchanged.
        game.money = (float)game.ItemsInStock[0][0].currentPrice - 0.5f;
        float money = game.money;
        int count = game.ItemsInStock[0].Count;
        s.buyer.Buy();
        Host.RunFrame();
        Assert.Equal(money, game.money);
        Assert.Equal(count, game.ItemsInStock[0].Count);
        Assert.Empty(game.ItemsInBoxes);
        Assert.True(s.Button(0, 0));

        game.money = 400;
        s.Select(s.Button(12, 0));
        // Buying the last part of type 12 empties its list, so the shelf shows its restock label
        // with the days left.
        s.buyer.Buy();
        Assert.Empty(game.ItemsInStock[12]);
        Assert.Equal("Restock in: " + game.otherData.daysUntilRestock + " days", s.shelves.RestockTxt[12].text);
        Assert.True(s.shelves.RestockTxt[12].gameObject.activeSelf);
        NoErrors();
    }

    // ---------- E4 ----------

    [Fact]
    public void E4_UnlockALockedPartByAnAd()
    {
        Store1 s = OpenStore();
        // The first catalogue GPU that is locked but unlockable.
        Item catalogue = s.game.allItems[0].First(p => p.Locked && p.Unlockable);
        GameObject button = PutOnShelf(s, catalogue);
        s.Select(button);
        // The ad window opens showing the part's name with Available shown.
        s.buyer.OpenAdWithSelectedPart();
        ShopAdManager ads = s.ads;
        Assert.True(ads.AdWindow.activeSelf);
        Assert.Equal(catalogue.name, ads.ItemText.text);
        Assert.True(ads.Available.activeSelf);
        Assert.False(ads.Unavailable.activeSelf);
        Assert.False(ads.AdButton.activeSelf); // no ad is ready

        // With no result set, the show fails: a warning appears, nothing is unlocked, and the part
        // stays locked.
        ads.ShowRewardedVideo();
        Assert.True(ads.AdWarningTxt.gameObject.activeSelf);
        Assert.Equal("Video failed to show", ads.AdWarningTxt.text);
        Assert.DoesNotContain(catalogue.index, s.game.UnlockedList[0]);
        Assert.True(s.buyer.BuyButtonLocked.activeSelf);

        // A finished ad unlocks the part, stores it in the int list under nll0, closes the window,
        // hides the warning and clears the locked button.
        Advertisement.NextShowResult = ShowResult.Finished;
        ads.ShowRewardedVideo();
        Assert.Contains(catalogue.index, s.game.UnlockedList[0]);
        Assert.Contains(catalogue.index, s.game.LoadIntList(new List<int>(), "nll0"));
        Assert.False(ads.AdWindow.activeSelf);
        Assert.False(ads.AdWarningTxt.gameObject.activeSelf);
        Assert.False(s.buyer.BuyButtonLocked.activeSelf);
        NoErrors();
    }

    [Fact]
    public void SkippedAdsAndPartsThatCantBeUnlocked()
    {
        Store1 s = OpenStore();
        GameObject button = PutOnShelf(s, s.game.allItems[0].First(p => p.Locked && p.Unlockable));
        s.Select(button);
        s.buyer.OpenAdWithSelectedPart();
        // A skipped ad shows its own message, unlocks nothing and leaves the window open.
        Advertisement.NextShowResult = ShowResult.Skipped;
        s.ads.ShowRewardedVideo();
        Assert.Equal("Video was skipped", s.ads.AdWarningTxt.text);
        Assert.Empty(s.game.UnlockedList[0]);
        Assert.True(s.ads.AdWindow.activeSelf);

        // A locked CPU that cannot be unlocked shows the locked button, and its ad window offers
        // Unavailable with no ad button.
        Item fixedLock = s.game.allItems[5].First(p => p.Locked && !p.Unlockable);
        s.Select(PutOnShelf(s, fixedLock));
        Assert.True(s.buyer.BuyButtonLocked.activeSelf);
        s.buyer.OpenAdWithSelectedPart();
        Assert.False(s.ads.Available.activeSelf);
        Assert.True(s.ads.Unavailable.activeSelf);
        Assert.False(s.ads.AdButton.activeSelf);
        NoErrors();
    }
}
