/*
 * Runs a shop cart whose entries live in six parallel static arrays (row object, part index, type
 * tag, price, shipping days and buy date), all addressed by the same slot and counted by the
 * static kiek. ChoosePart reads a clicked shop row and calls Cart, which clones the row into the
 * cart dropdown and grows the arrays. ChoosePart then fills slot kiek-1 and adds to the running
 * total through cashStackas. DestroyItem removes one entry by shifting later slots down. buyParts
 * turns every entry into an Item copy in AllItems' shipment list, charges the total and resets
 * everything. Because the state is static, instances share it, and it persists across scene loads
 * until Start zeroes the count and total.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EbuyOld : MonoBehaviour
{
    private GraphicsCardInfo GPUInfo;
    private RAMInfo RAMInfo;
    private ProcessorInfo CPUInfo;
    public static MotherboardInfo MoboInfo;
    private PSUInfo PSUInfo;
    private DATAInfo DATAInfo;


    private Cash cashScript;

  
    private Button cartObj;      // dropdown items a ir tt.
    private static GameObject drop;
    /// <summary>
    /// Number of live cart entries and also the next free slot in the parallel arrays; it returns
    /// to zero through Start, DestroyItem's last removal or buyParts.
    /// </summary>
    public static int kiek = 0;


    private static bool itIs = false;
    private Dropdown down;              // not used
    private static int moboCount;
    private static int cpuCount;
    private static int gpuCount;
    private static int ramCount;
    private static int dataCount;
    private static int psuCount;


    private static int[] moboIndex;
    private static int[] cpuIndex;
    private static int[] gpuIndex;
    private static int[] ramIndex;
    private static int[] dataIndex;
    private static int[] psuIndex;

    /// <summary>
    /// The six cart arrays must keep the same length and slot order: Cart grows each by one and
    /// DestroyPart shrinks each by one.
    /// </summary>
    public static string[] dalys = new string[10];             //laikineje cart tipas
    public static double[] kaina = new double[10];               //laik cart kaina
    public static int[] ship = new int[10];                      // laik cart pristatymo laikas

    private static int[] cartParts = new int[10];           // laik cart part info  (pvz if 17, tai imam GPUs[17-1] telpa)
    private static int[] buyDate = new int[10];             // laik cart

    private static GameObject[] dropDownButtons = new GameObject[10];  //laik cart gameobj

    /// <summary>
    /// Running total of cart prices; cashStackas adds the newest entry's price and DestroyItem
    /// subtracts the removed one's, so the total is never recomputed from the arrays.
    /// </summary>
    private static double cashStack = 0;



    public Shipping shippingScript;

    private int limit;


    /// <summary>
    /// Holds the result of the latest AddShipping call.
    /// </summary>
    public int shipas;

    private SpawnLetters spawnLettersScripts;

    private int kiekLaisku;
    private static Dictionary<string, int> ff;



    // Use this for initialization
    private void Start()
    {
        // The cash display is looked up only in build index 4; in any other scene cashScript stays
        // null.
        if (SceneManager.GetActiveScene().buildIndex == 4)
            cashScript = GameObject.Find("Cash").GetComponent<Cash>();

        // Within half a second of a level load the static count and total are zeroed, so a fresh
        // scene starts with a count of zero while the static arrays keep their old contents.
        if (Time.timeSinceLevelLoad < 0.5f)
        {
            kiek = 0;
            cashStack = 0;
        }
    }


    public void Cart(Text name, Text cost)
    {
        // Both the cart button and the template row are found by name on every call, so the scene
        // must contain objects named Cart and item.
        cartObj = GameObject.Find("Cart").GetComponent<Button>();
        drop = Instantiate(GameObject.Find("item"), cartObj.transform.GetChild(1));
        // buyParts finds every cart row through this tag with FindGameObjectsWithTag.
        drop.tag = "itemas";

        // Each array is grown by one and its old contents copied before the new entry is written.
        // Starting from length 10 with kiek 0, the first call makes every array length 11 and
        // writes slot 0.
        GameObject[] temp = new GameObject[dropDownButtons.Length + 1];
        string[] temp1 = new string[dalys.Length + 1];
        double[] temp2 = new double[kaina.Length + 1];
        int[] temp3 = new int[ship.Length + 1];

        int[] temp5 = new int[cartParts.Length + 1];
        int[] temp6 = new int[buyDate.Length + 1];

        for (int j = 0; j < temp.Length - 1; j++)
        {
            temp[j] = dropDownButtons[j];
            temp5[j] = cartParts[j];
            temp1[j] = dalys[j];
            temp2[j] = kaina[j];
            temp3[j] = ship[j];
            temp6[j] = buyDate[j];
        }

        dropDownButtons = temp;
        cartParts = temp5;
        buyDate = temp6;
        kaina = temp2;
        dalys = temp1;
        ship = temp3;

        // The row is stored at slot kiek and told that slot through its index component, which
        // DestroyItem later reads back; kiek then rises, so ChoosePart fills slot kiek-1.
        dropDownButtons[kiek] = drop;
        drop.GetComponent<index>().indeksas = kiek;
        kiek++;


        Text dropName = (drop.transform.GetChild(0)).GetComponent<Text>();
        Text dropCost = (drop.transform.GetChild(1)).GetComponent<Text>();




        dropName.text = name.text;           //Cart item name and kaina
        dropCost.text = cost.text;


        Text cartNumber = (cartObj.transform.GetChild(0)).GetComponent<Text>();  // Cart number
        cartNumber.text = kiek.ToString();


    }





    private void DestroyPart(int index)
    {
        // Shifts every later slot down by one within the first kiek entries, overwriting the
        // removed slot; kiek still counts the removed entry here because DestroyItem decrements it
        // afterwards.
        for (int i = index; i < kiek - 1; i++)         //perstumt visas dropdown masyvus
        {
            dropDownButtons[i] = dropDownButtons[i + 1];
            cartParts[i] = cartParts[i + 1];
            buyDate[i] = buyDate[i + 1];
            dalys[i] = dalys[i + 1];
            kaina[i] = kaina[i + 1];
            ship[i] = ship[i + 1];
        }

        // Every array is then rebuilt one shorter, keeping the first kiek-1 slots; with kiek 3 and
        // index 0, slots 1 and 2 move to 0 and 1 and two entries survive.
        GameObject[] temp = new GameObject[dropDownButtons.Length - 1];
        string[] temp1 = new string[dalys.Length - 1];
        double[] temp2 = new double[kaina.Length - 1];
        int[] temp3 = new int[ship.Length - 1];

        int[] temp5 = new int[cartParts.Length - 1];
        int[] temp6 = new int[buyDate.Length - 1];

        for (int j = 0; j < kiek - 1; j++)
        {
            temp[j] = dropDownButtons[j];
            temp5[j] = cartParts[j];
            temp6[j] = buyDate[j];
            temp1[j] = dalys[j];
            temp2[j] = kaina[j];
            temp3[j] = ship[j];
        }

        dropDownButtons = temp;
        cartParts = temp5;
        buyDate = temp6;
        kaina = temp2;
        dalys = temp1;
        ship = temp3;


        // Rows that moved down have their stored slot lowered by one, so each row's indeksas again
        // equals its array position.
        for (int i = index; i < kiek - 1; i++)
            dropDownButtons[i].GetComponent<index>().indeksas--;

    }




    public void DestroyItem(GameObject part)
    {
        // Unity defers Destroy to the end of the frame, so the row's index component can still be
        // read below.
        Destroy(part);

        cartObj = GameObject.Find("Cart").GetComponent<Button>();

        Text cartNumber = (cartObj.transform.GetChild(0)).GetComponent<Text>();  // Cart number

        // The price is subtracted before DestroyPart shifts the arrays, while the slot still holds
        // this row's price.
        cashStack -= kaina[part.GetComponent<index>().indeksas];                                    // atimt is cartstack kainos


        DestroyPart(part.GetComponent<index>().indeksas);
    

        kiek--;

        // Redraws the buy label from the reduced total without adding anything.
        cashStackasMinus();

        cartNumber.text = kiek.ToString();

        // Only the row and part-index arrays are replaced with fresh ten-slot arrays here; dalys,
        // kaina, ship and buyDate keep their current lengths, and the cart dropdown is marked
        // closed.
        if (kiek == 0)        // jei 0 cart tipo stuff, tada resetinti cart masyvus ir kiek = 0
        {
            dropDownButtons = new GameObject[10];
            cartParts = new int[10];  
            cartObj = GameObject.Find("Cart").GetComponent<Button>();
            cartObj.GetComponent<cart>().isOpen = false;

        }


    }





    public void ChoosePart(GameObject Part)         // ChoosePart     [kaina ir t.t]
    {
        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        // Cart entries are limited to ten; beyond that the click is ignored.
        if (kiek < 10)
        {
            // Part becomes child 5 of the clicked object's parent, whose tag and info component
            // decide the part type; children 1 and 4 supply the name and cost text shown in the
            // cart.
            Part = Part.transform.parent.GetChild(5).gameObject;

            // Cart must run first: it increments kiek, so every write below targets slot kiek-1,
            // the entry just created.
            Cart(Part.transform.parent.GetChild(1).GetComponent<Text>(), Part.transform.parent.GetChild(4).GetComponent<Text>());

            Text cashStackText = (GameObject.Find("pirk").transform.GetChild(0)).GetComponent<Text>();


            // Price and shipping come from the Price and Shipping components under this object's
            // own parent, not under Part's; a tag outside these six cases writes nothing to the
            // slot.
            switch (Part.transform.tag)
            {
                case "Mobo":
                    cartParts[kiek - 1] = Part.GetComponent<MotherboardInfo>().Index;
                    // Buy date packed as year*10000+month*100+day; year 1, month 2, day 3 gives
                    // 10203.
                    buyDate[kiek - 1] = year * 10000 + month * 100 + day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;

                    break;
                case "CPU":
                    Debug.Log("Kiek: " + kiek);
                    cartParts[kiek - 1] = Part.GetComponent<ProcessorInfo>().Index;
                    buyDate[kiek - 1] = year * 10000 + month * 100 + day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;
                    Debug.Log("Index: " + Part.GetComponent<ProcessorInfo>().Index);

                    break;
                case "GPU":
                    cartParts[kiek - 1] = Part.GetComponent<GraphicsCardInfo>().Index;   // cart parts info
                    buyDate[kiek - 1] = year * 10000 + month * 100 + day;          // cart data
                    dalys[kiek - 1] = Part.transform.tag;                         //cart tipas
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;      //cart kaina
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;


                    break;
                case "PSU":
                    cartParts[kiek - 1] = Part.GetComponent<PSUInfo>().Index;
                    buyDate[kiek - 1] = year * 10000 + month * 100 + day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;

                    break;
                case "RAM":
                    cartParts[kiek - 1] = Part.GetComponent<RAMInfo>().Index;
                    buyDate[kiek - 1] = year * 10000 + month * 100 + day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;

                    break;
                case "DATA":
                    cartParts[kiek - 1] = Part.GetComponent<DATAInfo>().Index;
                    buyDate[kiek - 1] = year * 10000 + month * 100 + day;
                    dalys[kiek - 1] = Part.transform.tag;
                    kaina[kiek - 1] = transform.parent.GetComponentInChildren<Price>().price;
                    ship[kiek - 1] = transform.parent.GetComponentInChildren<Shipping>().howLong;

                    break;

            }
            // Adds the new slot's price to the total and redraws the label.
            cashStackas();      //atnaujina kaina
        }


    }


    public void buyParts()      // Buy button, if times ir cash galima - BUY
    {
        // If the total is unaffordable, the cart stays untouched.
        if (AllItems.instance.money >= cashStack)
        {
            Text[] daiktas = new Text[kiek];
            string[] daiktoPav = new string[kiek];
            int part = 0;

            int year = AllItems.instance.otherData.year;
            int month = AllItems.instance.otherData.month;
            int day = AllItems.instance.otherData.day;

            for (int i = 0; i < kiek; i++)
            {
                // The tag picks which list in AllItems.allItems holds the part. cartParts stores a
                // 1-based index, so a RAM entry with part index 3 instantiates allItems[1][2]. An
                // unrecognised tag keeps the previous entry's list, or list 0 for the first entry.
                switch (dalys[i])
                {
                    case "GPU":
                        part = 0;                                                                      // Itemu tipai
                        break;
                    case "RAM":
                        part = 1;                                                                     // aray is Items
                        break;
                    case "Mobo":
                        part = 2;
                        break;
                    case "DATA":
                        part = 3;
                        break;
                    case "PSU":
                        part = 4;
                        break;
                    case "CPU":
                        part = 5;
                        break;
                    case "CASE":
                        part = 6;
                        break;

                }


                // Instantiate yields a separate Item, so the catalog entry keeps its own price and
                // date.
                Item temp = Instantiate(AllItems.instance.allItems[part][cartParts[i] - 1]);         //allItems get
                // The price is truncated to a whole number: 19.99 becomes 19.
                temp.boughtPrice = (int)kaina[i];
                temp.buyDate = year * 10000 + month * 100 + day;           // Prideda ant dalies buy date
                // Each item gets the longest shipping time in the cart rather than its own.
                temp.shipmentTime = AddShipping();
                AllItems.instance.ItemsInShippment.Add(temp);


                if (i < kiek)
                {
                    daiktas[i] = (dropDownButtons[i].transform.GetChild(0)).GetComponent<Text>();         // Saugo daikto pavadinima
                    daiktoPav[i] = daiktas[i].text;
                }

            }

            AllItems.instance.money -= (float)cashStack;

            AllItems.instance.SaveMoney();
            cashScript.RefreshCash();

            // Rows are located by the tag Cart gave them, and the first kiek found are destroyed.
            GameObject[] itemCart = GameObject.FindGameObjectsWithTag("itemas");
            for (int j = 0; j < kiek; j++)
                Destroy(itemCart[j]);

            cartObj = GameObject.Find("Cart").GetComponent<Button>();           // taskelis cart
            Text cartNumber = (cartObj.transform.GetChild(0)).GetComponent<Text>();         // atnaujint cart number
            // All six arrays go back to ten slots and the count and total to zero, ready for the
            // next order.
            kiek = 0;
            cartNumber.text = kiek.ToString();
            dropDownButtons = new GameObject[10];           //resetinti cart masyvus
            cartParts = new int[10];
            buyDate = new int[10];
            dalys = new string[10];
            kaina = new double[10];
            ship = new int[10];
            dropDownButtons = new GameObject[10];


            cartObj = GameObject.Find("Cart").GetComponent<Button>();
            cartObj.GetComponent<cart>().isOpen = false;
            cashStack = 0;

            cashStackasMinus();                                     // Price irasyt 0

            // Records in PlayerPrefs, under a key built from the current save name, that a
            // purchase was made.
            PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "bought", 1);


            // The shipment list is saved last, after money has already been deducted and saved.
            AllItems.instance.SaveShippment();

        }

    }


    /// <summary>
    /// Adds only slot kiek-1's price to the running total, so it must run exactly once per added
    /// entry, right after ChoosePart fills that slot; an empty cart just clears the label.
    /// </summary>
    public void cashStackas()
    {
        Text cashStackas = (GameObject.Find("pirk").transform.GetChild(0)).GetComponent<Text>();

        if (kiek == 0)
            cashStackas.text = string.Empty;

        else
        {
            cashStack += kaina[kiek - 1];
            cashStackas.text = "Buy for " + cashStack.ToString() + "$" + "\n\nShipping " + AddShipping() + " days";
        }

    }




    /// <summary>
    /// Redraws the label from the current total without changing it; DestroyItem and buyParts call
    /// it after adjusting cashStack themselves.
    /// </summary>
    public void cashStackasMinus()
    {
        Text cashStackas = (GameObject.Find("pirk").transform.GetChild(0)).GetComponent<Text>();

        if (kiek == 0)
            cashStackas.text = string.Empty;
        else
            cashStackas.text = "Buy for " + cashStack.ToString() + "$" + "\n\nShipping " + AddShipping() + " days";

    }




    /// <summary>
    /// Returns the largest shipping time among the first kiek slots, starting from slot 0, so days
    /// 3, 7 and 2 give 7; with an empty cart it returns whatever slot 0 holds.
    /// </summary>
    private int AddShipping()
    {
        shipas = ship[0];

        for (int i = 0; i < kiek; i++)
        {
            if (shipas < ship[i])
                shipas = ship[i];

        }
        return shipas;
    }
}
