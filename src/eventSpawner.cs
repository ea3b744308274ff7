/*
 * Builds a list of dated event entries under transformParent, each one an instantiated prefab
 * showing a logo and a "year - month - day" label. SpawnEvents first destroys the previous batch,
 * whose size is kept in PlayerPrefs. It then adds entries from the saved monthEvents array and
 * walks a calendar forward 365 days, spawning an entry whenever one of four countdown timers
 * reaches zero. PushToAnotherDay and CheckIfLeapYear share the year, month and day fields and the
 * MonthExample days-per-month table.
 */
using UnityEngine;
using UnityEngine.UI;

public class eventSpawner : MonoBehaviour {

    public GameObject eventas;
    public Transform transformParent;
    public GameObject[] events;
    public Sprite firstEvent;
    public Sprite secondEvent;
    public Image eventPict;
    private string[] MonthText = { "", "Sausis", "Vasaris", "Kovas", "Balandis", "Gegužė", "Birželis", "Liepa", "Rugpjūtis", "Rugsėjis", "Spalis", "Lapkritis", "Gruodis" };
    private int[] DayText = { 89, 93, 151, 120, 151, 120 };
    private int[] years = { 2020, 2016 };
    private int kiek;
    private bool nextYear = false;

    private int year;
    private int month;
    private int day;

    /// <summary>
    /// Indexed by month 1 to 12, so it needs at least 13 entries; CheckIfLeapYear rewrites index 2.
    /// </summary>
    public int[] MonthExample;

    private GameObject[] Events;
    public Sprite[] Logos;

    private int eventCount = 1;

    private int kiekVisko;

    // Use this for initialization
    void Start () {
        // Zeroing the stored count means the first SpawnEvents call destroys no children.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "indeksas", 0);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", 0);

    }

    public void SpawnEvents()
    {
        kiekVisko = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "kiekVisko");
        for (int i = 0; i < kiekVisko; i++)
        {
            Destroy(transformParent.GetChild(i).gameObject);
        }
        kiek = 0;
        year = AllItems.instance.otherData.year; month = AllItems.instance.otherData.month; day = AllItems.instance.otherData.day;
        int[] monthEvents = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "monthEvents");
        for (int j = 1; j < monthEvents.Length; j++)
        {
            // Index 0 is skipped; values 1 to 4 spawn that event type with j as the day, and any
            // other value spawns nothing.
            if (monthEvents[j] == 1) SpawnEvent(1, j);
            else if (monthEvents[j] == 2) SpawnEvent(2, j);
            else if (monthEvents[j] == 3) SpawnEvent(3, j);
            else if (monthEvents[j] == 4) SpawnEvent(4, j);
        }
        CheckIfLeapYear();
        // Both branches end on the first of the next month: from January 10 it jumps to February
        // 1, and from January 31 PushToAnotherDay rolls day 32 over to February 1.
        if (day < MonthExample[month])
        {
            month++;
            day = 1;
            if (month > 12)
            {
                month = 1;
                year++;
                CheckIfLeapYear();
            }
        }
        else PushToAnotherDay();
        day = 1;
        // Timers decrement before the check, so a stored 1 fires on the first simulated day, while
        // a stored 0 or less goes negative and never fires.
        int dayPts1 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench1temp", 14);
        int dayPts2 = MonthExample[month];
        int dayPts3 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench3temp", 120);
        int dayPts4 = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "daysUntilSpecialBench4temp", 365);
        for (int j = 0; j < 365; j++)
        {
            dayPts1 -= 1; dayPts2 -= 1; dayPts3 -= 1; dayPts4 -= 1; 
            if (dayPts1 == 0)
            {
                SpawnEvent(1, day);
                dayPts1 = 14;
            }
            if (dayPts2 == 0)
            {
                SpawnEvent(2, day);
                // month is still the day's own month here, so a timer firing in March resets to
                // MonthExample[4]; December wraps to January.
                if (month < 12) dayPts2 = MonthExample[month + 1];
                else dayPts2 = MonthExample[1];

            }
            if (dayPts3 == 0)
            {
                SpawnEvent(3, day);                
                dayPts3 = 120;
            }
            if (dayPts4 == 0)
            {
                SpawnEvent(4, day);
                dayPts4 = 365;
                // The reset covers the coming year, so firing in 2023 sets 366 because 2024 is a
                // leap year.
                if ((year + 1) % 400 == 0 || ((year + 1) % 100 != 0 && (year + 1) % 4 == 0)) dayPts4 = 366;
                
            }
            // Advancing after the checks stamps each spawned event with the day it fired on.
            PushToAnotherDay();
        }
        // The next SpawnEvents call destroys this many children.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "kiekVisko", kiek);
    }

    private void PushToAnotherDay()
    {
        day++;
        if (day > MonthExample[month])
        {
            day = 1;
            month++;
            if (month > 12)
            {
                month = 1;
                year++;
                CheckIfLeapYear();
            }
        }
    }

    /// <summary>
    /// Grows Events by one and copies the old references. Logos needs entries up to index 4 because
    /// id ranges from 1 to 4.
    /// </summary>
    private void SpawnEvent(int id, int daytemp)
    {
        kiek++;
        eventCount++;
        var temp = Events;
        Events = new GameObject[eventCount];
        for (int i = 0; temp != null && i < temp.Length && i < Events.Length - 1; i++)
        {
            Events[i] = temp[i];
        }

        Events[eventCount - 1] = Instantiate(eventas, transformParent);
        Events[eventCount - 1].transform.GetChild(0).GetComponent<Image>().sprite = Logos[id];
        Events[eventCount - 1].transform.GetChild(1).GetComponent<Text>().text = year + " - " + month + " - " + daytemp;
    }

    private void CheckIfLeapYear()
    {
        // Gregorian rule: 2000 is a leap year, 1900 is not.
        if ((year % 400 == 0) || ((year % 100 != 0) && (year % 4 == 0)))
        {
            MonthExample[2] = 29;
        }
        else
        {
            MonthExample[2] = 28;
        }
    }
		
}
