/*
 * Drives the shop's detail panel and the purchase of a part. A part button hands its GameObject to
 * SpecInfo, which stores the chosen item and button. It then fills six label/value rows plus the
 * price, temperature and power texts for that part's type, sets the lock overlay and plays the
 * panel animations. Buy relies on that stored selection: it deducts the price, moves a clone of
 * the item from the stock list into the boxes list, saves, removes the button and closes the
 * store. OpenAdWithSelectedPart reads the same selection, so SpecInfo has to run before either of
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Buying : MonoBehaviour {
	#region kintamieji
	/// <summary>
	/// Label cells of the six spec rows. A row is shown or hidden through the cell's parent, which
	/// it shares with the PartSpecstext2 entry at the same index.
	/// </summary>
	public Text[] PartSpecstext;
	/// <summary>
	/// Value cells, paired by index with PartSpecstext.
	/// </summary>
	public Text[] PartSpecstext2;
	public Text PowerTxt;
	public Text TempTxt;
	public Cash cashScript;
	public Store storeScript;
	public MoveTowards windowAnim;
	public Store StoreScript;
	public InfoTextAnim specsTextAnim;
	public InfoTextAnim specsTextAnim2;
	public ShopScrollList ShopSpawnScript;

	private GameObject Part;
	private bool partSelected;
	private GameObject buyButton;
	public GameObject ItemFrame;
	/// <summary>
	/// Set by SpecInfo and read by Buy and OpenAdWithSelectedPart.
	/// </summary>
	private Item SelectedItem;
	/// <summary>
	/// Also read by ShopAdManager.Reward, which passes it back to SpecInfo to redraw the panel
	/// after an unlock.
	/// </summary>
	public GameObject SelectedButton;
	public TutorialManager tutorial;
	/// <summary>
	/// Overlay that blocks buying while the selected part is still locked.
	/// </summary>
	public GameObject BuyButtonLocked;

	public ShopAdManager adManager;
	#endregion

	/// <summary>
	/// Uses the item stored by the most recent SpecInfo call.
	/// </summary>
	public void OpenAdWithSelectedPart() {
		adManager.OpenAdWindow(SelectedItem);
	}

	/// <summary>
	/// Reads the item from the ItemFrame component on the button's first child, so every shop
	/// button needs that layout. The same item is read again into temp below.
	/// </summary>
	public void SpecInfo(GameObject button) {//mygtukas palietus akuoja langelis su produkto savybemis
		tutorial.Minimise();

		SelectedItem = button.transform.GetChild(0).GetComponent<ItemFrame>().item;
		SelectedButton = button;

		// Hides the case front and panel overlays and shows all six rows. Only case parts switch
		// the overlays back on, and each type branch then hides just the rows it doesn't use.
		ItemFrame.transform.GetChild(0).gameObject.SetActive(false);
		ItemFrame.transform.GetChild(1).gameObject.SetActive(false);

		for (int s = 0; s < 6; s++) {
			PartSpecstext[s].transform.parent.gameObject.SetActive(true);
			PartSpecstext2[s].transform.parent.gameObject.SetActive(true);
		}

		buyButton = button.transform.parent.parent.GetChild(0).gameObject;

		Item temp = button.transform.GetChild(0).GetComponent<ItemFrame>().item;
		// Applies the age discount before the price is shown.
		temp.GetNewerPrice();

		// The price text sits at a fixed child path of the sliding window: child 5, then that
		// child's child 1.
		Text actualPrice = windowAnim.gameObject.transform.GetChild(5).GetChild(1).GetComponent<Text>();
		actualPrice.text = "Cost: " + temp.currentPrice;
		TempTxt.text = temp.temp + " C";
		PowerTxt.text = temp.power + " W";
		ItemFrame.GetComponent<Image>().sprite = temp.sprite;


		// The overlay appears only when locking is on globally, the part is marked Locked and its
		// index is missing from the unlocked list for its type. Any other combination hides it.
		if (AllItems.instance.Lock && temp.Locked) {
			if (!AllItems.instance.UnlockedList[temp.type].Contains(temp.index)) {
				BuyButtonLocked.SetActive(true);
			}
			else {
				BuyButtonLocked.SetActive(false);
			}
		}
		else {
			BuyButtonLocked.SetActive(false);
		}

		// type picks the layout. Type 7 has no case, so such an item keeps all six rows visible
		// with whatever text they held before. Most branches also check the runtime class and
		// leave the rows untouched on a mismatch; types 6, 9 and 10 cast directly.
		switch (temp.type) {
			case (0):
				if (temp is GPU) {
					GPU gpu = (GPU)temp;
					PartSpecstext[0].text = "VRAM: ";
					PartSpecstext2[0].text = gpu.VRAM + " MB";
					PartSpecstext[1].text = "Clock speed: ";
					PartSpecstext2[1].text = gpu.ClockSpeed + " MHz";
					PartSpecstext[2].text = "Shader cores: ";
					PartSpecstext2[2].text = gpu.ShaderCores.ToString();
					PartSpecstext[3].text = "Bandwith: ";
					PartSpecstext2[3].text = gpu.Bandwidth + " GB/s";
					PartSpecstext[4].text = "Memory type: ";
					PartSpecstext2[4].text = gpu.MemoryType.ToString();
					// GPUs fill five rows and hide the sixth.
					PartSpecstext[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
				}
				break;
			case (1):
				if (temp is RAM) {
					RAM ram = (RAM)temp;
					PartSpecstext[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext[0].text = "Type: ";
					PartSpecstext2[0].text = ram.Type.ToString();
					PartSpecstext[1].text = "Capacity: ";
					PartSpecstext2[1].text = ram.Capacity + " GB";
					PartSpecstext[2].text = "Frequency: ";
					PartSpecstext2[2].text = ram.Frequency + " MHz";
				}
				break;
			case (2):
				if (temp is MOBO) {
					MOBO mobo = (MOBO)temp;
					PartSpecstext[0].text = "Overclock Boost: ";
					// Boolean features are shown as "+" or "-".
					if (mobo.CPUOverclocking)
						PartSpecstext2[0].text = "+";
					else
						PartSpecstext2[0].text = "-";
					PartSpecstext[1].text = "CPU Socket: ";
					PartSpecstext2[1].text = mobo.CPUSocket.ToString();
					PartSpecstext[2].text = "DIMMs: ";
					PartSpecstext2[2].text = mobo.DIMMs.ToString();
					PartSpecstext[3].text = "DIMM type: ";
					PartSpecstext2[3].text = mobo.DIMMType.ToString();
					PartSpecstext[4].text = "SATA: ";
					PartSpecstext2[4].text = mobo.SATA.ToString();
					PartSpecstext[5].text = "PCI 16x count: ";
					PartSpecstext2[5].text = mobo.PCIx.ToString();
				}
				break;
			case (3):
				if (temp is DATA) {
					DATA data = (DATA)temp;
					PartSpecstext[0].text = "Type: ";
					PartSpecstext2[0].text = data.Type.ToString();
					PartSpecstext[1].text = "Storage: ";
					// StorageInGB only picks the unit and the number is shown unchanged, e.g.
					// Storage 2 with the flag off reads "2 TB".
					if (data.StorageInGB) {
						PartSpecstext2[1].text = data.Storage + " GB";
					}
					else {
						PartSpecstext2[1].text = data.Storage + " TB";
					}
					PartSpecstext[2].text = "Speed: ";
					// The comparison is exact and case-sensitive, so only a Type of "HDD" gets
					// RPM. Every other type reads as Mb/s.
					if (data.Type == "HDD") {
						PartSpecstext2[2].text = data.Speed + " RPM";
					}
					else {
						PartSpecstext2[2].text = data.Speed + " Mb/s";
					}
					PartSpecstext[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
				}
				break;
			case (4):
				if (temp is PSU) {
					// Power supplies show one row, their wattage.
					PartSpecstext[1].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[1].transform.parent.gameObject.SetActive(false);
					PartSpecstext[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
					PSU psu = (PSU)temp;
					PartSpecstext[0].text = "Power: ";
					PartSpecstext2[0].text = psu.power + " W";
				}
				break;
			case (5):
				if (temp is CPU) {
					CPU cpu = (CPU)temp;
					PartSpecstext[0].text = "Hyperthreading: ";
					if (cpu.Hyperthreading)
						PartSpecstext2[0].text = "+";
					else
						PartSpecstext2[0].text = "-";
					PartSpecstext[1].text = "Turbo boost: ";
					if (cpu.TurboBoost)
						PartSpecstext2[1].text = "+";
					else
						PartSpecstext2[1].text = "-";
					PartSpecstext[2].text = "Cores: ";
					PartSpecstext2[2].text = cpu.Cores.ToString();
					PartSpecstext[3].text = "Clock speed: ";
					PartSpecstext2[3].text = cpu.ClockSpeed + " GHz";
					PartSpecstext[4].text = "Socket: ";
					PartSpecstext2[4].text = cpu.Socket.ToString();
					PartSpecstext[5].text = "Cache: ";
					PartSpecstext2[5].text = cpu.cache + " MB";
				}
				break;
			case (6):
				PCCASE pccase = (PCCASE)temp;
				PartSpecstext[0].text = "Max DATAs supported: ";
				PartSpecstext2[0].text = pccase.supportedDATACount.ToString();
				PartSpecstext[1].text = "Air Flow Rating: ";
				// The fraction is scaled by 100 for display, e.g. 0.35 becomes 35.
				PartSpecstext2[1].text = (pccase.airFlow * 100).ToString();
				
				PartSpecstext[2].text = "Front Cooler slot: ";
				if(pccase.frontCooler)
					PartSpecstext2[2].text = "+";
				else
					PartSpecstext2[2].text = "-";
				PartSpecstext[3].text = "Top Cooler slot: ";
				if (pccase.topCooler)
					PartSpecstext2[3].text = "+";
				else
					PartSpecstext2[3].text = "-";
				PartSpecstext[4].text = "Back Cooler slot: ";
				if (pccase.backCooler)
					PartSpecstext2[4].text = "+";
				else
					PartSpecstext2[4].text = "-";

				// Covers only row 5, the one row cases don't use.
				for (int i = 5; i < 6; i++) {
					PartSpecstext[i].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[i].transform.parent.gameObject.SetActive(false);
				}

				// A case is drawn from three layered sprites: the base sprite on ItemFrame, plus
				// front and panel sprites on its first two children, which were switched off at
				// the top of this method.
				ItemFrame.transform.GetChild(0).gameObject.SetActive(true);
				ItemFrame.transform.GetChild(1).gameObject.SetActive(true);
				ItemFrame.GetComponent<Image>().sprite = temp.sprite;
				PCCASE Case = (PCCASE)temp;
				ItemFrame.transform.GetChild(0).GetComponent<Image>().sprite = Case.spriteFront;

				ItemFrame.transform.GetChild(1).GetComponent<Image>().sprite = Case.spritePanel;

				break;
			case (8):
				if (temp is BRIDGE) {
					BRIDGE bridge = (BRIDGE)temp;
					PartSpecstext[0].text = "Additional GPUs: ";
					// Ways counts every linked card, so the panel shows only the extra ones: Ways
					// 3 displays 2.
					PartSpecstext2[0].text = (bridge.Ways - 1).ToString();
					PartSpecstext[1].text = "Supported: ";
					PartSpecstext2[1].text = bridge.Support;
					PartSpecstext[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
				}
				break;
			case (9):
				// Types 9 and 10 share one layout: TempReduce scaled by 100, and the water-cooling
				// flag shown as True or False.
				COOLER cooler = (COOLER)temp;
				PartSpecstext[0].text = "Air Flow Rating: ";
				PartSpecstext2[0].text = (cooler.TempReduce * 100).ToString();
				PartSpecstext[1].text = "Water Cooler: ";
				PartSpecstext2[1].text = cooler.WaterCooler.ToString();
				PartSpecstext[2].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
				PartSpecstext[3].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
				PartSpecstext[4].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
				PartSpecstext[5].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
				break;
			case (10):
				cooler = (COOLER)temp;
				PartSpecstext[0].text = "Air Flow Rating: ";
				PartSpecstext2[0].text = (cooler.TempReduce * 100).ToString();
				PartSpecstext[1].text = "Water Cooler: ";
				PartSpecstext2[1].text = cooler.WaterCooler.ToString();
				PartSpecstext[2].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
				PartSpecstext[3].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
				PartSpecstext[4].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
				PartSpecstext[5].transform.parent.gameObject.SetActive(false);
				PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
				break;
			case (11):
				cooler = temp as COOLER;
				if (temp is COOLER) {
					cooler = (COOLER)temp;
					PartSpecstext[0].text = "Air Flow Rating: ";
					// Type 11 shows a single rating taken from airFlow rather than TempReduce.
					PartSpecstext2[0].text = (cooler.airFlow * 100).ToString();
					PartSpecstext[1].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[1].transform.parent.gameObject.SetActive(false);
					PartSpecstext[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
				}
				break;
			case (12):
				if (temp is THERMAL) {
					THERMAL thermal = (THERMAL)temp;
					// Thermal parts hide every row, leaving only the price, temperature, power and
					// sprite.
					PartSpecstext[0].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[0].transform.parent.gameObject.SetActive(false);
					PartSpecstext[1].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[1].transform.parent.gameObject.SetActive(false);
					PartSpecstext[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[2].transform.parent.gameObject.SetActive(false);
					PartSpecstext[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[3].transform.parent.gameObject.SetActive(false);
					PartSpecstext[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[4].transform.parent.gameObject.SetActive(false);
					PartSpecstext[5].transform.parent.gameObject.SetActive(false);
					PartSpecstext2[5].transform.parent.gameObject.SetActive(false);
				}
				break;
		}

		// The animations start only after all texts and sprites are set, so the panel slides in
		// already filled.
		ItemFrame.GetComponent<InfoTextAnim>().GoBackForward();
		windowAnim.MoveForward();

		specsTextAnim.GoBackForward();

		specsTextAnim2.GoBackForward();

	}

	/// <summary>
	/// When the current price exceeds the money, nothing happens and no message is shown.
	/// </summary>
	public void Buy() {
		if (SelectedItem.currentPrice <= AllItems.instance.money) {
			// While the tutorial is running (any stage other than -1), the bought part's type is
			// ticked with '+' in its checklist.
			if (tutorial.tutStage != -1) {
				tutorial.PartList[SelectedItem.type] = '+';
			}
			int year = AllItems.instance.otherData.year;
			int month = AllItems.instance.otherData.month;
			int day = AllItems.instance.otherData.day;

			if (AllItems.instance.debug) {
				Debug.Log(SelectedItem);
			}

			SelectedItem.boughtPrice = SelectedItem.currentPrice;
			// Packs the in-game date into one sortable integer, e.g. year 5, month 3, day 7 gives
			// 50307.
			SelectedItem.buyDate = (year * 10000) + (month * 100) + day;
			// The original is removed from stock before cloning, and only the clone goes into the
			// boxes list, so the two lists never hold the same object.
			AllItems.instance.ItemsInStock[SelectedItem.type].Remove(SelectedItem);

			SelectedItem = Instantiate(SelectedItem);

			AllItems.instance.ItemsInBoxes.Add(SelectedItem);

			AllItems.instance.money -= (float)SelectedItem.currentPrice;
			// Money is saved straight after the deduction, and the boxes and stock lists are saved
			// further down.
			AllItems.instance.SaveMoney();

			// Removes this part's button from the shop list.
			Destroy(SelectedButton);
			cashScript.RefreshCash();
			AllItems.instance.SaveItemsInBoxes();
			AllItems.instance.SaveItemStock();

			// PartBought runs after the stock removal, so it sees the reduced count and can show
			// the restock label when this type is now empty. The store closes last.
			ShopSpawnScript.PartBought(SelectedItem);
			StoreScript.StoreQuit();
		}
	}
}
