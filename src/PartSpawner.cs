/*
 * Shows shop parts fifty at a time through a fixed pool of slot objects and up to eight page
 * buttons. Awake builds the pool. Start generates the parts in the shared AllItems data, prices
 * them and has the sorting script order them by price, then sizes the grid cells from a template
 * slot and destroys it. ItemTypeChanged maps the dropdown to a category, shows its first page and
 * passes the category to the sorting script, or takes the tutorial path, which fills slots with
 * fixed items. RefreshPages and PageOpened replace or page the current list, and SpawnPartsOfType
 * copies a page's items into the slots.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PartSpawner : MonoBehaviour
{
    int visible;

    public GameObject placeToSpawn;
    public Dropdown ProductType;
    public GameObject itemSlot;
    /// <summary>
    /// The list being paged: set to a category list by ItemTypeChanged or to a filtered list by
    /// RefreshPages, and null until one of them runs.
    /// </summary>
    private List<Item> ShopItems;
    /// <summary>
    /// Pool of 50 slots created in Awake; slot i shows item page*50 + i of ShopItems.
    /// </summary>
    public List<GameObject> SpawnedSlots;
    public PartSorting partSortingScript;
    /// <summary>
    /// Category index into AllItems.instance.AvailableItems; dropdown values above 6 are stored one
    /// higher.
    /// </summary>
    [SerializeField] private int selectedType = -1;
    public GameObject slt;
    public TutorialManager tutorial;

    /// <summary>
    /// Creates the 50 slots inactive under placeToSpawn, so later code only toggles and refills
    /// them.
    /// </summary>
    private void Awake()
    {
        //ovim se spawnuje na pocetku 50 slotova za part
        for (int i = 0; i < 50; i++)
        {
            GameObject thing2 = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, placeToSpawn.transform);
            thing2.SetActive(false);
            SpawnedSlots.Add(thing2);
        }
    }

    void Start()
    {
        // Parts must exist before GenerateNewPrices reads their release data and the sorting
        // script orders them by the new prices.
        AllItems.instance.GenerateAvailableParts();
        GenerateNewPrices();

        //sets the cellSize to fit all slots
        if(AllItems.instance.debug)
            Debug.Log(slt.GetComponent<RectTransform>().rect.width);
        // Cell size is copied from the template's rect before the template is destroyed; the grid
        // then lays out every pooled slot at that size.
        placeToSpawn.GetComponent<GridLayoutGroup>().cellSize = new Vector2(slt.GetComponent<RectTransform>().rect.width, slt.GetComponent<RectTransform>().rect.height);
        Destroy(slt);
    }

    public int page; //trenutna stranica
    public int enabledSlotCount = 0; //count of active slots on the map

    public GameObject[] PageButtons;

    public void ItemTypeChanged()
    {
        //promeni se tip parta i ponovo se iscrtavaju do 50 slotova
        bool change = false;

        // Stored categories above 6 sit one above their dropdown value, so the comparison adds one
        // in that case. Picking the same category again leaves change false and skips the slot and
        // button reset below.
        if (selectedType <= 6 && selectedType != ProductType.value)
        {
            change = true;
        }
        else if (selectedType > 6 && selectedType != ProductType.value + 1)
        {
            change = true;
        }

        selectedType = ProductType.value;
        if (selectedType > 6)
            selectedType++;

        if (change)
        {
            ShopItems = AllItems.instance.AvailableItems[selectedType];
            // At most 50 slots are shown: 30 items activate slots 0 to 29 and hide the rest, while
            // 120 items activate all 50.
            int split = ShopItems.Count < 50 ? ShopItems.Count : 50;
            for (int i = 0; i < 50; i++)
            {
                if (i <= split - 1 && !SpawnedSlots[i].activeSelf)
                {
                    SpawnedSlots[i].SetActive(true);
                }
                else if (i > split - 1 && SpawnedSlots[i].activeSelf)
                {
                    SpawnedSlots[i].SetActive(false);
                }
            }

            //broji koliko  slotova je aktivno
            enabledSlotCount = split;

            // One button per started page of 50: 120 items gives 2.4, so buttons 0, 1 and 2 show.
            // Button 0 is shown even for an empty list, and only 8 buttons exist.
            double numPages = ShopItems.Count / 50d;
            for (int i = 0; i < 8; i++)
            {
                if (i < numPages)
                {
                    PageButtons[i].SetActive(true);
                }
                else
                {
                    PageButtons[i].SetActive(false);
                }
            }
            PageButtons[0].SetActive(true);
        }

        // tutStage -1 means the tutorial is not running; only then is the sorting script told the
        // category, which sets its filter panels.
        if (tutorial.tutStage == -1)
        {
            SpawnPartsOfType(selectedType, 0);
            partSortingScript.ItemTypeSelected(selectedType);
        }
        else
        {
            //tutorial deo:
            TUTORIAL_SpawnPartsOfType(selectedType);
        }
    }

    //generise nove cene
    public void GenerateNewPrices()
    {
        // Marks each release price up by 20 percent, then takes off discountAmmount once per full
        // six months since release, at most 4 times.
        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;

        for (int i = 0; i < AllItems.instance.AvailableItems.Count; i++)
        {
            for (int j = 0; j < AllItems.instance.AvailableItems[i].Count; j++)
            {
                Item item = AllItems.instance.AvailableItems[i][j];
                double price = item.releasePrice;
                //prvo povecavamo za 20 posto trenutnu
                price += price * 0.2;
                // Rounded to two decimals through float after the markup, and again after the
                // discount.
                price = Mathf.Round((float)price * 100f) / 100f;

                //releaseDate je 8 cifreni broj format: yyyymmdd
                int releaseYear = item.releaseDate / 10000;
                int releaseMonth = (item.releaseDate / 100) % 100;

                //racuna koliko je bilo ukupno meseci do ovog danas i deli ih sa 6 (svakih 6 meseci se smanjuje sa posto)

                int discountCount = (year * 12 + month - (releaseYear * 12 + releaseMonth)) / 6;

                // Example: released 20200315 with the current date at year 2021, month 10 gives 19
                // months, so 3 steps; a releasePrice of 100 with discountAmmount 0.05 goes to 120,
                // then 120 - 120*0.15 = 102. A release after the current month gives 0 or fewer
                // steps, so nothing is taken off or the price rises.
                if (discountCount >= 4)
                {
                    price -= price * (item.discountAmmount * 4);
                }
                else
                {
                    price -= price * (item.discountAmmount * discountCount);
                }

                price = Mathf.Round((float)price * 100f) / 100f;
                item.currentPrice = price;
            }
        }

        // Sorting must follow pricing because it orders each category by currentPrice.
        partSortingScript.Sort();
    }

    /// <summary>
    /// Copies ShopItems[page*50 + i] into slot i and refreshes its frame. Slots past the end of the
    /// list keep their previous item; PageOpened hides them before calling this.
    /// </summary>
    public void SpawnPartsOfType(int type, int page)
    {
        int iter = 0;

        for (int i = 0; i < 50; i++)
        {
            iter = page * 50 + i;
            if (ShopItems.Count > iter)
            {
                SpawnedSlots[i].GetComponent<ShopItemFrame>().item = ShopItems[iter];
                SpawnedSlots[i].GetComponent<ShopItemFrame>().Refresh();
            }
        }

    }
    
    public void PageOpened(int pg)
    {
        //switch when new page is selected
        page = pg;

        // Items left for this page, capped at 50: with 120 items, page 0 gives 50 and page 2 gives
        // 120 - 100 = 20. A page past the end gives a negative count, which hides every slot.
        int split = 50 * (page + 1) > ShopItems.Count ? ShopItems.Count - 50 * page : 50;
        Debug.Log(split);
        for (int i = 0; i < 50; i++)
        {
            if (i < split && !SpawnedSlots[i].activeSelf)
            {
                SpawnedSlots[i].SetActive(true);
            }
            else if (i >= split && SpawnedSlots[i].activeSelf)
            {
                SpawnedSlots[i].SetActive(false);
            }
        }

        //broji koliko  slotova je aktivno
        enabledSlotCount = split;

        SpawnPartsOfType(selectedType, page);
    }

    //refresh method, zove se svaki put kada se primene sortovi kako bi specificirao koliko stranica treba da se prikaze
    public void RefreshPages(List<Item> Tmp_ShopItems)
    {
        // Keeps the caller's list object, not a copy, so later changes to that list show up on the
        // next page change.
        ShopItems = Tmp_ShopItems;

        double numPages = ShopItems.Count / 50d;
        for (int i = 0; i < 8; i++)
        {
            if (i < numPages)
            {
                PageButtons[i].SetActive(true);
            }
            else
            {
                PageButtons[i].SetActive(false);
            }
        }

        PageButtons[0].SetActive(true);
        // Always returns to page 0, so a shorter filtered list never leaves the view on a page
        // past its end.
        PageOpened(0);
    }

    /// <summary>
    /// During the tutorial, shows a fixed set of items taken at set indices of
    /// AllItems.instance.allItems: 4 for category 1, 3 for category 2 and 6 for category 5. Any
    /// other category uses 3 slots, which only refresh the items they already hold.
    /// </summary>
    public void TUTORIAL_SpawnPartsOfType(int type)
    {
        int count = 3;

        switch (type)
        {
            case 1:
                count = 4;
                break;
            case 2:
                count = 3;
                break;
            case 5:
                count = 6;
                break;
        }

        // An empty pool gets one new active slot per item of category 5. Otherwise, when fewer
        // than count - 1 slots are enabled, slots from enabledSlotCount up to count - 1 are
        // activated.
        if (SpawnedSlots.Count == 0)
        {
            for (int i = 0; i < AllItems.instance.AvailableItems[5].Count; i++)
            {
                GameObject thing3 = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, placeToSpawn.transform);
                SpawnedSlots.Add(thing3);
                enabledSlotCount++;
            }
        }
        else if (enabledSlotCount < count - 1)
        {
            //aktiviranje potrebnog broj slotica
            for (int i = enabledSlotCount; i < count; i++)
            {
                SpawnedSlots[i].SetActive(true);
                enabledSlotCount++;
            }
        }


        for (int i = 0; i < count; i++)
        {
            switch (type)
            {
                case 1:
                    count = 4;
                    if (i == 0)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][8];
                    else if (i == 1)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][0];
                    else if (i == 2)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][4];
                    else if (i == 3)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][3];
                    break;
                case 2:
                    count = 3;
                    if (i == 0)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][1];
                    else if (i == 1)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][26];
                    else if (i == 2)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][30];
                    break;
                case 5:
                    count = 6;
                    if (i == 0)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][0];
                    else if (i == 1)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][3];
                    else if (i == 2)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][125];
                    else if (i == 3)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][267];
                    else if (i == 4)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][276];
                    else if (i == 5)
                        SpawnedSlots[i].GetComponent<ShopItemFrame>().item = AllItems.instance.allItems[type][324];
                    break;
            }
            SpawnedSlots[i].GetComponent<ShopItemFrame>().Refresh();
        }


        // Hides every slot from count on, so enabledSlotCount ends equal to count: 50 slots and
        // count 4 leave 50 - 46 = 4.
        if (SpawnedSlots.Count > count)
        {
            enabledSlotCount = SpawnedSlots.Count;
            for (int i = count; i < SpawnedSlots.Count; i++)
            {
                SpawnedSlots[i].SetActive(false);
                enabledSlotCount--;
            }
        }
    }
}
