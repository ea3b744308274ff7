using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// This script enables the sell window and calculates the price of an item dependent on time. Furthermore it sells the part with the click of a button.
/// </summary>
public class SellManager : MonoBehaviour
{
    public xyScaleAnim SellWindowAnim;                           //Script

    public Date DateScript;                                 //Script
    public Text moneyYouGetForSelling;                      //UI Text
    public Text marketPricetxt;                             //UI Text

    private double income = 0;
    public Inventory InvScript;                             //Script
    private ItemFrame ItemFrame;                               //Item object
    public Cash CashScript;                                 //Script
    private bool SellingFromSlot;
    /// <summary>
    /// Saves ItemFrame object in a temporaty private variable. <br/>
    /// Checks item date and gets a newer price (according to time). <br/>
    /// Displays how much money did the player gets for selling the selected item.
    /// (buyedPrice if it was bought this month or last month and newer price >6 days from the player.)
    /// </summary>
    /// <param name="itemFrame"></param>
    /// <param name="fromSlot"></param>
    public void SellPartWindow(ItemFrame itemFrame, bool fromSlot)
    {
        SellingFromSlot = fromSlot;
        ItemFrame = itemFrame;

        int day = AllItems.instance.otherData.day;
        int month = AllItems.instance.otherData.month;
        int year = AllItems.instance.otherData.year;

        SellWindowAnim.GoForward();

        Item item= itemFrame.item;
        int item_day = 0;
        int item_month = 0;
        int item_year = 0;
        // A buyDate of 0 is replaced, and saved on the item, with 20090101 so that the date
        // decoding below still works.
        if (item.buyDate == 0) {
            item.buyDate = 20090101;
        }
        item_day = item.buyDate % 100;
        item_month = (item.buyDate / 100) % 100;
        item_year = item.buyDate / 10000;
        income = 0;

        item.GetNewerPrice();
        // A part bought within the last 7 days sells back at its bought price; any other part
        // sells at half its current market price, rounded to cents.
        if (year == item_year) {
            if (month == item_month) {
                if(day - item_day <= 7) {
                    income = item.boughtPrice;
                }
                else {
                    income = item.currentPrice * 0.5;
                    income = Mathf.Round((float)income * 100.0f) / 100.0f;
                }
            }
            else if(month - item_month < 2) {
                if (AllItems.instance.debug) { Debug.Log("--//--" + item_month + " ;" + item.boughtPrice); }
                // Bought last month: the days are counted as the rest of that month plus the days
                // so far this month. For example, bought on the 28th of a 31-day month and sold on
                // the 2nd gives 3 + 2 = 5 days. The month and year logic here depend on
                // monthExample being indexed by month number.
                if ((DateScript.monthExample[item_month] - item_day) + day <= 7) {
                    income = item.boughtPrice;
                }
                else {
                    income = item.currentPrice * 0.5;
                    income = Mathf.Round((float)income * 100.0f) / 100.0f;
                    
                }
            }
            else {
                income = item.currentPrice * 0.5;
                income = Mathf.Round((float)income * 100.0f) / 100.0f;

            }
        }
        else {
            // Over a year boundary, only a January sale of a part bought the December before can
            // still fall inside the 7 days. This also uses item_month to index monthExample.
            if (month == 1 && item_month == 12 && year - item_year == 1) {
                if ((DateScript.monthExample[item_month] - item_day) + day <= 7) {
                    income = item.boughtPrice;
                }
                else {
                    income = item.currentPrice * 0.5;
                    income = Mathf.Round((float)income * 100.0f) / 100.0f;
                }
            }
            else {
                income = item.currentPrice *0.5;
                income = Mathf.Round((float)income * 100.0f) / 100.0f;

            }
        }

        moneyYouGetForSelling.text = "You will get: " + income + " $";
        marketPricetxt.text = "Market price: " + item.currentPrice + " $";
    }
    /// <summary>
    /// This function allows to sell item that is placed in a slot.<br/>
    /// Gives player money, according to how much it was calculated.
    /// </summary>
    public void ConfirmSellFromSlot()
    {
        // This reuses the income and frame from the last SellPartWindow call, so that must run
        // first.
        if (ItemFrame.item != null && ItemFrame.item.index != -1) {
            AllItems.instance.money += (float)income;
            AllItems.instance.SaveMoney();
            CashScript.RefreshCash();

            if (SellingFromSlot) {
                // The slot is cleared before the PC, its restrictions and the inventory
                // restrictions are synced and rechecked, so they see the part as gone.
                AllItems.instance.ItemsInSlots[InvScript.selectedPC][InvScript.selectedSlot] = null;
                if (ItemFrame.item.type == 6) {
                    ItemFrame.transform.GetChild(0).GetComponent<Image>().sprite = null;
                    ItemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
                    ItemFrame.transform.GetChild(1).GetComponent<Image>().sprite = null;
                    ItemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
                }
                InvScript.PCRepr.RemovedPartFromPC(ItemFrame.item, InvScript.selectedSlot, InvScript.selectedPC);
                if (ItemFrame.item.type == 0 || ItemFrame.item.type == 1 || ItemFrame.item.type == 5) {
                    if (ItemFrame.transform.parent.GetChild(2) != null) {
                        ItemFrame.transform.parent.GetChild(2).gameObject.SetActive(false);
                    }
                }
                ItemFrame.item = null;
                ItemFrame.Recheck();
                ItemFrame.GetComponent<DeactivateSelf>().Recheck();
                InvScript.SyncPC(InvScript.selectedPC);
                InvScript.PCRestr[InvScript.selectedPC].Recheck();
                InvScript.InvRestr.Recheck(InvScript.selectedPC);
                InvScript.BitcoinScript.RecheckPC(InvScript.selectedPC);
                AllItems.instance.SaveItemSlots();
            }
            else {
                // The item is removed from the data list first; the matching button is then found
                // by item reference, and gameObject is the fallback when none matches.
                AllItems.instance.ItemsInInventory[ItemFrame.item.type].Remove(ItemFrame.item);
                GameObject GameObjectToRemove = gameObject;
                foreach(GameObject gO in InvScript.ItemButtons[ItemFrame.item.type]) {
                    if (gO.transform.GetChild(1).GetComponent<ItemFrame>().item == ItemFrame.item) {
                        GameObjectToRemove = gO;
                    }
                }
                InvScript.ItemButtons[ItemFrame.item.type].Remove(GameObjectToRemove);
                // This destroys the parent of the frame, meaning the whole button.
                Destroy(ItemFrame.gameObject.transform.parent.gameObject);
                AllItems.instance.SaveItemInventory();
            }
        }
        Cancel();
    }
    /// <summary>
    /// Function to cancel selling.
    /// </summary>
    public void Cancel()
    {
        SellWindowAnim.GoBack();
    }

}
