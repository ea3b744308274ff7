/*
 * Keeps a cart of up to ten Item copies and mirrors it into spawned cart rows and a column of type
 * badges, then turns it into shipments on purchase. ebuy rows reach AddToCart, RemoveFromCart and
 * BuyChartItems through the static instance. Each change re-runs RefreshShopCartList, which
 * rebinds rows by position, and RefreshBuyButton, which recomputes the total and shipping. The
 * counter kiek tracks the number of entries alongside CartItemList. Start must copy the game date
 * from AllItems before any add or buy, since every buy date is built from it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class BuyManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; later instances leave it unchanged, so every ebuy
    /// row reaches that first one.
    /// </summary>
    public static BuyManager instance;
    /// <summary>
    /// Number of cart entries, kept in step with CartItemList by AddToCart and RemoveFromCart;
    /// AddToCart stops accepting entries once it reaches 10.
    /// </summary>
    int kiek;
    public List<Item> CartItemList;
    public List<GameObject> CartObjectList;
    public Text CartItemCountTxt;
    public Transform CartTransform;
    public GameObject CartObjectPrefab;
    public GameObject BuyButton;
    /// <summary>
    /// Sum of currentPrice over the cart as last computed by RefreshBuyButton; BuyChartItems
    /// compares money against this cached value.
    /// </summary>
    private double price = 0;
    /// <summary>
    /// Largest shipmentTime among cart items, shown in days on the buy button; zero for an empty
    /// cart.
    /// </summary>
    private int shipping = 0;
    public Cash cashScript;

    /// <summary>
    /// Game date copied once in Start and packed into buy dates.
    /// </summary>
    int year, month, day;

    /// <summary>
    /// Indexed by item type number, so it needs entries up to at least index 5 for the badge types.
    /// </summary>
    public Sprite[] TypeSprite;
    public Transform CartItemTypeParent;
    public GameObject CartItemTypePrefab;

    public TutorialManager tutorial;

    public GameObject AdvancedAd;
    public ShopAdManager AdWindow;


    /// <summary>
    /// Last frame passed to AddToCart, recorded even when the item goes to the ad window instead of
    /// the cart.
    /// </summary>
    public ShopItemFrame SelectedSlot;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    
    void Start()
    {
        year = AllItems.instance.otherData.year;
        month = AllItems.instance.otherData.month;
        day = AllItems.instance.otherData.day;
    }


    public void AddToCart(GameObject Slot)
    {
        // Ten entries is the cart limit; further clicks do nothing.
        if (kiek < 10)
        {
            SelectedSlot = Slot.GetComponent<ShopItemFrame>();
            // Instantiate makes a separate copy of the slot's item, so setting boughtPrice and
            // buyDate here leaves the shop's item untouched.
            Item Part = Instantiate(Slot.GetComponent<ShopItemFrame>().item);
            Part.boughtPrice = Part.currentPrice;
            // Date packed as year*10000+month*100+day, e.g. year 1, month 2, day 3 gives 10203.
            Part.buyDate = year*10000+month*100+day;
            // A locked item opens the ad window instead of entering the cart, but only while
            // global locking is on and its index is missing from the unlocked list for its type.
            if (Part.Locked && AllItems.instance.Lock && !AllItems.instance.UnlockedList[Part.type].Contains(Part.index))
            {
                AdWindow.OpenAdWindow(Part);
            }
            else
            {
                CartItemList.Add(Part);
                kiek++;
                RefreshShopCartList();
                RefreshBuyButton();
                // Adding an item of the type the current tutorial step expects sets the stage to
                // that step's last value and advances it; e.g. stage 7 with a type 2 item sets 9
                // and calls NextStage. Other types leave the tutorial alone.
                if (tutorial.tutStage >= 6 && tutorial.tutStage <= 9)
                {
                    if (Part.type == 2)
                    {
                        tutorial.tutStage = 9;
                        tutorial.NextStage();
                    }
                }
                if (tutorial.tutStage == 10 || tutorial.tutStage == 11)
                {
                    if (Part.type == 5)
                    {
                        tutorial.tutStage = 11;
                        tutorial.NextStage();
                    }
                }
                if (tutorial.tutStage == 12 || tutorial.tutStage == 13)
                {
                    if (Part.type == 1)
                    {
                        tutorial.tutStage = 13;
                        tutorial.NextStage();
                    }
                }

            }
        }

    }

    public void RemoveFromCart(int index)
    {
        // index is the position the row received in RefreshShopCartList, so it names the same slot
        // in both lists.
        Destroy(CartObjectList[index]);


    // Each removed badge-bearing item (types 1, 2, 4, 5) removes one badge, taken from the end
    // because RefreshShopCartList rewrites all remaining badges in order.
    if((CartItemList[index].type == 1) || (CartItemList[index].type == 2) || (CartItemList[index].type == 4) || (CartItemList[index].type == 5))
        {
            Destroy(CartItemTypeParent.GetChild(CartItemTypeParent.childCount - 1).gameObject);
        }

        CartObjectList.RemoveAt(index);
        CartItemList.RemoveAt(index);
        kiek--;

        RefreshShopCartList();
        RefreshBuyButton();

    }

    public void RefreshShopCartList()
    {
        int num = 0;
        CartItemCountTxt.text = kiek.ToString();
        // Spawns rows when there are fewer rows than entries; rows are removed only by
        // RemoveFromCart.
        if (CartObjectList.Count < kiek)
        {
            for (int i = 0; i < kiek - CartObjectList.Count; i++)
            {
                CartObjectList.Add(Instantiate(CartObjectPrefab, CartTransform));
            }
        }
        // Rebinds each row to the entry at its position and stores that position as its index,
        // which RemovePart later passes back.
        for (int i = 0; i < kiek; i++)
        {
            CartObjectList[i].GetComponent<ebuy>().item = CartItemList[i];
            CartObjectList[i].GetComponent<ebuy>().index = i;
            CartObjectList[i].GetComponent<ebuy>().Refresh();

            if ((CartItemList[i].type == 1) || (CartItemList[i].type == 2) || (CartItemList[i].type == 4) || (CartItemList[i].type == 5))
            {
                // num counts badge-bearing items from 1, so child 0 of CartItemTypeParent is never
                // rewritten. A badge is spawned when the parent has too few children.
                num++;
                if(CartItemTypeParent.childCount - 1 < num)
                {
                    Instantiate(CartItemTypePrefab, CartItemTypeParent);
                }
                CartItemTypeParent.GetChild(num).GetChild(0).GetComponent<Image>().sprite = TypeSprite[CartItemList[i].type];
                // Type numbers 1, 2, 4 and 5 are cast to RAM, MOBO, PSU and CPU, so an item
                // carrying one of those numbers must be of that class or the cast throws
                // InvalidCastException.
                switch (CartItemList[i].type) {

                case 1:
                    CartItemTypeParent.GetChild(num).GetComponentInChildren<Text>().text = ((RAM)CartItemList[i]).Type;
                break;
                case 2:
                    CartItemTypeParent.GetChild(num).GetComponentInChildren<Text>().text = ((MOBO)CartItemList[i]).CPUSocket+ "; "  + ((MOBO)CartItemList[i]).DIMMType;
                break;
                case 4:
                    CartItemTypeParent.GetChild(num).GetComponentInChildren<Text>().text = ((PSU)CartItemList[i]).power + "";
                break;
                case 5:
                    CartItemTypeParent.GetChild(num).GetComponentInChildren<Text>().text = ((CPU)CartItemList[i]).Socket;
                break;

                }
            }
        }
    }

    public void RefreshBuyButton()
    {
        price = 0f;
        shipping = 0;
        // The total is a sum of prices, but shipping is the longest single delivery time rather
        // than a sum; items at 50 and 30 with 2 and 5 days give "Buy for 80$" and 5 days.
        for(int i = 0; i < kiek; i++)
        {
            price += CartItemList[i].currentPrice;
            if(CartItemList[i].shipmentTime > shipping)
            {
                shipping = CartItemList[i].shipmentTime;
            }
        }
        
        BuyButton.transform.GetComponentInChildren<Text>().text = "Buy for " + price + "$" + "\n\nShipping " + shipping + " days" ;


    }

    public void BuyChartItems()
    {
        // Compares against price from the last RefreshBuyButton, which every add and remove calls;
        // an unaffordable purchase changes nothing.
        if (AllItems.instance.money >= price)
        {
            int num = CartItemTypeParent.childCount;
            // Destroys badges from the end down to child 1, keeping child 0.
            for (int j = CartItemTypeParent.childCount; j > 1; j--)
            {
                Destroy(CartItemTypeParent.GetChild(j - 1).gameObject);
            }
            foreach (Item it in CartItemList)
            {
                // Every item gets the cart's longest shipping time, so all items in one order
                // share a single shipping time.
                it.shipmentTime = shipping;
                it.boughtPrice = it.currentPrice;
                it.buyDate = year * 10000 + month * 100 + day;
                AllItems.instance.ItemsInShippment.Add(it);
                
            }
            // The shipment list is saved before money is deducted and saved.
            AllItems.instance.SaveShippment();
            
            AllItems.instance.money -= (float)price;

            AllItems.instance.SaveMoney();
            cashScript.RefreshCash();
            // Always removing index 0 lets each RemoveFromCart shift the lists down and refresh
            // the rows; the loop ends when kiek reaches 0.
            while (kiek > 0)
            {
                

                RemoveFromCart(0);
                Debug.Log("remove");
            }

        }
    }

}
