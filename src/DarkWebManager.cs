/*
 * Runs a shop that spends the Bitcoin balance kept on AllItems.instance. Crates add random boosted
 * parts, skins add fixed items, and a converter turns Bitcoins into money at BTCvalue. Each
 * purchase deducts the cost, saves, refreshes the balance text, then reruns
 * ConvertBitcoinsValueChanged so the converter input fits the new balance. Crate parts come from
 * AvailableItems, which GenerateNewParts rebuilds from allItems before every box.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using UnityEngine.Purchasing;

public class DarkWebManager : MonoBehaviour
{
    private int year, month, day;
    public Text BitcoinText;
    public Text ConvertDollarText;
    public InputField ConvertInput;
    /// <summary>
    /// Dollars per Bitcoin; for example, 3 Bitcoins at 1500 preview as 4500.
    /// </summary>
    public double BTCvalue;
    public GameObject PremiumLock;
    void Start()
    {
        int tmpDay = AllItems.instance.otherData.day;
        int tmpMonth = AllItems.instance.otherData.month;
        int tmpYear = AllItems.instance.otherData.year;
        GenerateNewParts();
        RefreshBitcoinText();
        if (AllItems.instance.Lock)
        {
            PremiumLock.SetActive(true);
        }
    }
    /// <summary>
    /// Pack prices are 1 crate for 2 Bitcoins, 3 for 5, 6 for 8 and 10 for 13; any other count
    /// leaves cost at 0. Each box is rolled separately.
    /// </summary>
    public void BuyCrates(int count)
    {
        int cost = 0;
        switch (count)
        {
            case 1: cost = 2; break;
            case 3: cost = 5; break;
            case 6: cost = 8; break;
            case 10: cost = 13; break;
        }
        if (cost <= AllItems.instance.Bitcoins)
        {
            AllItems.instance.Bitcoins -= cost;
            AllItems.instance.SaveBitcoins();
            RefreshBitcoinText();
            for(int i = 0; i < count; i++)
            {
                AddBox();
            }
        }
        ConvertBitcoinsValueChanged();
    }
    /// <summary>
    /// Skin 2 costs 1 Bitcoin, skin 4 costs 2, and skins 1, 6, 7 and 8 cost 3. Any other index
    /// costs 0; this includes 3 and 5, which IAPManager passes after a store purchase.
    /// </summary>
    public void BuySkin(int index)
    {
        int cost = 0;
        switch (index)
        {
            case 2: cost = 1; break;
            case 4: cost = 2; break;
            case 1: case 6: case 7: case 8: cost = 3; break;
        }
        if (cost <= AllItems.instance.Bitcoins)
        {
            AllItems.instance.Bitcoins -= cost;
            AllItems.instance.SaveBitcoins();
            RefreshBitcoinText();
            AddSkin(index);
        }
        ConvertBitcoinsValueChanged();
    }
    public void RefreshBitcoinText()
    {
        BitcoinText.text = AllItems.instance.Bitcoins.ToString();
    }
    /// <summary>
    /// Adds the 1-based skin index from category 7 of allItems without charging. The template is
    /// copied with Instantiate, given its releasePrice as boughtPrice and left un-Enhanced, then
    /// ItemsInBoxes is saved. IAPManager calls this directly for store skin 1.
    /// </summary>
    public void AddSkin(int index)
    {
        double boughPrice = 0;
        int date = year * 10000 + month * 100 + day;
        Item tmpItem = new Item();
        boughPrice = AllItems.instance.allItems[7][index - 1].releasePrice;
        tmpItem = Instantiate<Item>(AllItems.instance.allItems[7][index - 1]);
        tmpItem.boughtPrice = boughPrice;
        tmpItem.Enhanced = false;
        AllItems.instance.ItemsInBoxes.Add(tmpItem);
        AllItems.instance.SaveItemsInBoxes();
    }
	/// <summary>
	/// Random.Range(1, 4) yields 1, 2 or 3, and 3 is remapped to 5. The part is therefore equally
	/// likely to be a GPU (category 0), RAM (category 1) or CPU (category 5).
	/// </summary>
	private void AddBox()
    {
        GenerateNewParts();
        double boughPrice = 0;
        int date = year * 10000 + month* 100+ day;
        int Type = 0;
        int index = 0;
        Type = UnityEngine.Random.Range(1, 4);
        if (Type == 3)
            Type = 5;

        Item tmpItem = new Item();
        switch (Type)
        {
            case 1:
                // Uses the picked part's 1-based index field to fetch its allItems template. An
                // empty available list makes this throw, since Random.Range(0, 0) returns 0.
                index = AllItems.instance.AvailableItems[0][UnityEngine.Random.Range(0, AllItems.instance.AvailableItems[0].Count)].index;
                boughPrice = AllItems.instance.allItems[0][index - 1].releasePrice;
                tmpItem = Instantiate<Item>(AllItems.instance.allItems[0][index - 1]);
                tmpItem.boughtPrice = boughPrice;
                // Crate copies are marked Enhanced and boosted: GPUs get +200 clock, RAM gets +300
                // frequency, and CPUs get +0.25 clock.
                tmpItem.Enhanced = true;
                GPU tmpGpu = (GPU)tmpItem;
                tmpGpu.ClockSpeed += 200;
                break;
            case 2:
                index = AllItems.instance.AvailableItems[1][UnityEngine.Random.Range(0, AllItems.instance.AvailableItems[1].Count)].index;
                boughPrice = AllItems.instance.allItems[1][index - 1].releasePrice;
                tmpItem = Instantiate<Item>(AllItems.instance.allItems[1][index - 1]);
                tmpItem.boughtPrice = boughPrice;
                tmpItem.Enhanced = true;
                RAM tmpRam = (RAM)tmpItem;
                tmpRam.Frequency += 300;
                break;
                
            case 5:
                index =AllItems.instance.AvailableItems[5][UnityEngine.Random.Range(0, 
                    AllItems.instance.AvailableItems[5].Count)].index;
                boughPrice = AllItems.instance.allItems[5][index - 1].releasePrice;
                tmpItem = Instantiate<Item>(AllItems.instance.allItems[5][index - 1]);
                tmpItem.boughtPrice = boughPrice;
                tmpItem.Enhanced = true;
                CPU tmpCpu = (CPU)tmpItem;
                tmpCpu.ClockSpeed += 0.25;
                break;
        }
        AllItems.instance.ItemsInBoxes.Add(tmpItem);
        AllItems.instance.SaveItemsInBoxes();
    }
    /// <summary>
    /// Builds one list per allItems category, in the same order as allItems, with each part
    /// released on or before the saved date plus three months.
    /// </summary>
    private void GenerateNewParts()
    {
        int yearNow = AllItems.instance.otherData.year; int monthNow = AllItems.instance.otherData.month; int dayNow = AllItems.instance.otherData.day;
        // Month 11 of year Y becomes month 2 of Y + 1; the day is kept.
        monthNow += 3;
        if (monthNow > 12)
        {
            monthNow -= 12;
            yearNow++;
        }
        AllItems.instance.AvailableItems.Clear();
        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            AllItems.instance.AvailableItems.Add(new List<Item>());
        }

        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            if (AllItems.instance.allItems[i].Length != 0)
            {
                for (int j = 0; j < AllItems.instance.allItems[i].Length; j++)
                {
                    Item tmpItem = AllItems.instance.allItems[i][j];
                    // releaseDate is packed as yyyymmdd, so 20180315 splits into 2018, 3 and 15.
                    int ReleaseYear = tmpItem.releaseDate / 10000;
                    int ReleaseMonth = (tmpItem.releaseDate / 100) % 100;
                    int ReleaseDay = (tmpItem.releaseDate) % 100;
                    if (ReleaseYear < yearNow)
                    {
                        AllItems.instance.AvailableItems[i].Add(tmpItem);
                    }
                    else if (ReleaseYear == yearNow)
                    {
                        if (ReleaseMonth < monthNow)
                        {
                            AllItems.instance.AvailableItems[i].Add(tmpItem);
                        }
                        else if (ReleaseMonth == monthNow)
                        {
                            if (ReleaseDay <= dayNow)
                            {
                                AllItems.instance.AvailableItems[i].Add(tmpItem);
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// An input above the balance is clamped to it, so typing 50 with 12 Bitcoins rewrites the
    /// field to 12. int.Parse expects digits only. An empty field clears the preview.
    /// </summary>
    public void ConvertBitcoinsValueChanged()
    {
        if (ConvertInput.text != string.Empty)
        {
            if (int.Parse(ConvertInput.text) > AllItems.instance.Bitcoins)
            {
                ConvertInput.text = AllItems.instance.Bitcoins.ToString();
            }
            ConvertDollarText.text = (int.Parse(ConvertInput.text) * BTCvalue).ToString();
        }
        else
        {
            ConvertDollarText.text = string.Empty;
        }
    }
    public void Convert()
    {
        // The preview is only non-empty while the input holds a number, which guards the parses; a
        // zero amount converts nothing.
        if (ConvertDollarText.text != string.Empty && int.Parse(ConvertInput.text) > 0)
        {
            AllItems.instance.money += (float)(int.Parse(ConvertInput.text) * BTCvalue);
            AllItems.instance.SaveMoney();
            AllItems.instance.Bitcoins -= int.Parse(ConvertInput.text);
            AllItems.instance.SaveBitcoins();
            RefreshBitcoinText();
            ConvertBitcoinsValueChanged();
        }
    }
}
