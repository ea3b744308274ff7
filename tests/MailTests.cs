/*
 * Exercises the mail scene, where SpawnLetters turns PlayerPrefs arrays keyed by the current save
 * name into an inbox of letter rows. Opening a letter fills one shared panel and judges the
 * selected PC against that letter's demands. Each test calls StartGame first, because it sets game
 * and save and every key below is prefixed with save. The test then writes saved or pending
 * letters with SaveInbox or the ungenerated keys, and only then builds scene 5 with MailScene.
 * MailScene runs one frame, so the scene's start-up logic reads those prefs. Assertions check both
 * the UI objects and the stored arrays, read back through Ints.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MailTests : GameTest
{
    /// <summary>
    /// Letter row images are compared with these two colours to tell whether a letter's unread flag
    /// was cleared.
    /// </summary>
    static readonly Color Read = new Color(0.5f, 0.5f, 0.5f), Unread = Color.white;
    /// <summary>
    /// StartGame sets both fields, and the helpers share them; save is the prefix of every
    /// PlayerPrefs key, so all stored arrays belong to one save slot.
    /// </summary>
    AllItems game;
    string save;

    /// <summary>
    /// Several SpawnLetters texts are created under a parent object of their own, because Active
    /// judges a request row by its parent's active state.
    /// </summary>
    static Text Label(string name, Transform parent = null) => Add<Text>(name, parent);

    /// <summary>Scene 5 as the game holds it: SpawnLetters with its panel, inbox and letter prefab.</summary>
    SpawnLetters MailScene()
    {
        // Scene 5 is made active before any object is created; tests that visit the mail scene
        // again call SceneManager.LoadScene(5) before building it anew.
        SceneManager.SetActiveSceneIndex(5);
        GameObject content = new GameObject("LetterContent");
        // The message Text sits two levels below LetterContent, and I2 reads it as
        // panel.GetChild(0).GetChild(0), so this nesting must stay.
        Label("Message", Label("Body", content.transform).transform);
        GameObject prefab = Host.Prefab(new GameObject("Letter"));
        prefab.AddComponent<Image>();
        prefab.AddComponent<letter>();
        // The From label is the prefab's first child, which I1 reads with GetChild(0) on each
        // spawned row.
        Label("From", prefab.transform);
        ItemPrefabs parts = Scene.PartPrefabs();
        SpawnLetters mail = Make<SpawnLetters>("SpawnLetters", s =>
        {
            s.LetterPrefab = prefab;
            s.transformParent = new GameObject("Inbox").transform;
            s.LetterContent = content;
            s.maxLetters = Label("Count");
            s.ReadColor = Read; s.UnreadColor = Unread;
            s.RedColor = Color.red; s.GreenColor = Color.green; s.BlackColor = Color.black;
            // Index 0 is padding, so months 1 to 12 index the day counts directly;
            // DeadlinesAreRealDatesSevenToThirtyOneDaysAhead relies on it when deadlines cross a
            // month or year end.
            s.monthExample = new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            s.ItemPref = parts;
            s.MoreRequests1txt = Label("VRAM", new GameObject("Row1").transform);
            s.MoreRequests2txt = Label("Clock", new GameObject("Row2").transform);
            s.MoreRequests3txt = Label("Storage", new GameObject("Row3").transform);
            s.rewardtxt = Label("Reward"); s.minBenchtxt = Label("MinBench"); s.untiltxt = Label("Until");
            s.PCSelection = new GameObject("PCSelection").AddComponent<Dropdown>();
            s.PCSelection.captionText = Label("Caption", s.PCSelection.transform);
            // Because of this listener, setting PCSelection.value re-runs the fit check, which I3
            // uses to switch between PCs.
            s.PCSelection.onValueChanged.AddListener(_ => s.SelectedPCChanged());
            s.ConfirmButton = new GameObject("Confirm").AddComponent<Button>();
            s.Notifytxt = Label("Notify"); s.YourScoreTxt = Label("Score");
            s.SellPC = new GameObject("SellPC"); s.Completed = new GameObject("Completed"); s.Failed = new GameObject("Failed");
        });
        // The frame runs SpawnLetters' start-up: pending letters are generated first, then one row
        // is spawned per saved letter.
        Host.RunFrame();
        return mail;
    }

    void StartGame()
    {
        game = Scene.StartGame();
        save = game.currentSaveName;
    }

    int[] Ints(string key) => PlayerPrefsX.GetIntArray(save + key);
    /// <summary>
    /// laiskai holds the spawned rows in inbox order, so i is also the letter's saved index.
    /// </summary>
    letter Letter(SpawnLetters mail, int i) => mail.laiskai[i].GetComponent<letter>();
    /// <summary>
    /// A request row is hidden by deactivating its parent object, not the Text itself.
    /// </summary>
    static bool Active(Text row) => row.transform.parent.gameObject.activeSelf;

    /// <summary>A saved inbox, as earlier visits to the mail scene leave it.</summary>
    void SaveInbox(params (int minBench, int reward, int vram, int clock, int storage, int y, int m, int d, bool done)[] mails)
    {
        // Every stored array is padded to 11 entries, and unused entries are 0; two mails give
        // [f(0), f(1), 0, …, 0]. The real count lives in laiskai.
        int[] Col(System.Func<int, int> f) => Enumerable.Range(0, 11).Select(i => i < mails.Length ? f(i) : 0).ToArray();
        // These ID arrays select the text pieces a message is built from; with these values I2
        // expects the message to open with the Collin greeting.
        foreach (string id in new[] { "NamesID", "ReputationID", "ReasonID", "ProgramsID", "EndLetterID" })
            PlayerPrefsX.SetIntArray(save + id, Col(_ => 1));
        PlayerPrefsX.SetIntArray(save + "WelcomeID", Col(_ => 2));
        // 10 matches the ID that generated quest letters get in I1, so saved and generated letters
        // are of the same kind.
        PlayerPrefsX.SetIntArray(save + "mailIDs", Col(_ => 10));
        PlayerPrefsX.SetIntArray(save + "MinBench", Col(i => mails[i].minBench));
        PlayerPrefsX.SetIntArray(save + "Rewards", Col(i => mails[i].reward));
        PlayerPrefsX.SetIntArray(save + "moreRequests1", Col(i => mails[i].vram));
        PlayerPrefsX.SetIntArray(save + "moreRequests2", Col(i => mails[i].clock));
        PlayerPrefsX.SetIntArray(save + "moreRequests3", Col(i => mails[i].storage));
        PlayerPrefsX.SetIntArray(save + "untilYear", Col(i => mails[i].y));
        PlayerPrefsX.SetIntArray(save + "untilMonth", Col(i => mails[i].m));
        PlayerPrefsX.SetIntArray(save + "untilDay", Col(i => mails[i].d));
        PlayerPrefsX.SetBoolArray(save + "unredMail", Enumerable.Repeat(true, 11).ToArray());
        // A slot is completed only if it holds a listed mail whose done flag is set; all padding
        // slots stay false.
        PlayerPrefsX.SetBoolArray(save + "completed", Enumerable.Range(0, 11).Select(i => i < mails.Length && mails[i].done).ToArray());
        // SpawnLetters spawns this many rows, whatever the arrays' length.
        PlayerPrefs.SetInt(save + "laiskai", mails.Length);
    }

    /// <summary>
    /// Builds an open order due 2009-01-20; I2 shows this deadline is still open at game start and
    /// failed once the day is set to 21.
    /// </summary>
    static (int, int, int, int, int, int, int, int, bool) Order(int minBench, int reward = 500, int vram = 0, int clock = 0, int storage = 0)
        => (minBench, reward, vram, clock, storage, 2009, 1, 20, false);

    /// <summary>A PC of catalogue parts: GPU, RAM, board, 80 GB drive, PSU, 3.3 GHz CPU, case (slots 0..6).</summary>
    void BuildPC(int pc, bool ram = true)
    {
        // Slot 2 (the board) takes catalogue entry 1 and every other slot takes entry 0; ram:
        // false leaves slot 1 empty, and FitCheckRulesScoreRamSlotsAndExtraRequests uses that to
        // get a PC that doesn't work.
        for (int slot = 0; slot < 7; slot++)
            if (ram || slot != 1) game.ItemsInSlots[pc][slot] = game.allItems[slot][slot == 2 ? 1 : 0];
    }

    [Fact]
    public void I1_StartWritesPendingQuestLettersAndListsTheInbox()
    {
        StartGame();
        // A fixed seed makes the rolled rewards, benches, deadlines and extra requests the same on
        // every run.
        Random.InitState(3);
        PlayerPrefs.SetInt(save + "ungeneratedLetters", 2);
        PlayerPrefsX.SetIntArray(save + "ungeneratedIDs", new[] { 10, 10 });

        SpawnLetters mail = MailScene();

        Assert.Equal(2, mail.mailCount);
        Assert.Equal("2", mail.maxLetters.text);
        Assert.Equal(2, mail.transformParent.childCount);
        // Once generated, pending letters are removed from the prefs, so a later visit does not
        // create them again.
        Assert.Empty(Ints("ungeneratedIDs"));
        Assert.Equal(0, PlayerPrefs.GetInt(save + "ungeneratedLetters"));
        Assert.Equal(2, PlayerPrefs.GetInt(save + "laiskai"));
        // New letters fill the inbox from index 0; index 2 keeps the 0 padding.
        Assert.Equal(new[] { 10, 10, 0 }, Ints("mailIDs").Take(3));
        for (int i = 0; i < 2; i++)
        {
            letter l = Letter(mail, i);
            Assert.Equal(i, l.thisLetterindex);
            Assert.Equal(10, l.thisLetterID);
            Assert.True(l.message.Length > 40);
            Assert.StartsWith("From: ", mail.laiskai[i].transform.GetChild(0).GetComponent<Text>().text);
            Assert.Equal(Unread, mail.laiskai[i].GetComponent<Image>().color);
            Assert.True(l.reward > 35 && l.reward == Ints("Rewards")[i]);
            Assert.True(l.minBench > 0 && l.minBench == Ints("MinBench")[i]);
            // Deadlines rolled from the start date land in January or February 2009.
            Assert.Matches(@"^2009-0[12]-\d\d$", l.until);
            Assert.Equal(new[] { l.moreRequests1, l.moreRequests2, l.moreRequests3 }, new[] { Ints("moreRequests1")[i], Ints("moreRequests2")[i], Ints("moreRequests3")[i] });
        }
        // The panel is closed by a y scale of 0 and opened by 1.
        Assert.Equal(0f, mail.LetterContent.transform.localScale.y);
        // The dropdown offers three PCs, whether or not they are built.
        Assert.Equal(new[] { "PC NR.1", "PC NR.2", "PC NR.3" }, mail.PCSelection.options.Select(o => o.text));
        NoErrors();
    }

    [Fact]
    public void I2_ClickedOpensALetterMarksItReadAndShowsItsState()
    {
        StartGame();
        // Letter 0 is open and makes all three extra demands; letter 1 asks nothing extra and is
        // already done.
        SaveInbox(Order(1000, 500, vram: 512, clock: 2500, storage: 1500), (1, 300, 0, 0, 0, 2009, 1, 20, true));
        SpawnLetters mail = MailScene();
        Transform panel = mail.LetterContent.transform;

        Letter(mail, 0).Clicked();
        Assert.Equal(1f, panel.localScale.y);
        Assert.StartsWith("Hello my name is Collin. I have heard that you build PCs. I need a PC for my son.", panel.GetChild(0).GetChild(0).GetComponent<Text>().text);
        Assert.Equal("I will pay: 500 $", mail.rewardtxt.text);
        Assert.Equal("Minimum benchmark score: 1000", mail.minBenchtxt.text);
        Assert.Equal("I need it before: 2009-01-20", mail.untiltxt.text);
        Assert.Equal("Minimum GPU VRAM: 512 MB", mail.MoreRequests1txt.text);
        // Clock and storage demands are divided by 1000 for display: 2500 becomes 2.5 Ghz and 1500
        // becomes 1.5 TB.
        Assert.Equal("Minimum CPU clock speed: 2.5 Ghz", mail.MoreRequests2txt.text);
        Assert.Equal("Minimum DATA storage: 1.5 TB", mail.MoreRequests3txt.text);
        Assert.True(Active(mail.MoreRequests1txt) && Active(mail.MoreRequests2txt) && Active(mail.MoreRequests3txt));
        // Only the opened letter's unread flag is cleared in the saved array.
        Assert.Equal(new[] { false, true }, PlayerPrefsX.GetBoolArray(save + "unredMail").Take(2));
        Assert.Equal(Read, mail.laiskai[0].GetComponent<Image>().color);
        Assert.True(mail.SellPC.activeSelf && !mail.Completed.activeSelf && !mail.Failed.activeSelf);
        // No PC is built in this test, so PC 1 does not work.
        Assert.Equal("PC doesn't work", mail.Notifytxt.text);

        Letter(mail, 1).Clicked();
        // A letter with all requests at 0 hides all three request rows.
        Assert.False(Active(mail.MoreRequests1txt) || Active(mail.MoreRequests2txt) || Active(mail.MoreRequests3txt));
        Assert.True(mail.Completed.activeSelf && !mail.SellPC.activeSelf && !mail.Failed.activeSelf);

        // One day past the 2009-01-20 deadline turns the open order into Failed.
        game.otherData.day = 21;
        Letter(mail, 0).Clicked();
        Assert.True(mail.Failed.activeSelf && !mail.SellPC.activeSelf && !mail.Completed.activeSelf);
        NoErrors();
    }

    [Fact]
    public void DeadlineFailsOnlyAfterTheUntilDay()
    {
        StartGame();
        (game.otherData.year, game.otherData.month, game.otherData.day) = (2009, 3, 15);
        // Each entry is a deadline and whether it should fail on 2009-03-15. The same day and any
        // later date stay open; an earlier day, month or year fails.
        var dates = new[] { (2009, 3, 15, false), (2009, 3, 14, true), (2009, 4, 1, false), (2009, 2, 28, true), (2008, 12, 31, true), (2010, 1, 1, false) };
        SaveInbox(dates.Select(d => (1, 100, 0, 0, 0, d.Item1, d.Item2, d.Item3, false)).ToArray());
        SpawnLetters mail = MailScene();
        for (int i = 0; i < dates.Length; i++)
        {
            Letter(mail, i).Clicked();
            Assert.Equal(dates[i].Item4, mail.Failed.activeSelf);
            Assert.Equal(!dates[i].Item4, mail.SellPC.activeSelf);
        }
        NoErrors();
    }

    [Fact]
    public void I3_CheckIfPCFitsJudgesTheSelectedPC()
    {
        StartGame();
        // A benchmark of 1 passes any working PC; 1000000000 cannot be reached.
        SaveInbox(Order(1), Order(1000000000));
        // Only PC 0 is built, so dropdown value 1 selects an empty PC.
        BuildPC(0);
        SpawnLetters mail = MailScene();

        Letter(mail, 0).Clicked();
        Assert.Equal("You can sell this PC", mail.Notifytxt.text);
        Assert.True(mail.ConfirmButton.interactable);
        Assert.True(int.Parse(mail.YourScoreTxt.text) > 0);
        // The score text turns green when it meets the letter's minimum and, as the second letter
        // shows, red when it falls short.
        Assert.Equal(Color.green, mail.YourScoreTxt.color);

        mail.PCSelection.value = 1;
        Assert.Equal("PC doesn't work", mail.Notifytxt.text);
        Assert.False(mail.ConfirmButton.interactable);
        mail.PCSelection.value = 0;
        Assert.True(mail.ConfirmButton.interactable);

        Letter(mail, 1).Clicked();
        Assert.Equal("This PC is not powerful enough", mail.Notifytxt.text);
        Assert.False(mail.ConfirmButton.interactable);
        Assert.Equal(Color.red, mail.minBenchtxt.color);
        Host.RunFrame(); // the part copies the checks made are gone
        Assert.Null(GameObject.Find("GraphicsCardInfo1(Clone)"));
        NoErrors();
    }

    [Fact]
    public void FitCheckRulesScoreRamSlotsAndExtraRequests()
    {
        StartGame();
        SaveInbox(Order(1));
        // The PC lacks RAM in slot 1, so it starts out not working.
        BuildPC(0, ram: false);
        SpawnLetters mail = MailScene();
        Letter(mail, 0).Clicked();
        Assert.Equal("PC doesn't work", mail.Notifytxt.text);
        // RAM placed in slot 7 makes the PC work without slot 1; slot 13 receives a second drive,
        // which adds to the storage total.
        game.ItemsInSlots[0][7] = game.allItems[1][0];
        game.ItemsInSlots[0][13] = game.allItems[3][1];
        mail.CheckIfPCFits();
        Assert.Equal("You can sell this PC", mail.Notifytxt.text);
        int score = int.Parse(mail.YourScoreTxt.text);
        // Taking the case out of slot 6 is enough to stop the PC working.
        game.ItemsInSlots[0][6] = null;
        mail.CheckIfPCFits();
        Assert.Equal("PC doesn't work", mail.Notifytxt.text);
        game.ItemsInSlots[0][6] = game.allItems[6][0];

        // The scene is reloaded so MailScene can build a new inbox from the prefs written next.
        SceneManager.LoadScene(5);
        // Each pair sits exactly at the PC's value and one above it: its score, 512 MB VRAM, the
        // 3.3 GHz CPU as 3300, and 330 of storage. Even letters therefore fit and odd ones fail.
        SaveInbox(Order(score), Order(score + 1), Order(1, vram: 512), Order(1, vram: 513),
            Order(1, clock: 3300), Order(1, clock: 3301), Order(1, storage: 330), Order(1, storage: 331));
        mail = MailScene();
        // Maps each letter to the request row its check colours; the odd entries are null and fall
        // back through ?? to the row before them.
        Text[] rows = { null, null, mail.MoreRequests1txt, null, mail.MoreRequests2txt, null, mail.MoreRequests3txt, null };
        for (int i = 0; i < 8; i++)
        {
            Letter(mail, i).Clicked();
            bool fits = i % 2 == 0;
            Assert.Equal(fits, mail.ConfirmButton.interactable);
            // A score shortfall and an unmet extra request produce different notices.
            Assert.Equal(fits ? "You can sell this PC" : i == 1 ? "This PC is not powerful enough" : "Additional requirements are not met", mail.Notifytxt.text);
            if (i >= 2) Assert.Equal(fits ? Color.green : Color.red, (rows[i] ?? rows[i - 1]).color);
        }
        NoErrors();
    }

    [Fact]
    public void I4_ConfirmSellingPCEmptiesItPaysAndSaves()
    {
        StartGame();
        SaveInbox(Order(1, 750));
        BuildPC(0);
        // A second PC is built to show that selling PC 0 leaves it untouched.
        BuildPC(1);
        SpawnLetters mail = MailScene();
        Letter(mail, 0).Clicked();

        mail.ConfirmSellingPC();
        // After the sale each slot is either null or a placeholder with type -1.
        Assert.All(game.ItemsInSlots[0], part => Assert.True(part == null || part.type == -1));
        // The 750 reward is added to the starting money: 1150 − 750 = 400 before the sale.
        Assert.Equal(1150f, game.money);
        Assert.Equal(0f, mail.LetterContent.transform.localScale.y);
        Assert.True(PlayerPrefsX.GetBoolArray(save + "completed")[0]);

        // Resetting the host and clearing the singleton makes StartGame load from PlayerPrefs, so
        // these assertions prove the sale was saved.
        Host.Reset();
        AllItems.instance = null;
        StartGame();
        Assert.Equal(1150f, game.money);
        Assert.All(game.ItemsInSlots[0], part => Assert.True(part == null || part.type == -1));
        // Slot 5 of PC 1 still holds its CPU (type 5).
        Assert.Equal(5, game.ItemsInSlots[1][5].type);
        mail = MailScene();
        Letter(mail, 0).Clicked();
        Assert.True(mail.Completed.activeSelf && !mail.SellPC.activeSelf);
        NoErrors();
    }

    [Fact]
    public void I5_DeleteLetterShiftsTheRestAndCloseLetterHidesThePanel()
    {
        StartGame();
        SaveInbox(Order(1, 100), Order(1, 200), Order(1, 300));
        SpawnLetters mail = MailScene();
        Letter(mail, 1).Clicked();
        Assert.Equal(1f, mail.LetterContent.transform.localScale.y);

        // Deleting the middle letter shifts every later saved entry down by one.
        Letter(mail, 1).DeleteLetter();
        Host.RunFrame();
        Assert.Equal(0f, mail.LetterContent.transform.localScale.y);
        Assert.Equal(2, mail.transformParent.childCount);
        Assert.Equal("2", mail.maxLetters.text);
        Assert.Equal(2, PlayerPrefs.GetInt(save + "laiskai"));
        Assert.Equal(new[] { 100, 300 }, Ints("Rewards").Take(2));
        // The remaining rows are renumbered, so the former third letter now has index 1.
        Assert.Equal(1, Letter(mail, 1).thisLetterindex);

        Letter(mail, 1).Clicked();
        Assert.Equal("I will pay: 300 $", mail.rewardtxt.text);
        // The unread flags shift with the letters; opening the new index 1 clears only its flag.
        Assert.Equal(new[] { true, false }, PlayerPrefsX.GetBoolArray(save + "unredMail").Take(2));
        Letter(mail, 1).CloseLetter();
        Assert.Equal(0f, mail.LetterContent.transform.localScale.y);
        NoErrors();
    }

    [Fact]
    public void EachNewLetterRollsItsOwnExtraRequests()
    {
        StartGame();
        // Takes the first two letters' entries key by key: [r1₀, r1₁, r2₀, r2₁, r3₀, r3₁].
        int[] Requests() => new[] { "moreRequests1", "moreRequests2", "moreRequests3" }.SelectMany(k => Ints(k).Take(2)).ToArray();
        void Pending(int n)
        {
            PlayerPrefs.SetInt(save + "ungeneratedLetters", n);
            PlayerPrefsX.SetIntArray(save + "ungeneratedIDs", Enumerable.Repeat(10, n).ToArray());
            // Each call generates the pending letters, then reloads the scene so the next visit
            // starts fresh.
            MailScene();
            SceneManager.LoadScene(5);
        }
        Random.InitState(3);
        Pending(2);
        int[] together = Requests();
        // With no mails, the arrays are reset to 11 zeros and the count to 0, so the second pass
        // starts from an empty inbox.
        SaveInbox();
        Random.InitState(3);
        Pending(1);
        Pending(1);
        // The same rolls, one letter per visit: two letters in one visit must not differ.
        Assert.Equal(Requests(), together);
        // Positions 0, 2 and 4 are letter 0's three requests; at least one of them rolls 0.
        Assert.Contains(0, together.Where((r, i) => i % 2 == 0));
        NoErrors();
    }

    [Fact]
    public void DeadlinesAreRealDatesSevenToThirtyOneDaysAhead()
    {
        StartGame();
        // 31 January and 25 December force rolled deadlines over a month end and a year end.
        foreach (var today in new[] { new System.DateTime(2009, 1, 31), new System.DateTime(2009, 12, 25) })
        {
            (game.otherData.year, game.otherData.month, game.otherData.day) = (today.Year, today.Month, today.Day);
            Random.InitState(2);
            PlayerPrefs.SetInt(save + "ungeneratedLetters", 10);
            PlayerPrefsX.SetIntArray(save + "ungeneratedIDs", Enumerable.Repeat(10, 10).ToArray());
            SpawnLetters mail = MailScene();
            for (int i = 0; i < 10; i++)
            {
                // The deadline must parse as a real, zero-padded yyyy-MM-dd date, so a day 30 in
                // February fails.
                Assert.True(System.DateTime.TryParseExact(Letter(mail, i).until, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out System.DateTime until), Letter(mail, i).until);
                Assert.InRange((until - today).Days, 7, 31);
            }
            // The scene is reloaded before the next start date is tried.
            SceneManager.LoadScene(5);
        }
        NoErrors();
    }
}
