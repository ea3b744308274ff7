/*
 * Runs the in-game calendar. It loads the saved date and event countdowns, builds one tile per day
 * of the current month in a scrolling strip and in a calendar grid, and marks benchmark, restock
 * and special days by counting each countdown down across the month. NextDay advances the date and
 * rolls into NextMonth when needed; NextMonth saves the countdowns, rebuilds both tile sets and
 * calls SpawnCalendar again. Each day also ages pending shipments, moves arrived items into boxes,
 * may queue an email, and saves through AllItems. State is shared through AllItems.instance,
 * through PlayerPrefs keys prefixed with the save name, and through the countdown fields.
 */
using UnityEngine;
using UnityEngine.UI;
public class Date : MonoBehaviour {
    public Text ShipmentText;


    public static string[] dalys = new string[10];
    public GameObject test, DateContent, DayPrefab, Calendar;
    private ScrollRect scrollRect;
    public Dropdown1 DropDownScript;
    /// <summary>
    /// Day countdowns to each benchmark's next tile. SpawnCalendar decrements all of them once per
    /// tile of the month it builds, so between calls each one holds the distance from the start of
    /// the following month. A countdown that reaches 0 marks that tile and restarts at 14.
    /// </summary>
    private int daysUntilBenchmark1 = 2;
    private int daysUntilBenchmark6 = 3;
    private int daysUntilBenchmark9 = 4;
    private int daysUntilBenchmark4 = 5;
    private int daysUntilBenchmark2 = 6;
    private int daysUntilBenchmark7 = 7;
    private int daysUntilBenchmark10 = 9;
    private int daysUntilBenchmark3 = 10;
    private int daysUntilBenchmark8 = 11;
    private int daysUntilBenchmark11 = 12;
    private int daysUntilBenchmark5 = 13;
    private int daysUntilSpecialBench1 = 14;
    private int daysUntilSpecialBench2 = 365;
    private int daysUntilSpecialBench3 = 120;
    private int daysUntilSpecialBench4 = 365;
    /// <summary>
    /// Restock countdown. It restarts at 7 when it marks a tile, and it is stored in otherData
    /// rather than under its own PlayerPrefs key.
    /// </summary>
    private int daysUntilRestock = 1;
    private int questCooldown = 30;

    /// <summary>
    /// Days holds the scrolling strip's tiles and DaysC the calendar grid's. Both are indexed by
    /// day of month, so slot 0 stays null and every loop over them starts at 1.
    /// </summary>
    private GameObject[] Days, DaysC;
    public int day, month, year;
    public int[] monthExample;
    /// <summary>
    /// Event code for each day of the current month: 1 to 11 for benchmarks, 100 for restock, 101
    /// to 104 for the special events, and 0 for none. NextDay reads the entry for the new day.
    /// </summary>
    private int[] MonthEvents;
    public Text yearText;
    public Color BenchColor1, BenchColor2, BenchColor3, BenchColor4, BenchColor5, BenchColor6, RestockColor, BenchColor10, BenchColor11;
    public Sprite BenchFrame1, BenchFrame2, BenchFrame3, BenchFrame4, BenchFrame5, BenchFrame6, BenchFrame10, BenchFrame11, RestockFrame;
    public Sprite[] BenchLogo;
    private static int moboCount, cpuCount, gpuCount, ramCount, dataCount, psuCount;
    private static int[] moboIndex, cpuIndex, gpuIndex, ramIndex, dataIndex, psuIndex;
    private int[] InventoryMOBOPrice, InventoryGPUPrice, InventoryCPUPrice, InventoryRAMPrice, InventoryPSUPrice, InventoryDATAPrice;
    private static int[] cartParts = new int[10];
    private int until;
    public RecheckPackagesScript RecheckPackages;
    public GameObject Mail;
    /// <summary>
    /// Set when a quest email is queued. It is persisted, so the mail icon shows again on the next
    /// load until PressedOnUnredMail clears it.
    /// </summary>
    private bool unredEmail;
    /// <summary>
    /// Set only in Start for a pending day advance. It makes NextDay move the strip content by a
    /// fixed offset instead of adding scroll velocity, and NextDay then clears it.
    /// </summary>
    private bool BackFromBenchmark;
    public GameObject RateWindow;
    public BitcoinManager BitcoinScript;
    public UIManager UIScript;
    public TutorialManager tutorial;
    private void Awake() {

    }
    void Start()

    {
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "indeksas", 0);
        // The restock countdown comes from otherData, where NextMonth writes it back.
        daysUntilRestock = AllItems.instance.otherData.daysUntilRestock;
        // The countdowns saved by NextMonth are the state at the start of the current month.
        // Feeding them to SpawnCalendar below therefore rebuilds the same event tiles each time
        // the scene loads. The second argument applies only when this save has no stored value.
        daysUntilBenchmark1 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark1", 2);
        daysUntilBenchmark2 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark2", 6);
        daysUntilBenchmark3 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark3", 10);
        daysUntilBenchmark4 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark4", 5);
        daysUntilBenchmark5 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark5", 13);
        daysUntilBenchmark6 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark6", 3);
        daysUntilBenchmark7 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark7", 7);
        daysUntilBenchmark8 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark8", 11);
        daysUntilBenchmark9 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark9", 4);
        daysUntilBenchmark10 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark10", 9);
        daysUntilBenchmark11 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark11", 12);
        questCooldown = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "questCooldown", 2);
        // When the stored flag is set, the mail icon is shown straight away.
        unredEmail = PlayerPrefsX.GetBool(AllItems.instance.currentSaveName + "unredEmail", false);

        if (unredEmail)
        {
            Mail.SetActive(true);
        }

        // The date must be loaded before the tiles are built, because both the tile count and
        // SpawnCalendar's today marker depend on it.
        day = AllItems.instance.otherData.day;
        month = AllItems.instance.otherData.month;
        year = AllItems.instance.otherData.year;

        daysUntilSpecialBench1 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench1", 14);
        // This countdown is not loaded. It is set to the current month's length, plus one for
        // February in a year divisible by 4, so it reaches 0 exactly on the month's last tile.
        daysUntilSpecialBench2 = monthExample[month] + (year % 4 == 0 && month == 2 ? 1 : 0);
        daysUntilSpecialBench3 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench3", 120);
        daysUntilSpecialBench4 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench4", 365);

        scrollRect = GetComponent<ScrollRect>();
        // Month and day are zero-padded; e.g. year 5, month 3, day 7 gives 5-03-07.
        if (month < 10)
            yearText.text = "" + year + "-0" + month;
        else
            yearText.text = "" + year + "-" + month;

        if (day < 10)
            yearText.text += "-0" + day;
        else
            yearText.text += "-" + day;


        // Allocates one slot per day plus the unused slot 0, i.e. monthExample[month] + 1.
        // February in a year divisible by 4 gets one more, so a month entry of 28 yields tiles 1
        // to 29.
        if (year % 4 == 0 && month == 2)
            Days = new GameObject[monthExample[month] + 2];
        else
            Days = new GameObject[monthExample[month] + 1];

        for (int i = 1; i < Days.Length; i++)
        {
            Days[i] = Instantiate(DayPrefab, DateContent.transform, false);

        }
        // SpawnCalendar sizes its arrays from Days, so it must run after Days is built.
        SpawnCalendar();

        // Scrolls the strip to today in proportion to day - 1, with the step chosen by month
        // length; e.g. day 11 of a 31-day month gives 10 * 0.0333 = 0.333. On day 1 the default
        // position is kept.
        if (day != 1)
        {

            if (monthExample[month] == 30)
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.0345f;
            else if (monthExample[month] == 31)
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.0333f;
            else if (monthExample[month] == 28 && year % 4 == 0)
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.0357f;
            else
                scrollRect.horizontalNormalizedPosition = (day - 1) * 0.0369f;
        }
        // A stored NextDay value of 1 requests a day advance at load. The flag is reset to 0 after
        // NextDay so that a reload does not advance again. The date is saved packed as year *
        // 10000 + month * 100 + day under didBenchmarkDate.
        if (PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "NextDay") == 1)
        {
            BackFromBenchmark = true;
            NextDay();
            PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "NextDay", 0);
            AllItems.instance.otherData.day = day;            

            UIScript.SaveOtherDataOnly();
            PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "didBenchmarkDate", year * 10000 + month * 100 + day);
        }
        // Pending letters also show the mail icon, regardless of unredEmail.
        if (PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "ungeneratedLetters", 0) != 0)
        {
            Mail.SetActive(true);
        }
        // FilterShipment sorts by shipmentTime in ascending order, so element 0 is the soonest
        // arrival, which is the one shown in the label.
        FilterShipment();
        if (AllItems.instance.ItemsInShippment.Count != 0)
        {
            ShipmentText.transform.parent.gameObject.SetActive(true);
            if (AllItems.instance.ItemsInShippment[0].shipmentTime > 0)
                ShipmentText.text = "Shipment will come in: " + AllItems.instance.ItemsInShippment[0].shipmentTime + " days";
            else ShipmentText.text = "All shipment has arrived";
        }
        else ShipmentText.transform.parent.gameObject.SetActive(false);



        AllItems.instance.SavePlayerPrefs(AllItems.instance.currentSaveName);
    }

    /// <summary>
    /// Ends a day for shipments: every pending item loses one day, the list is saved, and
    /// ShippedParts moves out any item that reached 0 or below.
    /// </summary>
    public void ShippmentDayOver()
    {
        for (int i = 0; i < AllItems.instance.ItemsInShippment.Count; i++)
        {
            AllItems.instance.ItemsInShippment[i].shipmentTime--;
        }
        AllItems.instance.SaveShippment();
        ShippedParts();
    }
    //-----------------when parts shippment over------------------

    public void ShippedParts()
    {
        // restart makes the scan begin again at index 0 after a removal, because FilterShipment
        // re-sorts the list and shifts the indices.
        bool restart = false;
        for (int i = 0; i < AllItems.instance.ItemsInShippment.Count; i++)
        {
            if (restart)
            {
                i = 0;
                restart = false;
            }


            // An item with shipmentTime below 1 has arrived. It moves to ItemsInBoxes, both lists
            // are saved, the bought flag is cleared and packages are rechecked. The i-- together
            // with restart puts the next iteration at index 0; e.g. removing at index 2 gives i =
            // 1, the loop's ++ makes it 2, and restart then sets it to 0.
            if (AllItems.instance.ItemsInShippment[i].shipmentTime < 1)
            {
                restart = true;
                AllItems.instance.ItemsInBoxes.Add(AllItems.instance.ItemsInShippment[i]);
                AllItems.instance.ItemsInShippment.RemoveAt(i);
                FilterShipment();

                AllItems.instance.SaveItemsInBoxes();
                AllItems.instance.SaveShippment();
                PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "bought", 0);

                RecheckPackages.RecheckPackages();
                i--;
                // An arrival advances the tutorial only while it is at stage 15.
                if (tutorial.tutStage == 15)
                    tutorial.NextStage();
            }
        }
        if (AllItems.instance.ItemsInShippment.Count != 0)
        {
            ShipmentText.transform.parent.gameObject.SetActive(true);
            if (AllItems.instance.ItemsInShippment[0].shipmentTime > 0)
                ShipmentText.text = "Shipment will come in: " + AllItems.instance.ItemsInShippment[0].shipmentTime + " days";
            else ShipmentText.text = "All shipment has arrived";
        }
        else ShipmentText.transform.parent.gameObject.SetActive(false);
    }
    /// <summary>
    /// Sorts ItemsInShippment in place by shipmentTime, ascending. Comparing every pair (i, j) over
    /// the full range and swapping when element i is smaller leaves the list non-decreasing; e.g.
    /// times 3, 1, 2 end as 1, 2, 3. Equal times are never swapped. Both lists are saved
    /// afterwards.
    /// </summary>
    private void FilterShipment()
    {
        for (int i = 0; i < AllItems.instance.ItemsInShippment.Count; i++)
        {
            for (int j = 0; j < AllItems.instance.ItemsInShippment.Count; j++)
            {
                if (AllItems.instance.ItemsInShippment[i].shipmentTime < AllItems.instance.ItemsInShippment[j].shipmentTime)
                {
                    Item temp = AllItems.instance.ItemsInShippment[i];
                    AllItems.instance.ItemsInShippment[i] = AllItems.instance.ItemsInShippment[j];
                    AllItems.instance.ItemsInShippment[j] = temp;
                }
            }
        }
        AllItems.instance.SaveItemsInBoxes();
        AllItems.instance.SaveShippment();
    }

    //---------------------padidint masyvo dydi---------------------
    private int[] XIndexReturn(int[] Index, int count)
    {
        // Builds a new array of length count and copies the first count - 1 elements, leaving the
        // last slot at 0. The old array must hold at least count - 1 elements; e.g. old length 3
        // and count 4 give the three old values followed by 0.
        int[] temp = Index;
        Index = new int[count];
        for (int i = 0; i < Index.Length - 1; i++)
        {
            Index[i] = temp[i];
        }

        return Index;
    }
    //---------------------padidint masyvo dydi---------------------
    private bool[] XIndexReturn(bool[] Index, int count)
    {
        // Same growth for bool arrays; the last slot starts false.
        bool[] temp = Index;
        Index = new bool[count];
        for (int i = 0; i < Index.Length - 1; i++)
        {
            Index[i] = temp[i];
        }

        return Index;
    }


    /// <summary>
    /// Advances one day. Order matters here: the month rollover runs first, so MonthEvents, DaysC
    /// and the date fields already describe the new month when they are read below.
    /// </summary>
    public void NextDay()
    {
        // A normal advance flings the strip left by adding velocity. The load-time advance instead
        // moves child 0 of child 3 left by 129.9 units.
        if (!BackFromBenchmark)
            scrollRect.velocity = new Vector2(scrollRect.velocity.x - 305.5f, scrollRect.velocity.y);
        else
        {
            scrollRect.transform.GetChild(3).GetChild(0).localPosition = scrollRect.transform.GetChild(3).GetChild(0).localPosition - new Vector3(129.9f, 0, 0);
            BackFromBenchmark = false;
        }
        day++;
        // A February in a year divisible by 4 rolls over after its 29th day, as the strip has a tile for it.
        if (year % 4 == 0 && month == 2)
        {
            if (day > monthExample[month] + 1)
            {
                NextMonth();
            }
        }
        else
        {
            // Any other month rolls over once day passes monthExample[month], e.g. on reaching day
            // 31 of a 30-day month.
            if (day > monthExample[month])
            {
                NextMonth();
            }
        }
        // otherData is updated every day, even without a rollover, so SaveOtherDataOnly below
        // stores the current date.
        AllItems.instance.otherData.day = day;
        AllItems.instance.otherData.month = month;
        AllItems.instance.otherData.year = year;
        // Only restock days (code 100) trigger work here, through GenerateItemStockParts. Every
        // other code is only saved as dayEvent.
        if (MonthEvents[day] == 100)
        {
            AllItems.instance.GenerateItemStockParts();
        }


        ShippmentDayOver();

        // questCooldown counts days down to 0. After that, each day has a 1 in 5 chance, since
        // Random.Range(0, 5) returns 0 to 4, of queueing a letter, which restarts the cooldown at
        // 15. A failed roll leaves it at 0, so the roll repeats the next day.
        if (questCooldown > 0)
            questCooldown--;
        else
        {
            if (Random.Range(0, 5) == 1)
            {
                Mail.SetActive(true);
                unredEmail = true;
                questCooldown = 15;
                // Appends letter id 10 to the saved list of ungenerated IDs and raises the count.
                // IncreaseArraySize needs the stored array to be no longer than the new count;
                // e.g. a count of 2 with two IDs grows to three entries with slot 2 set to 10.
                int ungenLetters = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "ungeneratedLetters", 0);
                int[] Ungendid = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "ungeneratedIDs", 0, 0);
                ungenLetters++;
                Ungendid = IncreaseArraySize(Ungendid, ungenLetters);
                Ungendid[ungenLetters - 1] = 10;
                PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "ungeneratedLetters", ungenLetters);
                PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "ungeneratedIDs", Ungendid);
            }
        }
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "questCooldown", questCooldown);
        // Today's event code is stored so that it can be read from PlayerPrefs.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "dayEvent", MonthEvents[day]);
        DropDownScript.RefreshDay();
        RecheckPackages.RecheckPackages();
        if (month < 10)
            yearText.text = "" + year + "-0" + month;
        else
            yearText.text = "" + year + "-" + month;

        if (day < 10)
            yearText.text += "-0" + day;
        else
            yearText.text += "-" + day;
        // Shows the today marker (child 0) on the new day's grid tile and hides it on yesterday's.
        // On day 1 the previous month's tiles were already destroyed by NextMonth, so there is
        // nothing to hide.
        DaysC[day].transform.GetChild(0).gameObject.SetActive(true);
        if (day != 1)
            DaysC[day - 1].transform.GetChild(0).gameObject.SetActive(false);
        UIScript.SaveOtherDataOnly();
        // Bitcoin mining and the full save run last, after the date and shipments are updated.
        BitcoinScript.MineBitcoinDay();
        AllItems.instance.SavePlayerPrefs(AllItems.instance.currentSaveName);
    }

    /// <summary>
    /// Rolls the date to day 1 of the next month and rebuilds both tile sets. NextDay is the only
    /// caller.
    /// </summary>
    private void NextMonth()
    {


        // SpawnCalendar has just run these countdowns through every tile of the ending month. They
        // are therefore the offsets from the first day of the new month, which is what Start
        // reloads.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark1", daysUntilBenchmark1);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark2", daysUntilBenchmark2);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark3", daysUntilBenchmark3);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark4", daysUntilBenchmark4);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark5", daysUntilBenchmark5);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark6", daysUntilBenchmark6);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark7", daysUntilBenchmark7);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark8", daysUntilBenchmark8);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark9", daysUntilBenchmark9);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark10", daysUntilBenchmark10);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilBenchmark11", daysUntilBenchmark11);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench1", daysUntilSpecialBench1);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench2", daysUntilSpecialBench2);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench3", daysUntilSpecialBench3);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench4", daysUntilSpecialBench4);

        AllItems.instance.otherData.daysUntilRestock = daysUntilRestock;
        // day is set to 1 before SpawnCalendar runs, because SpawnCalendar marks DaysC[day] as
        // today.
        day = 1;
        month++;
        // Month 13 wraps to month 1 of the next year.
        if (month > 12)
        {
            month = 1;
            year++;
            AllItems.instance.otherData.year = year;
        }
        // Only year and month are written here. NextDay rewrites the full label, including the
        // day, after this returns.
        if (month < 10)
            yearText.text = "" + year + "-0" + month;
        else
            yearText.text = "" + year + "-" + month;

        AllItems.instance.otherData.month = month;
        AllItems.instance.otherData.day = day;
        UIScript.SaveOtherDataOnly();

        // Strip tiles are destroyed and recreated because month lengths differ. Slot 0 is null and
        // is skipped.
        for (int i = 1; i < Days.Length; i++)
        {
            Destroy(Days[i]);
        }

        if (year % 4 == 0 && month == 2)
            Days = new GameObject[monthExample[month] + 2];
        else
            Days = new GameObject[monthExample[month] + 1];

        for (int i = 1; i < Days.Length; i++)
        {
            Days[i] = Instantiate(DayPrefab, DateContent.transform, false);
        }
        scrollRect.horizontalNormalizedPosition = 0;
        // The calendar grid is rebuilt the same way. SpawnCalendar continues the countdowns from
        // where the previous month left them.
        DespawnCalendar();
        SpawnCalendar();
        if (year == 2009 && month == 2 && day == 1)
            RateWindow.SetActive(true);
        Debug.Log("SaveBackup");
        // A backup is written at every month change.
        AllItems.instance.SaveBackup();
    }
    /// <summary>
    /// Builds the calendar grid for the current month and assigns every event by stepping all
    /// countdowns one day per tile.
    /// </summary>
    private void SpawnCalendar()
    {
        // Calendar's children are read by position: child 1 holds the tiles, child 2 receives the
        // year number and child 3 the month name.
        GameObject Content = Calendar.transform.GetChild(1).gameObject;
        Text Month = Calendar.transform.GetChild(2).GetComponent<Text>();
        Text Year = Calendar.transform.GetChild(3).GetComponent<Text>();
        // Both arrays match Days in length, so one day index addresses the strip tile, the grid
        // tile and that day's event code.
        DaysC = new GameObject[Days.Length];
        MonthEvents = new int[Days.Length];
        for (int i = 1; i < DaysC.Length; i++)
        {
            DaysC[i] = Instantiate(DayPrefab, Content.transform, false);

        }
        // MonthEventsVisual records only the special events, as 1 to 4. It is saved under the
        // lowercase monthEvents key.
        int[] MonthEventsVisual = new int[Days.Length];
        Month.text = year.ToString();
        switch (month)
        {
            case 1:
                Year.text = "January";
                break;
            case 2:
                Year.text = "February";
                break;
            case 3:
                Year.text = "March";
                break;
            case 4:
                Year.text = "April";
                break;
            case 5:
                Year.text = "May";
                break;
            case 6:
                Year.text = "June";
                break;
            case 7:
                Year.text = "July";
                break;
            case 8:
                Year.text = "August";
                break;
            case 9:
                Year.text = "September";
                break;
            case 10:
                Year.text = "October";
                break;
            case 11:
                Year.text = "November";
                break;
            case 12:
                Year.text = "December";
                break;
        }


        // Each tile first decrements every countdown. Any countdown that reaches 0 marks this tile
        // on both the grid and the strip, then restarts. The checks run from benchmark 11 down to
        // 1, then restock, then the specials, so when several land on one day the later one's
        // sprite and code win; e.g. benchmark 3 and restock on the same day leave code 100.
        for (int i = 1; i < DaysC.Length; i++)
        {
            daysUntilSpecialBench1--;
            daysUntilSpecialBench2--;
            daysUntilSpecialBench3--;
            daysUntilSpecialBench4--;
            daysUntilBenchmark11--;
            daysUntilBenchmark10--;
            daysUntilBenchmark9--;
            daysUntilBenchmark8--;
            daysUntilBenchmark7--;
            daysUntilBenchmark6--;
            daysUntilBenchmark5--;
            daysUntilBenchmark4--;
            daysUntilBenchmark3--;
            daysUntilBenchmark2--;
            daysUntilBenchmark1--;
            daysUntilRestock--;

            // Benchmarks repeat every 14 tiles; e.g. benchmark 1 starting at 2 marks tiles 2, 16
            // and 30.
            if (daysUntilBenchmark11 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[11];
                Days[i].GetComponent<Image>().sprite = BenchLogo[11];
                MonthEvents[i] = 11;
                daysUntilBenchmark11 = 14;
            }
            if (daysUntilBenchmark10 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[10];
                Days[i].GetComponent<Image>().sprite = BenchLogo[10];
                MonthEvents[i] = 10;
                daysUntilBenchmark10 = 14;
            }
            if (daysUntilBenchmark9 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[9];
                Days[i].GetComponent<Image>().sprite = BenchLogo[9];
                MonthEvents[i] = 9;
                daysUntilBenchmark9 = 14;
            }
            if (daysUntilBenchmark8 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[8];
                Days[i].GetComponent<Image>().sprite = BenchLogo[8];
                MonthEvents[i] = 8;
                daysUntilBenchmark8 = 14;
            }
            if (daysUntilBenchmark7 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[7];
                Days[i].GetComponent<Image>().sprite = BenchLogo[7];
                MonthEvents[i] = 7;
                daysUntilBenchmark7 = 14;
            }
            if (daysUntilBenchmark6 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[6];
                Days[i].GetComponent<Image>().sprite = BenchLogo[6];
                MonthEvents[i] = 6;
                daysUntilBenchmark6 = 14;
            }
            if (daysUntilBenchmark5 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[5];
                Days[i].GetComponent<Image>().sprite = BenchLogo[5];
                MonthEvents[i] = 5;
                daysUntilBenchmark5 = 14;
            }

            if (daysUntilBenchmark4 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[4];
                Days[i].GetComponent<Image>().sprite = BenchLogo[4];
                MonthEvents[i] = 4;
                daysUntilBenchmark4 = 14;
            }

            if (daysUntilBenchmark3 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[3];
                Days[i].GetComponent<Image>().sprite = BenchLogo[3];
                MonthEvents[i] = 3;
                daysUntilBenchmark3 = 14;
            }

            if (daysUntilBenchmark2 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[2];
                Days[i].GetComponent<Image>().sprite = BenchLogo[2];
                MonthEvents[i] = 2;
                daysUntilBenchmark2 = 14;
            }

            if (daysUntilBenchmark1 == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[1];
                Days[i].GetComponent<Image>().sprite = BenchLogo[1];
                MonthEvents[i] = 1;
                daysUntilBenchmark1 = 14;
            }

            // Restock repeats every 7 tiles and uses sprite 0 and code 100, the value NextDay acts
            // on.
            if (daysUntilRestock == 0)
            {
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[0];
                Days[i].GetComponent<Image>().sprite = BenchLogo[0];
                MonthEvents[i] = 100;
                daysUntilRestock = 7;
            }

            // The first special repeats every 14 tiles, with code 101.
            if (daysUntilSpecialBench1 == 0)
            {
                MonthEventsVisual[i] = 1;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[20];
                Days[i].GetComponent<Image>().sprite = BenchLogo[20];
                MonthEvents[i] = 101;
                daysUntilSpecialBench1 = 14;
            }

            // The second special falls on each month's last tile. It restarts at the next month's
            // length, adding one when the current month is 1 and the year is divisible by 4; after
            // December it restarts at monthExample[1]. E.g. month 1 of year 8 restarts it at
            // monthExample[2] + 1.
            if (daysUntilSpecialBench2 == 0)
            {
                MonthEventsVisual[i] = 2;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[21];
                Days[i].GetComponent<Image>().sprite = BenchLogo[21];
                MonthEvents[i] = 102;
                if (month < 12)
                    daysUntilSpecialBench2 = monthExample[month + 1] + (year % 4 == 0 && month == 1 ? 1 : 0);
                else daysUntilSpecialBench2 = monthExample[1];
            }

            // The third special repeats every 120 tiles, counting across months, with code 103.
            if (daysUntilSpecialBench3 == 0)
            {
                MonthEventsVisual[i] = 3;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[22];
                Days[i].GetComponent<Image>().sprite = BenchLogo[22];
                MonthEvents[i] = 103;
                daysUntilSpecialBench3 = 120;
            }

            // The fourth special has code 104. It restarts at 366 or 365, depending on the test on
            // year + 1.
            if (daysUntilSpecialBench4 == 0)
            {
                MonthEventsVisual[i] = 4;
                DaysC[i].GetComponent<Image>().sprite = BenchLogo[23];
                Days[i].GetComponent<Image>().sprite = BenchLogo[23];
                MonthEvents[i] = 104;
                if ((year + 1 == 0) || ((year + 1) % 4 != 0 && (year + 1) % 4 == 0))
                {
                    daysUntilSpecialBench4 = 366;
                }
                else
                    daysUntilSpecialBench4 = 365;

            }
        }
        // day must already be set for the month being built, because this indexes DaysC with it.
        DaysC[day].transform.GetChild(0).gameObject.SetActive(true);
        // The countdowns as they stand after the whole month are also kept under temp keys, and
        // both event arrays are saved.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench1temp", daysUntilSpecialBench1);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench2temp", daysUntilSpecialBench2);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench3temp", daysUntilSpecialBench3);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench4temp", daysUntilSpecialBench4);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "monthEvents", MonthEventsVisual);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "MonthEvents", MonthEvents);
    }
    /// <summary>
    /// Returns a new array of length count that holds all of Array's elements followed by zeros.
    /// count must be at least Array.Length, or the copy throws IndexOutOfRangeException.
    /// </summary>
    private int[] IncreaseArraySize(int[] Array, int count)
    {
        int[] temp = Array;
        Array = new int[count];
        for (int i = 0; i < temp.Length; i++)
        {
            Array[i] = temp[i];
        }

        return Array;
    }
    /// <summary>
    /// Destroys grid tiles from slot 1 onward. It must run before SpawnCalendar replaces DaysC.
    /// </summary>
    private void DespawnCalendar()
    {
        for (int i = 1; i < DaysC.Length; i++)
        {
            Destroy(DaysC[i]);
        }
    }

    //------------------CALENDAR-----------------------


    public void OpenCalendar()
    {
        // Opens and closes the calendar by playing its xyScaleAnim forward or back.
        Calendar.GetComponent<xyScaleAnim>().GoForward();
    }


    public void CloseCalendar()
    {
        Calendar.GetComponent<xyScaleAnim>().GoBack();
    }
    public void PressedOnUnredMail()
    {
        // Clearing and persisting the flag stops Start from showing the mail icon for it on the
        // next load. Pending letters can still show the icon.
        unredEmail = false;
        PlayerPrefsX.SetBool(AllItems.instance.currentSaveName + "unredEmail", unredEmail);
        DropDownScript.Email();

    }
}
