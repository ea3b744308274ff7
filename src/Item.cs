/*
 * Base asset for every part, holding prices, packed dates, slot type and state flags that the
 * subclasses extend.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "NewItem", menuName = "Inventory/Item")]
public class Item : ScriptableObject
{
    public Sprite sprite;
    
    public string name="New Item";
    public double releasePrice=1;
    public double currentPrice=1;
    public double boughtPrice=1;
    /// <summary>
    /// Dates are yyyymmdd integers, split apart by integer division and modulo.
    /// </summary>
    public int releaseDate=20080101;
    public int buyDate=20080101;
    public int index = 1;
    /// <summary>
    /// Indexes the per-type inventory lists; ItemFrame treats 6 as a case.
    /// </summary>
    public int type=-1;
    public int shipmentTime=1;
    public int power=1;
    private bool newPrice=false;
    public double discountAmmount=0.2;
    public bool insertable=true;
    public bool Unlockable=true;

    public bool Enhanced = false;
    public int temp;
    public int maxTemp;
    public int integrity;
    public bool Locked = false;

    public Item(int t_index)
    {
        index = t_index;
    }
    public Item() { }

    public void GetNewerPrice()
    {
        if (!newPrice) {
            int _year = AllItems.instance.otherData.year;
            int _month = AllItems.instance.otherData.month;
            int _yearR = releaseDate / 10000;
            int _monthR = (releaseDate / 100) % 100;
            int _months = ((_year * 12) + _month) - ((_yearR * 12) + _monthR);
            // One discount step for each full six months since release: release 20080101 seen in
            // March 2009 gives 14 months, 2 steps, and 40% off at the default rate.
            int _discounts = _months / 6;

            // Steps are capped at four, so the price never falls by more than four times
            // discountAmmount.
            if (_discounts >= 4) {
                currentPrice = releasePrice - (releasePrice * (discountAmmount * 4));
            }
            else {
                currentPrice = releasePrice - (releasePrice * (discountAmmount * _discounts));
            }
            // Rounds the price to cents through float.
            currentPrice = Mathf.Round((float)currentPrice * 100.0f) / 100.0f;
        }
    }
}
