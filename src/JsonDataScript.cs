/*
 * Holds save-game state in serializable form, for use with the BinaryFormatter imported here.
 * OtherData keeps the in-game date, the restock countdown and per-computer arrays for three
 * machines. It fills them with defaults or with values read from PlayerPrefs keys, then saves them
 * through AllItems.instance. ItemData and ItemData2 flatten a List<Item> into parallel arrays, so
 * that element i of every array describes item i of the list.
 */
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using System.Collections.Generic;
using System;

// ╦╔╦╗╔═╗╔╦╗╔═╗
// ║ ║ ║╣  ║ ╚═╗
// ╩ ╚═╚═╝ ╩ ╚═╝
[Serializable()]
public class OtherData
{
    //วัน/เดือน/ปี ปัจจุบัน
    public int year;
    public int month;
    public int day;
    
    //power&budget ของคอมแต่ละเครื่อง
    public int[] buildPower;
    public int[] buildBudget;
    public float[] build_stat_btc;
    public float[] build_stat_highscore;
    public string[] PCName;
    public int daysUntilRestock;
        
    /// <summary>
    /// Runs Transfer at most once per PlayerPrefs store: the flag set afterwards makes later calls
    /// skip it.
    /// </summary>
    private void Awake()
    {
        if (PlayerPrefs.GetInt("TransferedFromPlayerPrefsSavingSystem",0) == 0)
        {
            Transfer();
            PlayerPrefs.SetInt("TransferedFromPlayerPrefsSavingSystem",1);
        }
    }
    /// <summary>
    /// Sets the date to AllItems.instance start values and gives each of the three computers a name
    /// ("PC NR.1" to "PC NR.3") with zeroed stats, then saves at once.
    /// </summary>
    public void Reset()
    {
        year = AllItems.instance.start_year();
        month = AllItems.instance.start_month();
        day = AllItems.instance.start_day();
        daysUntilRestock = 1;
        buildPower = new int[3];
        buildBudget = new int[3];
        PCName = new string[3];
        
        for (int i = 0; i < 3; i++)
            PCName[i] = "PC NR." + (i + 1);

        build_stat_btc = new float[3];
        build_stat_highscore = new float[3];
        AllItems.instance.SaveOtherData();
    }
    /// <summary>
    /// Unlike Reset, this leaves daysUntilRestock unchanged and leaves the PCName entries null.
    /// </summary>
    public void ResetButNotSave()
    {
        year = AllItems.instance.start_year();
        month = AllItems.instance.start_month();
        day = AllItems.instance.start_day();
        buildPower = new int[3];
        buildBudget = new int[3];
        PCName = new string[3];
        build_stat_btc = new float[3];
        build_stat_highscore = new float[3];
    }
    /// <summary>
    /// Reset runs first so that all five arrays exist at length 3 before the loop indexes them; it
    /// also provides defaults for any key that is absent.
    /// </summary>
    public void Transfer()
    {
        Reset();
        
        year = PlayerPrefs.GetInt("year",AllItems.instance.start_year());
        month = PlayerPrefs.GetInt("month",AllItems.instance.start_month());
        day = PlayerPrefs.GetInt("day",AllItems.instance.start_day());
        daysUntilRestock = PlayerPrefs.GetInt("daysUntilRestock",1);

        for (int i = 0; i < 3; i++)
        {
            // Keys carry the computer index, so for i = 0 this reads "BuildBudget0",
            // "BuildPower0", "PC(0)BTCMined" and "PC(0)Highscore".
            buildBudget[i] = PlayerPrefs.GetInt("BuildBudget"+i,0);
            buildPower[i] = PlayerPrefs.GetInt("BuildPower"+i,0);
            PCName[i] = "PC NR." + (i + 1);
            build_stat_btc[i] = PlayerPrefs.GetFloat("PC(" + i + ")BTCMined", 0);
            build_stat_highscore[i] = PlayerPrefs.GetFloat("PC(" + i + ")Highscore", 0);
        }
        // Saves a second time, since Reset already saved the default values before they were
        // overwritten.
        AllItems.instance.SaveOtherData();
    }


}
[System.Serializable()]
public class ItemData
{
    public double[] stats;
    public double[] maxstat;
    
    public int[] stats2;
        
    public int[] index;
    
    public int[] type;

    public int[] buyDate;
    public bool[] enhanced;

    public int[] integrity;
    public double[] boughtPrice;
    
    /// <summary>
    /// Each array gets the list's length, so an empty list yields empty arrays.
    /// </summary>
    public ItemData(List<Item> item)
    {
        stats = new double[item.Count];
        stats2 = new int[item.Count];
        maxstat = new double[item.Count];
        index = new int[item.Count];
        type = new int[item.Count];
        boughtPrice = new double[item.Count];
        buyDate = new int[item.Count];
        enhanced = new bool[item.Count];
        integrity = new int[item.Count];

        for (int i = 0; i < item.Count; i++)
        {
            index[i] = item[i].index;
            type[i] = item[i].type;
            boughtPrice[i] = item[i].boughtPrice;
            buyDate[i] = item[i].buyDate;
            enhanced[i] = item[i].Enhanced;
            integrity[i] = item[i].integrity;
            
            // The cast must match the type code: 0 is GPU, 1 is RAM and 5 is CPU. A mismatch
            // throws an InvalidCastException.
            switch (item[i].type)
            {
                case 0: // GPU
                {
                    GPU gpu = (GPU)item[i];
                    // stats holds the current clock speed or frequency, and maxstat holds its
                    // upper limit.
                    stats[i] = gpu.ClockSpeed;
                    stats2[i] = gpu.power;
                    maxstat[i] = gpu.MaxClockSpeed;
                }
                    break;
                        
                case 1: // RAM
                {
                    RAM ram = (RAM)item[i];
                    stats[i] = ram.Frequency;
                    stats2[i] = ram.power;
                    maxstat[i] = ram.MaxFrequency;
                }
                    break;
                case 5: // CPU
                {
                    CPU cpu = (CPU)item[i];
                    stats[i] = cpu.ClockSpeed;
                    stats2[i] = cpu.power;
                    maxstat[i] = cpu.MaxClockSpeed;
                }
                    break;

                // For other types, maxstat keeps the array default of 0.
                default:
                    stats[i] = 0;
                    stats2[i] = 0;
                    break;
            }
        }
    }
}
[System.Serializable()]
public class ItemData2
{
    public int[] index;
    
    public int[] type;

    public int[] buyDate;
    public double[] boughtPrice;

    public int[] integrity;
    /// <summary>
    /// OptionalField lets BinaryFormatter read data saved without this field. In that case
    /// shipmentTime stays null after deserialization.
    /// </summary>
    [System.Runtime.Serialization.OptionalField] public int[] shipmentTime;
    
    /// <summary>
    /// Unlike ItemData, this stores no stats or enhanced flag, only identity, purchase, integrity
    /// and shipment data.
    /// </summary>
    public ItemData2(List<Item> item)
    {
        index = new int[item.Count];
        type = new int[item.Count];
        boughtPrice = new double[item.Count];
        buyDate = new int[item.Count];
        integrity = new int[item.Count];
        shipmentTime = new int[item.Count];

        for (int i = 0; i < item.Count; i++)
        {
            index[i] = item[i].index;
            type[i] = item[i].type;
            boughtPrice[i] = item[i].boughtPrice;
            buyDate[i] = item[i].buyDate;
            integrity[i] = item[i].integrity;
            shipmentTime[i] = item[i].shipmentTime;
        }
    }
}
