/*
 * Checks the money label, bitcoin mining, the dark web crate, skin and conversion shop, and
 * bitcoin packs bought for real money, each on a freshly started game. Helpers build the needed
 * components with only the fields the managers read, and run one frame so their start-up code
 * runs. Saved state is read back through PlayerPrefs and AllItems.LoadInt or LoadFloat under keys
 * prefixed with the save name. Some tests build a second manager to act as the next scene reading
 * those saved values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CompleteProject;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>Area D: money label, bitcoin mining, dark web, bitcoin packs for real money.</summary>
public class MoneyTests : GameTest
{
    static Text Label(string name, string text = "") { Text t = new GameObject(name).AddComponent<Text>(); t.text = text; return t; }

    /// <summary>
    /// In Unity an inactive object does not run Awake or Start, so Inventory and Date here only
    /// hold the fields BitcoinManager reads.
    /// </summary>
    static T Inactive<T>(string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    // ---------- D1 ----------

    [Fact]
    public void D1_CashShowsMoneyAfterAPurchaseAndSandbox()
    {
        AllItems game = Scene.StartGame();
        Cash cash = game.GetComponent<Cash>();
        Assert.Equal("400$", cash.cashText.text);

        // 400 minus 59.5 prints as 340.5 once RefreshCash runs.
        game.money -= 59.5f;
        cash.RefreshCash();
        Assert.Equal("340.5$", cash.cashText.text);

        // Game mode 1 (sandbox), as the new-game setup stores it: the next scene's label.
        PlayerPrefs.SetInt(game.currentSaveName + "gameMode", 1);
        // A new Cash created with game mode 1 shows "sandbox" and sets the money, which is also
        // saved under the CSH key.
        Cash sandbox = Make<Cash>("Cash", c => c.cashText = Label("CashText"));
        Assert.Equal("sandbox", sandbox.cashText.text);
        Assert.Equal(10000000000f, game.money);
        Assert.Equal(10000000000f, game.LoadFloat(0, game.currentSaveName + "CSH"));
        NoErrors();
    }

    // ---------- D2 ----------

    /// <summary>A complete PC in slots 0 GPU, 1 RAM, 2 board, 3 drive, 4 PSU, 5 CPU, 6 case, with its
    /// power totalled as Inventory.SyncPC does.</summary>
    static void BuildPC(AllItems game, int pc, int gpu = 10, int psu = 6)
    {
        // One-based catalogue numbers per slot, so slot s gets allItems[s][pick[s] - 1].
        // Instantiate gives the PC its own copies, so tests can change them without changing the
        // catalogue.
        int[] pick = { gpu, 1, 1, 1, psu, 1, 1 };
        for (int slot = 0; slot < 7; slot++) game.ItemsInSlots[pc][slot] = Object.Instantiate(game.allItems[slot][pick[slot] - 1]);
        // Power counts every filled slot except slot 4, the PSU, which is what the build's draw is
        // compared against.
        game.otherData.buildPower[pc] = game.ItemsInSlots[pc].Where((p, s) => p != null && s != 4).Sum(p => p.power);
    }

    class Miner
    {
        public BitcoinManager btc;
        public Inventory inv;
        public Date date;
    }

    static Miner MakeMiner(AllItems game, int year = 2009, int month = 1, int day = 1)
    {
        Miner m = new Miner { inv = Inactive<Inventory>("Inventory"), date = Inactive<Date>("Date") };
        m.inv.selectedPC = 0;
        m.date.year = year; m.date.month = month; m.date.day = day;
        // Days per month with index 0 unused, so months 1 to 12 index the array directly.
        m.date.monthExample = new[] { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        m.btc = Make<BitcoinManager>("BitcoinManager", b =>
        {
            b.BitcoinTxt = Label("BTC");
            b.InvScript = m.inv;
            b.DateScript = m.date;
            b.cashScript = game.GetComponent<Cash>();
            // Bars and cost labels are indexed by PC number; these tests use PC 0.
            b.BitcoinIndicators = Enumerable.Range(0, 3).Select(i => new GameObject("Bar" + i).AddComponent<Slider>()).ToArray();
            b.BTCCostIndicators = Enumerable.Range(0, 3).Select(i =>
            {
                GameObject cost = new GameObject("Cost" + i);
                Label("CostText").transform.SetParent(cost.transform, false);
                return cost;
            }).ToArray();
            b.MineBitcoinsButton = new GameObject("Mine");
            b.CancelMiningBitcoins = new GameObject("CancelMine");
        });
        Host.RunFrame();
        return m;
    }

    [Fact]
    public void D2_MiningOnACompletePC()
    {
        AllItems game = Scene.StartGame();
        BuildPC(game, 0);
        BitcoinManager btc = MakeMiner(game).btc;
        // The mine button appears only for a complete PC that its PSU can power.
        btc.RecheckBitcoinMiningButton();
        Assert.True(btc.MineBitcoinsButton.activeSelf);
        Assert.False(btc.CancelMiningBitcoins.activeSelf);
        Assert.False(btc.BitcoinIndicators[0].gameObject.activeSelf);

        btc.StartMiningBitcoins();
        Assert.False(btc.MineBitcoinsButton.activeSelf);
        Assert.True(btc.CancelMiningBitcoins.activeSelf);
        Assert.True(btc.BitcoinIndicators[0].gameObject.activeSelf);
        // The daily cost is the build's power divided by 700, rounded to cents. For example, 350
        // gives 0.5, times 100 is 50, rounded 50, divided by 100 is 0.5.
        float cost = Mathf.Round(game.otherData.buildPower[0] / 700f * 100) / 100;
        Assert.Equal("Cost: " + cost + " $/day", btc.BTCCostIndicators[0].GetComponentInChildren<Text>().text);

        btc.MineBitcoinDay();
        float progress = btc.BitcoinIndicators[0].value;
        Assert.True(progress > 0.001f);
        // Progress is saved under BitcoinMine followed by the PC number.
        Assert.Equal(progress, PlayerPrefs.GetFloat(game.currentSaveName + "BitcoinMine0"));
        Assert.Equal(400 - cost, game.money, 3);
        Assert.Equal((400 - cost) + "$", game.GetComponent<Cash>().cashText.text);

        btc.CancelBitcoinsMining();
        // Cancelling resets the saved progress to 0 and hides the bar.
        Assert.Equal(0f, PlayerPrefs.GetFloat(game.currentSaveName + "BitcoinMine0"));
        Assert.True(btc.MineBitcoinsButton.activeSelf);
        Assert.False(btc.BitcoinIndicators[0].gameObject.activeSelf);

        // A full bar (saved, read by the next scene's manager) pays one coin; mining goes on.
        PlayerPrefs.SetFloat(game.currentSaveName + "BitcoinMine0", 0.9999f);
        btc = MakeMiner(game).btc;
        btc.MineBitcoinDay();
        Assert.Equal(1, game.Bitcoins);
        Assert.Equal("1", btc.BitcoinTxt.text);
        Assert.Equal(1, game.LoadInt(0, game.currentSaveName + "BT"));
        Assert.Equal(1, game.otherData.build_stat_btc[0]);
        Assert.Equal(0.001f, btc.BitcoinIndicators[0].value);

        // A card left only in an extra graphics slot mines as the first card.
        (game.ItemsInSlots[0][25], game.ItemsInSlots[0][0]) = (game.ItemsInSlots[0][0], null);
        btc.MineBitcoinDay();
        Assert.Equal(progress, btc.BitcoinIndicators[0].value);
        NoErrors();
    }

    [Fact]
    public void MiningStopsForAnIncompleteOrUnderpoweredPCAndWhenMoneyRunsOut()
    {
        AllItems game = Scene.StartGame();
        BuildPC(game, 0);
        BitcoinManager btc = MakeMiner(game).btc;
        btc.StartMiningBitcoins();

        // Underpowered: the build draws more than the PSU gives.
        game.otherData.buildPower[0] = game.ItemsInSlots[0][4].power + 1;
        btc.RecheckBitcoinMiningButton();
        Assert.False(btc.MineBitcoinsButton.activeSelf);
        Assert.False(btc.CancelMiningBitcoins.activeSelf);
        // Rechecking the PC stops its mining and hides the bar.
        btc.RecheckPC(0);
        Assert.False(btc.BitcoinIndicators[0].gameObject.activeSelf);

        // Overheating RAM in the first RAM slot.
        BuildPC(game, 0);
        // One degree over its maximum is enough to block mining.
        game.ItemsInSlots[0][1].temp = game.ItemsInSlots[0][1].maxTemp + 1;
        btc.RecheckBitcoinMiningButton();
        Assert.False(btc.MineBitcoinsButton.activeSelf);

        // Missing a part: no drive.
        BuildPC(game, 0);
        btc.StartMiningBitcoins();
        game.ItemsInSlots[0][3] = null;
        btc.RecheckPC(0);
        btc.RecheckBitcoinMiningButton();
        Assert.False(btc.BitcoinIndicators[0].gameObject.activeSelf);
        Assert.False(btc.MineBitcoinsButton.activeSelf);
        // The drive back and the next scene: mining stays stopped until the player starts it.
        BuildPC(game, 0);
        // The new manager reads the saved progress of 0, so the bar stays hidden.
        btc = MakeMiner(game).btc;
        Assert.False(btc.BitcoinIndicators[0].gameObject.activeSelf);

        // Too little money for the day's cost: mining is cancelled and nothing is charged.
        BuildPC(game, 0);
        btc.StartMiningBitcoins();
        // 0.001 is below the daily cost, so the day cancels mining and takes no money.
        game.money = 0.001f;
        btc.MineBitcoinDay();
        Assert.Equal(0f, PlayerPrefs.GetFloat(game.currentSaveName + "BitcoinMine0"));
        Assert.False(btc.BitcoinIndicators[0].gameObject.activeSelf);
        Assert.Equal(0.001f, game.money);
        NoErrors();
    }

    /// <summary>A fresh game's first day of mining on the given date after a benchmark on benchDate.</summary>
    static float DayProgress(int benchDate, int year, int month, int day)
    {
        // Resets the host and the game instance so each call starts from a fresh save. The
        // benchmark date is stored as an eight-digit year, month and day number.
        Host.Reset();
        AllItems.instance = null;
        AllItems game = Scene.StartGame();
        BuildPC(game, 0);
        PlayerPrefs.SetInt(game.currentSaveName + "didBenchmarkDate", benchDate);
        BitcoinManager btc = MakeMiner(game, year, month, day).btc;
        btc.StartMiningBitcoins();
        btc.MineBitcoinDay();
        NoErrors();
        return btc.BitcoinIndicators[0].value;
    }

    [Fact]
    public void BenchmarkBonusCountsDaysAcrossAMonthEnd()
    {
        // A benchmark 3 days ago gives the same day's progress within a month and across its end.
        float withBonus = DayProgress(20090105, 2009, 1, 8);
        // A benchmark seven days earlier gives less progress than one three days earlier.
        Assert.True(withBonus > DayProgress(20090101, 2009, 1, 8));
        // Three days counted across a month's end give the same progress as three days within one
        // month.
        Assert.Equal(withBonus, DayProgress(20090129, 2009, 2, 1));
    }

    [Fact]
    public void BenchmarkBonusCountsDaysAcrossAYearEnd()
    {
        // 3 days over the year end give the bonus; 5 days, or a benchmark a year earlier, do not.
        float withBonus = DayProgress(20101230, 2011, 1, 2), without = DayProgress(20101201, 2011, 1, 1);
        Assert.True(withBonus > without);
        Assert.Equal(without, DayProgress(20101227, 2011, 1, 1));
        Assert.Equal(without, DayProgress(20091230, 2011, 1, 1));
    }

    // ---------- D3 ----------

    static DarkWebManager MakeDarkWeb()
    {
        DarkWebManager dw = Make<DarkWebManager>("DarkWebManager", d =>
        {
            d.BitcoinText = Label("BTC");
            d.ConvertDollarText = Label("Dollars");
            d.ConvertInput = new GameObject("ConvertInput").AddComponent<InputField>();
            // One bitcoin converts to 1000 dollars here.
            d.BTCvalue = 1000;
            d.PremiumLock = new GameObject("PremiumLock");
            // Hidden at start so the test can see the manager's start-up turn it on.
            d.PremiumLock.SetActive(false);
        });
        // Typing into the field updates the dollar preview, and limits the amount to the coins
        // owned.
        dw.ConvertInput.onValueChanged.AddListener(_ => dw.ConvertBitcoinsValueChanged());
        Host.RunFrame();
        return dw;
    }

    [Fact]
    public void D3_DarkWebCratesSkinsAndConvert()
    {
        AllItems game = Scene.StartGame();
        game.Bitcoins = 9;
        DarkWebManager dw = MakeDarkWeb();
        Assert.Equal("9", dw.BitcoinText.text);
        Assert.True(dw.PremiumLock.activeSelf); // AllItems.Lock stays in force

        // A fixed seed makes the crate contents the same on every run.
        Random.InitState(7);
        // Three crates cost 5 coins: 9 becomes 4.
        dw.BuyCrates(3);
        Assert.Equal(4, game.Bitcoins);
        Assert.Equal("4", dw.BitcoinText.text);
        Assert.Equal(4, game.LoadInt(0, game.currentSaveName + "BT"));
        Assert.Equal(3, game.ItemsInBoxes.Count);
        foreach (Item part in game.ItemsInBoxes)
        {
            Item catalogue = game.allItems[part.type][part.index - 1];
            Assert.Contains(part.type, new[] { 0, 1, 5 });
            Assert.True(part.Enhanced);
            Assert.NotSame(catalogue, part);
            Assert.False(catalogue.Enhanced);
            // Each crate part is an enhanced copy of its catalogue part, bought at the release
            // price, with a higher clock speed or frequency.
            Assert.Equal(catalogue.releasePrice, part.boughtPrice);
            if (part is GPU g) Assert.Equal(((GPU)catalogue).ClockSpeed + 200, g.ClockSpeed);
            if (part is RAM r) Assert.Equal(((RAM)catalogue).Frequency + 300, r.Frequency);
            if (part is CPU c) Assert.Equal(((CPU)catalogue).ClockSpeed + 0.25, c.ClockSpeed, 6);
        }

        // Skin 4 costs 2 coins and is added as a type 7 item with index 4; the boxes saved under
        // IBX then hold all four items.
        dw.BuySkin(4);
        Assert.Equal(2, game.Bitcoins);
        Item skin = game.ItemsInBoxes.Last();
        Assert.Equal((7, 4), (skin.type, skin.index));
        List<Item> saved = new List<Item>();
        game.Load(saved, game.currentSaveName + "IBX");
        Assert.Equal(4, saved.Count);

        // Asking for 5 coins with only 2 owned sets the field to 2, shown as 2 × 1000 = 2000
        // dollars.
        dw.ConvertInput.text = "5";
        Assert.Equal("2", dw.ConvertInput.text);
        Assert.Equal("2000", dw.ConvertDollarText.text);
        dw.Convert();
        // Converting adds 2000 to the starting 400, empties the coins and saves the money.
        Assert.Equal(2400f, game.money);
        Assert.Equal(0, game.Bitcoins);
        Assert.Equal(2400f, game.LoadFloat(0, game.currentSaveName + "CSH"));
        Assert.Equal("0", dw.BitcoinText.text);
        NoErrors();
    }

    [Fact]
    public void TooFewBitcoinsBuyNothingAndAnEmptyConvertDoesNothing()
    {
        AllItems game = Scene.StartGame();
        game.Bitcoins = 2;
        DarkWebManager dw = MakeDarkWeb();
        // Three crates need more than 2 coins and buy nothing; a single crate costs exactly 2.
        dw.BuyCrates(3);
        dw.BuyCrates(1);  // 2 BTC: just enough
        Assert.Equal(0, game.Bitcoins);
        Assert.Single(game.ItemsInBoxes);
        dw.BuySkin(2);    // costs 1
        dw.BuySkin(1);    // costs 3
        Assert.Equal(0, game.Bitcoins);
        Assert.Single(game.ItemsInBoxes);

        dw.ConvertInput.text = "";
        Assert.Equal("", dw.ConvertDollarText.text);
        dw.Convert();
        Assert.Equal(400f, game.money);

        // A negative amount converts nothing; a coin value with cents pays the cents.
        dw.ConvertInput.text = "-1";
        dw.Convert();
        Assert.Equal((400f, 0), (game.money, game.Bitcoins));
        (game.Bitcoins, dw.BTCvalue, dw.ConvertInput.text) = (1, 1000.5, "1");
        dw.Convert();
        Assert.Equal((1400.5f, 0), (game.money, game.Bitcoins));
        NoErrors();
    }

    // ---------- D4 ----------

    static IAPManager MakeShop(AllItems game, DarkWebManager dw)
    {
        // The store controller lives in statics, as in Unity within one run of the app; a test is a new run.
        foreach (string f in new[] { "m_StoreController", "m_StoreExtensionProvider" })
            typeof(IAPManager).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        IAPManager iap = Make<IAPManager>("IAPManager", i =>
        {
            i.BitcoinText = Label("IAPBTC");
            // Five skin price labels start as "?".
            i.SkinPrice = Enumerable.Range(0, 5).Select(n => Label("SkinPrice" + n, "?")).ToArray();
            i.DarkWebScript = dw;
        });
        Host.RunFrame();
        return iap;
    }

    [Fact]
    public void D4_BitcoinPacksOnlyByADeliveredPurchase()
    {
        AllItems game = Scene.StartGame();
        IAPManager iap = MakeShop(game, MakeDarkWeb());
        // The stand-in store's prices (it has none to give) replace the placeholders of skins 3 and 5.
        Assert.Equal("", iap.SkinPrice[3].text);
        Assert.Equal("", iap.SkinPrice[4].text);
        Assert.Equal("?", iap.SkinPrice[0].text);

        // Asking to buy or restore delivers nothing by itself, even after three frames.
        iap.BuyBitcoins5();
        iap.BuyBitcoins100();
        iap.BuySkin5();
        iap.RestorePurchases();
        Host.RunFrames(3);
        Assert.Equal(0, game.Bitcoins);
        Assert.Empty(game.ItemsInBoxes);

        // Each delivered pack adds its coins, 5 + 2 = 7, shown on the label and saved under BT.
        Assert.Equal(PurchaseProcessingResult.Complete, iap.ProcessPurchase(new PurchaseEventArgs(new Product("buybitcoins5"))));
        iap.ProcessPurchase(new PurchaseEventArgs(new Product("buybitcoins2")));
        Assert.Equal(7, game.Bitcoins);
        Assert.Equal("7", iap.BitcoinText.text);
        Assert.Equal(7, game.LoadInt(0, game.currentSaveName + "BT"));
        NoErrors();
    }

    [Fact]
    public void DeliveredSkinsAndUnknownProducts()
    {
        AllItems game = Scene.StartGame();
        game.Bitcoins = 1;
        IAPManager iap = MakeShop(game, MakeDarkWeb());
        iap.ProcessPurchase(new PurchaseEventArgs(new Product("buy_skin_1")));
        iap.ProcessPurchase(new PurchaseEventArgs(new Product("buy_skin_3")));
        iap.ProcessPurchase(new PurchaseEventArgs(new Product("buy_skin_5")));
        iap.ProcessPurchase(new PurchaseEventArgs(new Product("buybitcoins7")));
        // Each delivered skin is added as a type 7 item with its number as the index; buybitcoins7
        // adds no coins.
        Assert.Equal(new[] { 1, 3, 5 }, game.ItemsInBoxes.Select(s => s.index));
        Assert.All(game.ItemsInBoxes, s => Assert.Equal(7, s.type));
        Assert.Equal(1, game.Bitcoins); // real-money skins take no bitcoins
        NoErrors();
    }
}
