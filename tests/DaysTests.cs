/*
 * Drives the build room's Date component and the objects around it through a started game.
 * DayRoom.Start is the usual entry. It runs Scene.StartGame and lets an optional callback seed
 * state. It then writes the date into otherData and saves it, builds the Date with its UIManager,
 * menu, calendar and helpers, and runs one host frame so their start-up code reads those values.
 * Tests then call NextDay and read back the strip text, calendar and strip children, shipment and
 * crate texts, and PlayerPrefs keys under the current save's prefix. The menu, exit, intro, link
 * and mute tests call public methods and watch SceneManager.sceneLoaded, Application.OpenedURLs
 * and AudioListener.pause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The build room's day strip, calendar, menu and save bar, laid out as their classes read them.</summary>
public static class DayRoom
{
    /// <summary>
    /// Index 0 is padding so month numbers 1 to 12 index directly. February holds 28 here, so the
    /// 29th day the leap-year test expects has to be added by the code that reads this table.
    /// </summary>
    public static int[] Months() { return new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 }; }

    /// <summary>
    /// The object stays inactive while T is added, so setup fills the fields before Awake, as
    /// GameTest.Make does. Unlike Make, active false leaves it inactive, so its Awake and Start
    /// never run; Manager(false), the setup Date and the tutorial rely on this.
    /// </summary>
    public static T Comp<T>(string name, Action<T> setup = null, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        setup?.Invoke(c);
        go.SetActive(active);
        return c;
    }

    public static Text Txt(string name) { return new GameObject(name).AddComponent<Text>(); }

    /// <summary>
    /// Adds no components, and children keep their creation order, which is the order Date and
    /// Dropdown1 read by GetChild index.
    /// </summary>
    static GameObject Child(GameObject parent, string name) => GameTest.Obj(name, parent.transform);

    /// <summary>UIManager with the save bar, the setup window and what its Start reads.</summary>
    public static UIManager Manager(bool active = true)
    {
        // DayRoom.Start passes active false, so this UIManager runs none of its own start-up code
        // in the day tests and only serves as the Date's UIScript.
        return Comp<UIManager>("UIManager", u =>
        {
            u.SaveFilesTxt = Enumerable.Range(1, 3).Select(i => Txt("Save" + i)).ToArray();
            u.SaveFilesImg = Enumerable.Range(1, 3).Select(i => new GameObject("SaveImg" + i).AddComponent<Image>()).ToArray();
            u.SaveSelectedColor = Color.green;
            u.SaveNeutralColor = Color.white;
            u.MuteScript = Comp<MuteUnmute>("Mute", m => m.buttonImage = m.gameObject.AddComponent<Image>());
            u.versionTxt = Txt("Version");
            u.GameStartWindow = new GameObject("GameStartWindow");
            u.GameStartWindow.SetActive(false);
            u.SandboxStuff = new GameObject("SandboxStuff");
            u.yearField = new GameObject("Year").AddComponent<InputField>();
            u.monthField = new GameObject("Month").AddComponent<InputField>();
            u.dayField = new GameObject("Day").AddComponent<InputField>();
            u.LoadBackupConfirm = new GameObject("LoadBackupConfirm");
            u.LoadBackupTxt = Txt("LoadBackupTxt");
            u.DateScript = Comp<Date>("SetupDate", d => d.monthExample = Months(), false);
        }, active);
    }

    /// <summary>The top menu: child 0 is the container, its child 1 the event button.</summary>
    public static Dropdown1 Menu()
    {
        return Comp<Dropdown1>("Dropdown", d =>
        {
            GameObject container = Child(d.gameObject, "Container");
            // Three Button entries under the container; entry 1 is the event button whose
            // interactable flag TopMenuOpensClosesAndLoadsEachScene checks.
            for (int i = 0; i < 3; i++) Child(container, "Entry" + i).AddComponent<Button>();
            d.doorAnimL = new GameObject("DoorL").AddComponent<Animator>();
            d.doorAnimR = new GameObject("DoorR").AddComponent<Animator>();
            d.SwooshSound = new GameObject("Swoosh").AddComponent<AudioSource>();
        });
    }

    /// <summary>Date on the day strip (ScrollRect, child 3/0 the strip content) with the calendar and its helpers.</summary>
    public static Date MakeDate(UIManager ui)
    {
        Date date = Comp<Date>("Date", d =>
        {
            d.gameObject.AddComponent<ScrollRect>();
            // Strip0 to Strip2 only pad the child list so that the strip content created next
            // lands at child 3, child 0.
            for (int i = 0; i < 4; i++) Child(d.gameObject, "Strip" + i);
            Child(d.transform.GetChild(3).gameObject, "StripContent");
            d.ShipmentText = Child(new GameObject("ShipmentPanel"), "ShipmentText").AddComponent<Text>();
            d.DateContent = new GameObject("DateContent");
            d.DayPrefab = Host.Prefab(new GameObject("Day"));
            // Child 0 of each day cell starts hidden; after stepping to 2010-01-01 the first
            // calendar cell is expected to show it.
            Child(d.DayPrefab, "Today").SetActive(false);
            d.DayPrefab.AddComponent<Image>();
            d.Calendar = new GameObject("Calendar");
            // Calendar children are read by index: 1 holds the day cells, 2 the text expected to
            // show the year and 3 the month name.
            Child(d.Calendar, "Close");
            Child(d.Calendar, "Content");
            Child(d.Calendar, "MonthLabel").AddComponent<Text>();
            Child(d.Calendar, "YearLabel").AddComponent<Text>();
            d.Calendar.SetActive(false);
            d.Calendar.AddComponent<xyScaleAnim>().container = (RectTransform)d.Calendar.transform;
            // Scale starts at zero; after OpenCalendar and 50 frames the y scale is expected above
            // 0.95.
            d.Calendar.transform.localScale = Vector3.zero;
            d.monthExample = Months();
            d.yearText = Txt("DateLabel");
            d.BenchLogo = Enumerable.Range(0, 24).Select(i => new Sprite { name = "logo" + i }).ToArray();
            d.RecheckPackages = Comp<RecheckPackagesScript>("Crates", r => r.CrateCountTxt = Txt("CrateCount"));
            d.Mail = new GameObject("Mail");
            d.Mail.SetActive(false);
            d.RateWindow = new GameObject("RateWindow");
            d.RateWindow.SetActive(false);
            d.BitcoinScript = Comp<BitcoinManager>("Bitcoins", b =>
            {
                b.DateScript = d;
                b.BitcoinTxt = Txt("BTC");
                // Reads AllItems.instance, so MakeDate may only be called after Scene.StartGame
                // has made the game.
                b.cashScript = AllItems.instance.GetComponent<Cash>();
                b.BitcoinIndicators = Enumerable.Range(0, 3).Select(i => new GameObject("Mine" + i).AddComponent<Slider>()).ToArray();
                b.BTCCostIndicators = Enumerable.Range(0, 3).Select(i => new GameObject("Cost" + i)).ToArray();
                foreach (GameObject c in b.BTCCostIndicators) Child(c, "Text").AddComponent<Text>();
            });
            d.tutorial = Comp<TutorialManager>("Tutorial", t => t.tutStage = -1, false);
            d.UIScript = ui;
        });
        // Assigned after the Date object is activated but before any host frame runs, so the menu
        // is in place for the first frame.
        date.DropDownScript = Menu();
        return date;
    }

    /// <summary>A started game on the given date and the build room's day strip, started.</summary>
    public static Date Start(int year, int month, int day, Action before = null)
    {
        AllItems game = Scene.StartGame();
        // Runs once AllItems.instance exists but before the date is written and saved, so seeded
        // shipments or flags are saved together with it.
        before?.Invoke();
        game.otherData.year = year; game.otherData.month = month; game.otherData.day = day;
        // Saving matters because a restarted game (ShipmentKeepsItsDaysLeftOverARestart) and
        // LoadOtherData read the date back from the save, not from this object.
        game.SaveOtherData();
        PlayerPrefs.SetInt(game.currentSaveName + "setupCompleted", 1);
        Date date = MakeDate(Manager(false));
        // One frame runs the start-up of everything just activated; without it the strip, calendar
        // and texts stay unfilled.
        Host.RunFrame();
        return date;
    }
}

public class DaysTests : GameTest
{
    /// <summary>
    /// Per-save keys are the save name plus the key; the backup date keys and "muted" are read
    /// without this prefix.
    /// </summary>
    static string Key(string k) { return AllItems.instance.currentSaveName + k; }

    [Fact]
    public void NextDayMovesOnOverAMonthAndYearEnd()
    {
        // A fixed seed makes the random day events, which the loop below waits for, come in the
        // same order on every run.
        UnityEngine.Random.InitState(5);
        AllItems game = Scene.StartGame();
        game.otherData.year = 2009; game.otherData.month = 12; game.otherData.day = 30;
        Item part = UnityEngine.Object.Instantiate(game.allItems[0][0]);
        // Three days of shipping: the start-up frame advances one day (NextDay flag below), so the
        // strip reports 2 days left.
        part.shipmentTime = 3;
        game.ItemsInShippment.Add(part);
        // With NextDay at 1 the first frame steps 2009-12-30 to 12-31 by itself and resets the
        // flag to 0, as the asserts below check.
        PlayerPrefs.SetInt(Key("NextDay"), 1);
        PlayerPrefs.SetInt(Key("questCooldown"), 0);
        // Each row is slot, catalogue category, item index into allItems: slot 4 gets the last
        // part of category 4, slot 7 a category-1 part, slot 1 stays empty.
        int[,] rig = { { 0, 0, 0 }, { 2, 2, 0 }, { 3, 3, 0 }, { 4, 4, game.allItems[4].Length - 1 }, { 5, 5, 0 }, { 6, 6, 0 }, { 7, 1, 0 } };
        for (int r = 0; r < rig.GetLength(0); r++) game.ItemsInSlots[0][rig[r, 0]] = UnityEngine.Object.Instantiate(game.allItems[rig[r, 1]][rig[r, 2]]);
        game.otherData.buildPower[0] = 350;
        PlayerPrefs.SetFloat(Key("BitcoinMine0"), 0.5f);
        Date date = DayRoom.MakeDate(DayRoom.Manager(false));
        Host.RunFrame();
        Assert.Equal("2009-12-31", date.yearText.text);
        Assert.Equal(0, PlayerPrefs.GetInt(Key("NextDay")));
        // The benchmark stamp is the date packed as year*10000 + month*100 + day: 2009*10000 +
        // 12*100 + 31 = 20091231.
        Assert.Equal(20091231, PlayerPrefs.GetInt(Key("didBenchmarkDate")));
        Assert.Equal("Shipment will come in: 2 days", date.ShipmentText.text);

        date.NextDay();
        Assert.Equal("2010-01-01", date.yearText.text);
        // The backup date keys carry no save prefix, so they follow whichever save stepped last.
        Assert.Equal((2010, 1, 1), (PlayerPrefs.GetInt("BckpYear"), PlayerPrefs.GetInt("BckpMonth"), PlayerPrefs.GetInt("BckpDay")));
        Assert.Equal("2010", date.Calendar.transform.GetChild(2).GetComponent<Text>().text);
        Assert.Equal("January", date.Calendar.transform.GetChild(3).GetComponent<Text>().text);
        // Replaced cells are destroyed at the end of a frame, so without flushing the old month's
        // cells would still be counted.
        Host.FlushDestroyed();
        Assert.Equal(31, date.Calendar.transform.GetChild(1).childCount);
        Assert.Equal(31, date.DateContent.transform.childCount);
        Assert.True(date.Calendar.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.activeSelf);

        // Each stepped day should cost exactly 0.5, so 12 days must leave money lower by 6.0,
        // checked to 3 decimals.
        float money = game.money;
        int days = 0;
        bool restocked = false, mailed = false;
        int mails = PlayerPrefs.GetInt(Key("ungeneratedLetters"));
        // Steps at most 40 days, stopping once a restock, a shown mail and the shipped part in a
        // box have all been seen.
        for (int i = 0; i < 40 && !(restocked && mailed && game.ItemsInBoxes.Count > 0); i++)
        {
            // The list is captured before stepping; event 100 must replace it with a new list
            // object, and every other event must keep it.
            List<Item> gpus = game.ItemsInStock[0];
            date.NextDay();
            days++;
            int ev = PlayerPrefs.GetInt(Key("dayEvent"));
            Assert.Equal(PlayerPrefsX.GetIntArray(Key("MonthEvents"))[date.day], ev);
            Assert.Equal(ev == 100, !ReferenceEquals(gpus, game.ItemsInStock[0]));
            restocked |= ev == 100;
            int letters = PlayerPrefs.GetInt(Key("ungeneratedLetters"));
            // When the letter count grows, ungeneratedIDs must hold one id per letter, the newest
            // being 10, and questCooldown must be set to 15.
            if (letters > mails)
            {
                mailed = date.Mail.activeSelf;
                int[] ids = PlayerPrefsX.GetIntArray(Key("ungeneratedIDs"));
                Assert.Equal((letters, 10), (ids.Length, ids[letters - 1]));
                Assert.Equal(15, PlayerPrefs.GetInt(Key("questCooldown")));
            }
            mails = letters;
        }
        Assert.True(restocked && mailed);
        Assert.Equal(money - 0.5f * days, game.money, 3);
        Assert.True(game.Bitcoins > 0 || PlayerPrefs.GetFloat(Key("BitcoinMine0")) > 0.5f);
        Assert.Same(part, Assert.Single(game.ItemsInBoxes));
        Assert.Empty(game.ItemsInShippment);
        Assert.Equal("1", date.RecheckPackages.CrateCountTxt.text);
        Assert.False(date.ShipmentText.transform.parent.gameObject.activeSelf);

        // A fresh OtherData filled by LoadOtherData proves NextDay saved each day rather than only
        // changing memory.
        game.otherData = new OtherData();
        game.LoadOtherData();
        Assert.Equal((2010, date.month, date.day), (game.otherData.year, game.otherData.month, game.otherData.day));
        Assert.Equal(string.Format("2010-{0:00}-{1:00}", date.month, date.day), date.yearText.text);
        NoErrors();
    }

    [Fact]
    public void LeapFebruaryOf2012HasItsTwentyNinthDay()
    {
        // Starting on the 27th with no NextDay flag keeps that day, so two steps reach 2012-02-29
        // and a third rolls over to March 1.
        Date date = DayRoom.Start(2012, 2, 27);
        NoErrors();
        Assert.Equal(29, date.Calendar.transform.GetChild(1).childCount);
        Assert.Equal(2, PlayerPrefsX.GetIntArray(Key("monthEvents"))[29]);
        date.NextDay();
        Assert.Equal("2012-02-28", date.yearText.text);
        date.NextDay();
        Assert.Equal("2012-02-29", date.yearText.text);
        Assert.Equal(102, PlayerPrefs.GetInt(Key("dayEvent")));
        date.NextDay();
        Assert.Equal("2012-03-01", date.yearText.text);
        NoErrors();
    }

    [Fact]
    public void ShipmentKeepsItsDaysLeftOverARestart()
    {
        // The part is added before the start date is saved; after one step its three days become 2
        // left.
        Item part = null;
        Date date = DayRoom.Start(2009, 1, 1, () =>
        {
            part = UnityEngine.Object.Instantiate(AllItems.instance.allItems[0][0]);
            part.shipmentTime = 3;
            AllItems.instance.ItemsInShippment.Add(part);
        });
        date.NextDay();
        Assert.Equal("Shipment will come in: 2 days", date.ShipmentText.text);
        // Clears the engine and the game instance to imitate a restart; the new game must read the
        // 2 days left from the save.
        Host.Reset();
        AllItems.instance = null;
        date = DayRoom.Start(2009, 1, 2);
        Assert.Equal("Shipment will come in: 2 days", date.ShipmentText.text);
        date.NextDay();
        date.NextDay();
        // Compared by index because the reloaded part is a new object, not the one added before
        // the restart.
        Assert.Equal(part.index, Assert.Single(AllItems.instance.ItemsInBoxes).index);
        NoErrors();
    }

    [Fact]
    public void RestockOnAReleaseDayOffersThePartsOfThatDay()
    {
        // Stepping from April 14 to April 15, 2011 must fire event 100 and offer the part with
        // index 60 among category 0.
        Date date = DayRoom.Start(2011, 4, 14);
        date.NextDay();
        Assert.Equal(100, PlayerPrefs.GetInt(Key("dayEvent")));
        Assert.Contains(AllItems.instance.AvailableItems[0], p => p.index == 60);
        NoErrors();
    }

    [Fact]
    public void MonthlyEventFallsOnTheLastDayOfALeapFebruary()
    {
        // Stepping from January 31 into February 2012 must write event 2 on day 29 of the new
        // month's table.
        DayRoom.Start(2012, 1, 31).NextDay();
        Assert.Equal(2, PlayerPrefsX.GetIntArray(Key("monthEvents"))[29]);
        NoErrors();
    }

    [Fact]
    public void CalendarOpensAndClosesAndTheMailLightOpensTheMail()
    {
        // The unredEmail flag is set before the first frame, so the mail light is already shown
        // after start-up.
        Date date = DayRoom.Start(2009, 1, 1, () => PlayerPrefsX.SetBool(Key("unredEmail"), true));
        Assert.True(date.Mail.activeSelf);

        date.OpenCalendar();
        Host.RunFrames(50);
        Assert.True(date.Calendar.activeSelf);
        Assert.True(date.Calendar.transform.localScale.y > 0.95f);
        date.CloseCalendar();
        Host.RunFrames(50);
        Assert.False(date.Calendar.activeSelf);

        var loaded = new List<int>();
        SceneManager.sceneLoaded += (s, m) => loaded.Add(s.buildIndex);
        date.PressedOnUnredMail();
        // The default of true means a false result proves PressedOnUnredMail wrote the flag, not
        // that it was missing.
        Assert.False(PlayerPrefsX.GetBool(Key("unredEmail"), true));
        Assert.Equal(new[] { 5 }, loaded);
        NoErrors();
    }

    [Fact]
    public void EventsListShowsTheComingSpecialEventsWithTheirDates()
    {
        DayRoom.Start(2009, 1, 1);
        // Row prefab as the spawner reads it: child 0 takes the logo Image, child 1 the date Text.
        GameObject row = Host.Prefab(new GameObject("EventRow"));
        new GameObject("Logo").transform.SetParent(row.transform, false);
        new GameObject("Date").transform.SetParent(row.transform, false);
        row.transform.GetChild(0).gameObject.AddComponent<Image>();
        row.transform.GetChild(1).gameObject.AddComponent<Text>();
        Transform list = new GameObject("EventList").transform;
        eventSpawner spawner = DayRoom.Comp<eventSpawner>("Events", e =>
        {
            e.eventas = row;
            e.transformParent = list;
            e.MonthExample = DayRoom.Months();
            e.Logos = Enumerable.Range(0, 5).Select(i => new Sprite { name = "event" + i }).ToArray();
        });
        Host.RunFrame();
        spawner.SpawnEvents();
        string[] Rows() { return Enumerable.Range(0, list.childCount).Select(i => list.GetChild(i).GetChild(1).GetComponent<Text>().text).ToArray(); }
        string[] first = Rows();
        // From 2009-01-01 the rows run 14 days apart plus each month's last day: 01-14, 01-28,
        // then 01-31, and 01-28 + 14 = 02-11, 02-25, then 02-28.
        Assert.Equal(new[] { "2009 - 1 - 14", "2009 - 1 - 28", "2009 - 1 - 31", "2009 - 2 - 11", "2009 - 2 - 25", "2009 - 2 - 28" }, first.Take(6));
        Assert.Equal("event2", list.GetChild(2).GetChild(0).GetComponent<Image>().sprite.name);
        Assert.Contains("2009 - 4 - 30", first);
        Assert.Contains("2009 - 12 - 31", first);
        // kiekVisko must hold the number of rows spawned.
        Assert.Equal(first.Length, PlayerPrefs.GetInt(Key("kiekVisko")));

        // A second spawn must replace the rows, not append to them; the flush removes the
        // destroyed first set before counting.
        spawner.SpawnEvents();
        Host.FlushDestroyed();
        Assert.Equal(first, Rows());
        NoErrors();
    }

    [Fact]
    public void TopMenuOpensClosesAndLoadsEachScene()
    {
        Date date = DayRoom.Start(2009, 1, 1);
        Dropdown1 menu = date.DropDownScript;
        Transform container = menu.transform.GetChild(0);
        Assert.False(menu.doorAnimL.gameObject.activeSelf);
        int day = 1;
        while (PlayerPrefsX.GetIntArray(Key("MonthEvents"))[day] is int ev && (ev == 0 || ev == 100)) day++;
        Assert.False(container.GetChild(1).GetComponent<Button>().interactable);
        AllItems.instance.otherData.day = day;
        menu.RefreshDay();
        Assert.True(container.GetChild(1).GetComponent<Button>().interactable);

        // Opening and closing each play the swoosh once, so two plays are expected; a second Close
        // on a closed menu plays nothing.
        menu.OnPointerDown(null);
        Host.RunFrames(30);
        Assert.Equal(1f, container.localScale.y);
        menu.Close();
        Host.RunFrames(30);
        Assert.False(container.gameObject.activeSelf);
        Assert.Equal(2, menu.SwooshSound.PlayCount);
        menu.Close();
        Assert.Equal(2, menu.SwooshSound.PlayCount);

        var loaded = new List<int>();
        SceneManager.sceneLoaded += (s, m) => loaded.Add(s.buildIndex);
        // Benchmark, Web, Email and Build load scenes 2, 3, 5 and 0 at once, in call order.
        menu.Benchmark(); menu.Web(); menu.Email(); menu.Build();
        Assert.Equal(new[] { 2, 3, 5, 0 }, loaded);
        menu = DayRoom.Menu();
        // Store first closes the doors and loads scene 1 only after a delay: nothing by 0.9 s, and
        // the load has happened by 1.1 s.
        menu.Store();
        Assert.True(menu.doorAnimL.GetBool("Close"));
        Host.RunSeconds(0.9f);
        Assert.Equal(4, loaded.Count);
        Host.RunSeconds(0.2f);
        Assert.Equal(1, loaded.Last());
        menu = DayRoom.Menu();
        Assert.True(menu.doorAnimR.GetBool("Open"));
        // Build sets the unprefixed "Open" key to 1 and loads scene 0 within 1.1 s.
        menu.Build();
        Assert.Equal(1, PlayerPrefs.GetInt("Open"));
        Host.RunSeconds(1.1f);
        Assert.Equal(0, loaded.Last());
        menu.Quit();
        Assert.True(Application.QuitRequested);

        Exit exit = DayRoom.Comp<Exit>("Exit");
        loaded.Clear();
        // Exit's buttons load scenes 4, 5, 6, 7 and 0 in call order.
        exit.Eshop(); exit.EMail(); exit.Events(); exit.DarkWeb(); exit.MainLoad();
        Assert.Equal(new[] { 4, 5, 6, 7, 0 }, loaded);
        NoErrors();
    }

    [Fact]
    public void IntroSlidesToItsEndThenLoadsTheStoreAndLinksOpen()
    {
        Menu intro = DayRoom.Comp<Menu>("Intro");
        // Starts 400 units down; the intro loads nothing in its first second, has loaded scene 1
        // by three seconds, and has stopped at y = -283.
        intro.transform.localPosition = new Vector3(0, -400, 0);
        var loaded = new List<int>();
        SceneManager.sceneLoaded += (s, m) => loaded.Add(s.buildIndex);
        Host.RunSeconds(1f);
        Assert.Empty(loaded);
        Host.RunSeconds(2f);
        Assert.Equal(1, loaded.First());
        Assert.Equal(new Vector3(0, -283, 0), intro.transform.localPosition);

        intro = DayRoom.Comp<Menu>("Intro");
        intro.Facebook(); intro.Twitter(); intro.TALNEZO();
        DayRoom.Comp<GetAdvanced>("Advanced").Get();
        // Left inactive so the link methods are called without UIManager's start-up running.
        UIManager ui = DayRoom.Comp<UIManager>("UIManager", null, false);
        ui.Rate(); ui.GoToFacebook(); ui.GoToTALNEZOWebsite(); ui.GoToPCArchitectWebsite(); ui.GoToDiscord();
        UiManager old = DayRoom.Comp<UiManager>("UiManager", null, false);
        old.Rate(); old.GoToFacebook(); old.GoToTALNEZOWebsite(); old.OpenSongLicense();
        // 3 intro links, 1 from GetAdvanced, 5 from UIManager and 4 from UiManager make 13 opened
        // links.
        Assert.Equal(13, Application.OpenedURLs.Count);
        Assert.All(Application.OpenedURLs, u => Assert.StartsWith("http", u));
        Assert.Contains("https://play.google.com/store/apps/details?id=com.ObneVio.PCArchitectAdvanced", Application.OpenedURLs);
        NoErrors();
    }

    [Fact]
    public void MuteIsSavedAndRestoredOnTheNextStart()
    {
        Sprite mutedIcon = new Sprite { name = "muted" }, unmutedIcon = new Sprite { name = "unmuted" };
        MuteUnmute Button() => Make<MuteUnmute>("Mute", m =>
        {
            m.buttonImage = m.gameObject.AddComponent<Image>();
            m.mutedsprt = mutedIcon;
            m.unmutedsprt = unmutedIcon;
        });
        // Each Button() builds a new MuteUnmute whose start-up reads the saved "muted" key.
        MuteUnmute first = Button();
        Assert.False(AudioListener.pause);

        first.Mute_Unmute();
        Assert.True(AudioListener.pause);
        Assert.Same(mutedIcon, first.buttonImage.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("muted"));

        // Pause is cleared by hand so that only the saved key can bring it back for the next
        // button.
        AudioListener.pause = false;
        MuteUnmute next = Button();
        Assert.True(AudioListener.pause);
        Assert.Same(mutedIcon, next.buttonImage.sprite);
        next.Mute_Unmute();
        Assert.False(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("muted"));
        NoErrors();
    }
}
