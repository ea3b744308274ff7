/*
 * Exercises game startup and the save slots through the scene harness: a first start, a second
 * start that reads the first one's save, money kept from an unprefixed key, saving, loading and
 * resetting a slot, monthly backups, and the new-game setup window. Each test gets its game from
 * Scene.StartGame or DayRoom.Start. To act as a second launch, a test calls Host.Reset and clears
 * AllItems.instance, so the next start has to build a new AllItems from what was stored. Tests
 * that reload the scene call Loads just before the loading step, and every test ends with
 * NoErrors.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartupTests : GameTest
{
    [Fact]
    public void FreshStartMakesANewGameAndTheNextStartReadsItBack()
    {
        // With nothing saved yet, the start is expected to give 1 Jan 2009, a cash label of 400$
        // and no bitcoins.
        AllItems game = Scene.StartGame();
        Assert.Equal((2009, 1, 1), (game.otherData.year, game.otherData.month, game.otherData.day));
        Assert.Equal("400$", game.GetComponent<Cash>().cashText.text);
        Assert.Equal(0, game.Bitcoins);
        Assert.Equal(13, game.allItems.Count);
        // Thirteen part types exist, and within each type the index values run 1..n in array
        // order; a type with 5 parts holds indices 1, 2, 3, 4, 5.
        Assert.All(game.allItems, parts => Assert.Equal(Enumerable.Range(1, parts.Length), parts.Select(p => p.index)));
        // Only the first seven stock lists must start non-empty; the others may be empty.
        Assert.True(game.ItemsInStock.Take(7).All(s => s.Count > 0));
        Assert.Contains(Directory.GetFiles(SaveDir), f => Path.GetFileName(f).StartsWith("PCS1_"));
        // Stock counts and the first GPU's index are kept so the second start can be compared
        // against them.
        int[] stock = game.ItemsInStock.Select(s => s.Count).ToArray();
        int firstGpu = game.ItemsInStock[0][0].index;

        // Resetting the host and clearing the singleton makes StartGame build a new AllItems;
        // equal counts and the same first GPU mean the stock came back from the first start's
        // save.
        Host.Reset();
        AllItems.instance = null;
        AllItems again = Scene.StartGame();
        Assert.NotSame(game, again);
        Assert.Equal(stock, again.ItemsInStock.Select(s => s.Count).ToArray());
        Assert.Equal(firstGpu, again.ItemsInStock[0][0].index);
        Assert.Equal(400f, again.money);
        NoErrors();
    }

    [Fact]
    public void MoneyOfASaveFromBeforeTheSlotsIsKept()
    {
        // Only the unprefixed money key is set; both the first start and a later one must report
        // 1234.5, so the value outlives the restart.
        PlayerPrefs.SetFloat("money", 1234.5f);
        Assert.Equal(1234.5f, Scene.StartGame().money);
        Host.Reset();
        AllItems.instance = null;
        Assert.Equal(1234.5f, Scene.StartGame().money);
        NoErrors();
    }

    /// <summary>
    /// Records the build index of each scene loaded from now on; the handler is not removed here,
    /// so call this right before the step that loads and read the list after it.
    /// </summary>
    static List<int> Loads()
    {
        var loaded = new List<int>();
        SceneManager.sceneLoaded += (s, m) => loaded.Add(s.buildIndex);
        return loaded;
    }

    [Fact]
    public void SaveSlotSavesLoadsAndResets()
    {
        AllItems game = Scene.StartGame();
        UIManager ui = DayRoom.Manager(false);
        // One GPU, a copy of catalogue entry 4, goes into inventory alongside 1234 money and 2
        // bitcoins, and the slot is saved.
        Item gpu = Object.Instantiate(game.allItems[0][4]);
        game.ItemsInInventory[0].Add(gpu);
        game.money = 1234;
        game.Bitcoins = 2;
        ui.SaveAllPressed("PCS1_");
        // Slot 1's label then shows the save time as yyyy/MM/dd HH:mm:ss, the other two slots
        // still read Empty Save File, and only slot 1's image is green.
        Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d$", ui.SaveFilesTxt[0].text);
        Assert.Equal(new[] { "Empty Save File", "Empty Save File" }, ui.SaveFilesTxt.Skip(1).Select(t => t.text));
        Assert.Equal(new[] { Color.green, Color.white, Color.white }, ui.SaveFilesImg.Select(i => i.color));

        // Every saved value is changed so that the load has something to restore.
        game.money = 5;
        game.Bitcoins = 0;
        game.ItemsInInventory[0].Clear();
        List<int> loaded = Loads();
        // Loading reloads scene 0 once and keeps the same AllItems; the GPU is compared by index.
        ui.LoadAllPressed("PCS1_");
        Assert.Equal(new[] { 0 }, loaded);
        Assert.Same(game, AllItems.instance);
        Assert.Equal((1234f, 2), (game.money, game.Bitcoins));
        Assert.Equal(gpu.index, Assert.Single(game.ItemsInInventory[0]).index);

        // A saved year of 2011 makes the reset's return to 1 Jan 2009 observable; a fresh
        // UIManager is fetched after the reload.
        game.otherData.year = 2011;
        game.SaveOtherData();
        ui = DayRoom.Manager(false);
        // The reset reloads scene 0, keeps PCS1_ current, and empties every inventory, stock, box
        // and shipment list. It also sets PCS1_setupCompleted to 0.
        ui.ResetAllPressed("PCS1_");
        Assert.Equal(0, loaded.Last());
        Assert.Equal("PCS1_", game.currentSaveName);
        Assert.Equal((400f, 0), (game.money, game.Bitcoins));
        Assert.All(game.ItemsInInventory.Concat(game.ItemsInStock), l => Assert.Empty(l));
        Assert.Empty(game.ItemsInBoxes);
        Assert.Empty(game.ItemsInShippment);
        Assert.Equal((2009, 1, 1), (game.otherData.year, game.otherData.month, game.otherData.day));
        Assert.Equal(0, PlayerPrefs.GetInt("PCS1_setupCompleted"));
        NoErrors();
    }

    [Fact]
    public void WhileLockedResettingAnotherSlotGoesBackToSlotOneAsSaved()
    {
        AllItems game = Scene.StartGame();
        // AllItems.Lock is on right after the start.
        Assert.True(game.Lock);
        UIManager ui = DayRoom.Manager(false);
        game.money = 777;
        ui.SaveAllPressed("PCS1_");
        // While locked, resetting PCS2_ is expected to leave PCS1_ current both in memory and in
        // PlayerPrefs, keep the 777 just saved, leave slot 2 empty, and keep slot 1 green.
        ui.ResetAllPressed("PCS2_");
        Assert.Equal("PCS1_", game.currentSaveName);
        Assert.Equal("PCS1_", PlayerPrefs.GetString("currentSaveName"));
        Assert.Equal(777f, game.money);
        Assert.Equal("Empty Save File", ui.SaveFilesTxt[1].text);
        Assert.Equal(Color.green, ui.SaveFilesImg[0].color);
        NoErrors();
    }

    [Fact]
    public void BackupOfTheFirstOfAMonthIsOfferedAndRestored()
    {
        // Starting on 31 Jan 2009 lets one NextDay reach the first of a month.
        Date date = DayRoom.Start(2009, 1, 31);
        AllItems game = AllItems.instance;
        UIManager ui = DayRoom.Manager(false);
        // With no backup yet, the confirm panel stays hidden and the text says when backups are
        // made.
        ui.LoadBackupConfirmation();
        Assert.False(ui.LoadBackupConfirm.activeSelf);
        Assert.Equal("You don't have a backup yet. Backups are done every 1st day of the month", ui.LoadBackupTxt.text);

        Item ram = Object.Instantiate(game.allItems[1][2]);
        game.ItemsInInventory[1].Add(ram);
        game.money = 321;
        game.Bitcoins = 4;
        // Moving to 1 Feb 2009 should back up the state set just above: one RAM, 321 money and 4
        // bitcoins. The date label is zero-padded here, while the confirm text below reads
        // 2009-2-1.
        date.NextDay();
        Assert.Equal("2009-02-01", date.yearText.text);
        // A further day and the changed state make the live game differ from the backup.
        date.NextDay();
        game.ItemsInInventory[1].Clear();
        game.money = 1;
        game.Bitcoins = 0;

        ui.LoadBackupConfirmation();
        Assert.True(ui.LoadBackupConfirm.activeSelf);
        Assert.StartsWith("Do you want to load a backup of: 2009-2-1 ", ui.LoadBackupTxt.text);
        List<int> loaded = Loads();
        // Loading the backup reloads scene 0 once and restores the RAM, the money, the bitcoins
        // and the date.
        ui.LoadBackup();
        Assert.Equal(new[] { 0 }, loaded);
        Assert.Equal(ram.index, Assert.Single(game.ItemsInInventory[1]).index);
        Assert.Equal((321f, 4), (game.money, game.Bitcoins));
        Assert.Equal((2009, 2, 1), (game.otherData.year, game.otherData.month, game.otherData.day));
        // Replacing otherData and calling LoadAll shows that the restored date and inventory were
        // stored again, not only kept in memory.
        game.otherData = new OtherData();
        game.LoadAll();
        Assert.Equal((2009, 2, 1), (game.otherData.year, game.otherData.month, game.otherData.day));
        Assert.Equal(ram.index, Assert.Single(game.ItemsInInventory[1]).index);
        NoErrors();
    }

    [Fact]
    public void NewGameSetupTakesModeDateAndTutorialAndStartsTheGame()
    {
        AllItems game = Scene.StartGame();
        // With its default argument, after one frame, the manager shows the game start window.
        UIManager ui = DayRoom.Manager();
        Host.RunFrame();
        Assert.True(ui.GameStartWindow.activeSelf);
        Assert.Equal("Empty Save File", ui.SaveFilesTxt[1].text);

        // A new dropdown is wired to GameModeChanged; setting it to 1 ends at 0 with SandboxStuff
        // hidden.
        Dropdown mode = new GameObject("Mode").AddComponent<Dropdown>();
        mode.onValueChanged.AddListener(v => ui.GameModeChanged(mode));
        mode.value = 1;
        Assert.Equal(0, mode.value);
        Assert.False(ui.SandboxStuff.activeSelf);
        Assert.Equal(("2009", "1", "1"), (ui.yearField.text, ui.monthField.text, ui.dayField.text));

        // Sets a field's text, calls its handler the way an edit would, and returns the text the
        // handler left.
        string Enter(InputField f, string text, System.Action<InputField> handler) { f.text = text; handler(f); return f.text; }
        // Traced clamps: an empty year gives 2009, 2100 gives 2050 and 1990 gives 2009; an empty
        // month gives 1 and 13 gives 12; an empty day or 0 gives 1 and 40 gives 31.
        Assert.Equal("2009", Enter(ui.yearField, "", ui.ChangedYear));
        Assert.Equal("2050", Enter(ui.yearField, "2100", ui.ChangedYear));
        Assert.Equal("2009", Enter(ui.yearField, "1990", ui.ChangedYear));
        Assert.Equal("1", Enter(ui.monthField, "", ui.ChangedMonth));
        Assert.Equal("12", Enter(ui.monthField, "13", ui.ChangedMonth));
        Assert.Equal("1", Enter(ui.dayField, "", ui.ChangedDay));
        Assert.Equal("1", Enter(ui.dayField, "0", ui.ChangedDay));
        Assert.Equal("31", Enter(ui.dayField, "40", ui.ChangedDay));
        // The day limit follows month and leap year: 2012-02 cuts the 31 to 29, 30 stays 29, and
        // switching to 2011 cuts it to 28.
        Assert.Equal("2012", Enter(ui.yearField, "2012", ui.ChangedYear));
        Assert.Equal("2", Enter(ui.monthField, "2", ui.ChangedMonth));
        Assert.Equal("29", ui.dayField.text);
        Assert.Equal("29", Enter(ui.dayField, "30", ui.ChangedDay));
        Assert.Equal("2011", Enter(ui.yearField, "2011", ui.ChangedYear));
        Assert.Equal("28", ui.dayField.text);

        Toggle tutorial = new GameObject("Tutorial").AddComponent<Toggle>();
        tutorial.onValueChanged.AddListener(on => ui.ChangedTutorialMode(tutorial));
        // The tutorial toggle writes PCS1_tutStage as 1 when on and -1 when off.
        tutorial.isOn = true;
        Assert.Equal(1, PlayerPrefs.GetInt("PCS1_tutStage"));
        tutorial.isOn = false;
        Assert.Equal(-1, PlayerPrefs.GetInt("PCS1_tutStage"));

        List<int> loaded = Loads();
        // Continuing closes the window and reloads scene 0 once. It stores setupCompleted 1 and
        // gameMode 0; the -1 default passed to GetInt shows the key was written.
        ui.ContinueFromGameSetup();
        Assert.False(ui.GameStartWindow.activeSelf);
        Assert.Equal(new[] { 0 }, loaded);
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("PCS1_setupCompleted"), PlayerPrefs.GetInt("PCS1_gameMode", -1)));
        // The chosen date must be read back from storage as 2011-02-28.
        game.otherData = new OtherData();
        game.LoadOtherData();
        Assert.Equal((2011, 2, 28), (game.otherData.year, game.otherData.month, game.otherData.day));
        // Stock follows the chosen date: every release date in the yyyymmdd form is at most
        // 20110228, and at least one is later than the default start of 20090101.
        Assert.True(game.ItemsInStock.Take(7).All(s => s.Count > 0));
        Assert.All(game.ItemsInStock.SelectMany(s => s), p => Assert.True(p.releaseDate <= 20110228));
        Assert.Contains(game.ItemsInStock.SelectMany(s => s), p => p.releaseDate > 20090101);
        NoErrors();
    }
}
