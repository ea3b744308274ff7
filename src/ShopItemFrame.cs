/*
 * Fills one shop listing for an Item. Start works out the item's current price from its release
 * price, the game date and its discount, stores it on the item, then calls Refresh to draw the
 * listing. Refresh shows or hides the lock overlay from the shared AllItems unlock data, then
 * writes the name, shipping time, price and a type-specific spec sheet into two text columns, with
 * labels in Specs and values in Specs2. The item type number selects which subclass the item is
 * cast to, so it must match the item's actual class. Refresh is public and can be called again to
 * redraw the listing, for example after UnlockedList changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItemFrame : MonoBehaviour
{
    /// <summary>
    /// When null, Start skips pricing and Refresh leaves every UI element untouched.
    /// </summary>
    public Item item;
    public Image image;
    /// <summary>
    /// Every Refresh hides image2 and image3, and only type 6 shows them again with the case's
    /// front and panel sprites.
    /// </summary>
    public Image image2;
    public Image image3;
    public Text Name;
    public Text Specs;
    public Text Specs2;
    public Text Shippment;
    public Text Cost;
    /// <summary>
    /// Its child at index 1 must hold a Text, which receives the lock label.
    /// </summary>
    public GameObject LockedButton;
    public GameObject LockedBackground;

    /// <summary>
    /// Static, shared by every listing; each listing reads the current game date when it starts.
    /// </summary>
    static int year = -1;
    static int month = -1;

    // Use this for initialization
    void Start()
    {
        // The date is read on each Start, so a listing created later is priced against the date at
        // that moment.
        year = AllItems.instance.otherData.year;
        month = AllItems.instance.otherData.month;

        if (item != null)
        {
            // Adds a 20% markup and rounds to cents, so a release price of 100 becomes 120.
            double price = item.releasePrice;
            price = price + price * 0.2;
            price = Mathf.Round((float)price * 100.0f) / 100.0f;

            // releaseDate is read as year*10000 + month*100 + a remainder, so 20190315 gives year
            // 2019 and month 3.
            int relYear = item.releaseDate / 10000;
            int relMonth = (item.releaseDate / 100) % 100;

            // Counts whole six-month periods between release and the game date using integer
            // division; release 2019/3 and date 2020/5 are 14 months apart, which gives 2.
            int time = ((year * 12 + month) - (relYear * 12 + relMonth)) / 6;
            // The discount stops growing after four periods, which is 24 months.
            if (time >= 4)
            {
                price = price - price * (item.discountAmmount * 4);
            }
            else
            {
                // With discountAmmount 0.05 and 2 periods, 120 drops by 10% to 108.
                price = price - price * (item.discountAmmount * time);
            }
            price = Mathf.Round((float)price * 100.0f) / 100.0f;
            // Stored on the item, where Refresh reads it for the Cost label.
            item.currentPrice = price;
        }
        Refresh();
    }

    public void Refresh() {
        if (item != null)
        {

            // The overlay appears only when global locking is on, the item is marked Locked and
            // its index is absent from the unlock list for its type; every other path hides it.
            if (AllItems.instance.Lock && item.Locked) {
                // UnlockedList is indexed by item type and must have an entry for this type.
                if (!AllItems.instance.UnlockedList[item.type].Contains(item.index)) {
                    //Lock
                    if (item.Unlockable) {
                        // Unlockable items and all other locked items get different labels on the
                        // same button.
                        LockedButton.transform.GetChild(1).GetComponent<Text>().text = "Unlockable";
                    }else {
                        LockedButton.transform.GetChild(1).GetComponent<Text>().text = "ADVANCED";
                    }
                    LockedButton.SetActive(true);
                    LockedBackground.SetActive(true);
                } else {
                    //Unlocked
                    LockedButton.SetActive(false);
                    LockedBackground.SetActive(false);
                }
            } else {
                //Unlocked
                LockedButton.SetActive(false);
                LockedBackground.SetActive(false);
            }

            // Resets the extra images so that redrawing a type 6 listing as another item does not
            // leave the case sprites shown.
            image2.gameObject.SetActive(false);
            image3.gameObject.SetActive(false);
            image.sprite = item.sprite;
            Name.text = item.name;
            Shippment.text = "Shipping time: " + item.shipmentTime;
            Cost.text = item.currentPrice + " $";
            // Each case writes labels into Specs and values into Specs2, starting every row after
            // the first with a newline in both columns so they line up row by row. The cast in
            // each case throws if item.type does not match the item's class.
            switch (item.type)
            {
                case 0:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    GPU gpu = (GPU)item;
                    Specs.text = "VRAM: ";
                    Specs2.text = gpu.VRAM + " MB";
                    Specs.text += "\nClock Speed: ";
                    Specs2.text += "\n" + gpu.ClockSpeed + " MHz";
                    Specs.text += "\nShader Cores: ";
                    Specs2.text += "\n" + gpu.ShaderCores;
                    Specs.text += "\nBandwidth: ";
                    Specs2.text += "\n" + gpu.Bandwidth + " GB/s";
                    Specs.text += "\nMemory: ";
                    Specs2.text += "\n" + gpu.MemoryType;
                    Specs.text += "\nPower: ";
                    Specs2.text += "\n" + gpu.power + " W";
                    break;
                case 1:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    RAM ram = (RAM)item;
                    Specs.text = "Type: ";
                    Specs2.text = ram.Type;
                    Specs.text += "\nCapacity: ";
                    Specs2.text += "\n" + ram.Capacity + " GB";
                    Specs.text += "\nFrequency: ";
                    Specs2.text += "\n" + ram.Frequency + " MHz";
                    Specs.text += "\nPower: ";
                    Specs2.text += "\n" + ram.power + " W";
                    break;
                case 2:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    MOBO mobo = (MOBO)item;
                    Specs.text = "Overclock Boost: ";
                    // Boolean specs are shown as + or -.
                    if (mobo.CPUOverclocking)
                    {
                        Specs2.text = "+";
                    }
                    else
                    {
                        Specs2.text = "-";
                    }
                    Specs.text += "\nSocket: ";
                    Specs2.text += "\n" + mobo.CPUSocket;
                    Specs.text += "\nDIMM Type: ";
                    Specs2.text += "\n" + mobo.DIMMType;
                    Specs.text += "\nDIMMs: ";
                    Specs2.text += "\n" + mobo.DIMMs;
                    Specs.text += "\nSATA: ";
                    Specs2.text += "\n" + mobo.SATA;
                    Specs.text += "\nSATA Count: ";
                    Specs2.text += "\n" + mobo.SATACount;
                    Specs.text += "\nPCI x16 Count: ";
                    Specs2.text += "\n" + mobo.PCIx;
                    Specs.text += "\nPower: ";
                    Specs2.text += "\n" + mobo.power + " W";
                    break;
                case 3:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    DATA data = (DATA)item;
                    Specs.text = "Type: ";
                    Specs2.text = data.Type;
                    Specs.text += "\nStorage: ";
                    Specs2.text += "\n" + data.Storage;
                    // StorageInGB only picks the unit, and Storage is shown unconverted.
                    if (data.StorageInGB)
                    {
                        Specs2.text += " GB";
                    }else
                    {
                        Specs2.text += " TB";
                    }
                    Specs.text += "\nSpeed: ";
                    Specs2.text += "\n" + data.Speed;
                    Specs.text += "\nPower: ";
                    Specs2.text += "\n" + data.power + " W";
                    break;
                // Type 4 shows only the base power field, so it needs no cast.
                case 4:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    Specs.text = "Power: ";
                    Specs2.text = item.power + " W";
                    break;
                case 5:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    CPU cpu = (CPU)item;
                    Specs.text = "Hyperthreading: ";
                    if (cpu.Hyperthreading) {
                        Specs2.text = "+";
                    } else {
                        Specs2.text = "-";
                    }
                    // The newline is added here rather than before the Turbo Boost value, which
                    // keeps the value column aligned with the labels.
                    Specs2.text += "\n";
                    Specs.text += "\nTurbo Boost: ";
                    if (cpu.TurboBoost) {
                        Specs2.text += "+";
                    } else {
                        Specs2.text += "-";
                    }
                    Specs.text += "\nCores: ";
                    Specs2.text += "\n" + cpu.Cores;
                    Specs.text += "\nPower: ";
                    Specs2.text += "\n" + cpu.power + " W";
                    Specs.text += "\nClock Speed: ";
                    Specs2.text += "\n" + cpu.ClockSpeed + " GHz";
                    Specs.text += "\nSocket: ";
                    Specs2.text += "\n" + cpu.Socket;
                    Specs.text += "\nCache: ";
                    Specs2.text += "\n" + cpu.cache + " MB";
                    break;
                case 6:
                    image2.gameObject.SetActive(true);
                    image3.gameObject.SetActive(true);
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    PCCASE pccase = (PCCASE)item;
                    image2.sprite = pccase.spriteFront;
                    image3.sprite = pccase.spritePanel;
                    Specs.text = "Max DATAs: ";
                    Specs2.text = pccase.supportedDATACount.ToString();
                    Specs.text += "\nAir Flow Rating: ";
                    // Shown scaled by 100, so a value of 0.35 displays as 35.
                    Specs2.text += "\n" + pccase.airFlow * 100.0f;
                    Specs.text += "\nFront Cooler slot: ";
                    Specs2.text += "\n";
                    if (pccase.frontCooler) {
                        Specs2.text += "+";
                    } else {
                        Specs2.text += "-";
                    }
                    Specs.text += "\nTop Cooler Slot: ";
                    Specs2.text += "\n";
                    if (pccase.topCooler) {
                        Specs2.text += "+";
                    } else {
                        Specs2.text += "-";
                    }
                    Specs.text += "\nBack Cooler slot: ";
                    Specs2.text += "\n";
                    if (pccase.backCooler) {
                        Specs2.text += "+";
                    } else {
                        Specs2.text += "-";
                    }
                    break;
                case 8:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    BRIDGE bridge = (BRIDGE)item;
                    Specs.text = "Additional GPUs: ";
                    // A Ways value of 2 shows 1 additional GPU.
                    Specs2.text = (bridge.Ways - 1).ToString();
                    Specs.text += "\nSupported: ";
                    Specs2.text += "\n" + bridge.Support;
                    break;
                // Types 9 and 10 share one layout and rate the cooler by TempReduce.
                case 9:
                case 10:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    COOLER cooler = (COOLER)item;
                    Specs.text = "Air Flow Rating: ";
                    Specs2.text = (cooler.TempReduce * 100.0f).ToString();
                    Specs.text += "\nWater Cooler: ";
                    Specs2.text += "\n";
                    if (cooler.WaterCooler) {
                        Specs2.text += "+";
                    } else {
                        Specs2.text += "-";
                    }
                    break;
                case 11:
                    Specs.fontSize = 35;
                    Specs2.fontSize = 35;
                    // Reuses the cooler variable declared in the case above, since it is scoped to
                    // the whole switch, but rates by airFlow instead of TempReduce.
                    cooler = (COOLER)item;
                    Specs.text = "Air Flow Rating: ";
                    Specs2.text = (cooler.airFlow * 100.0f).ToString();
                    Specs.text += "\nWater Cooler: ";
                    Specs2.text += "\n";
                    if (cooler.WaterCooler) {
                        Specs2.text += "+";
                    } else {
                        Specs2.text += "-";
                    }
                    break;
                // Also reached by type 7 and any unknown type, which clear both columns and leave
                // the font sizes as they were.
                default:
                    Specs.text = string.Empty;
                    Specs2.text = string.Empty;
                    break;
            }
        }
    }
}
