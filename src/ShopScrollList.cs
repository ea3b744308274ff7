/*
 * Builds the shop's part buttons from the stock lists at start, one list per part type with type 7
 * skipped. For each empty type it shows a restock countdown. Buying calls PartBought after a
 * purchase, so the same countdown appears once the last part of a type is sold.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopScrollList : MonoBehaviour {
	#region kintamieji
	public GameObject buttonPrefab;
	public GameObject[] StorePlace;
	public Text[] RestockTxt;
	#endregion

	#region daromi daiktai

	void Awake() {
		
	}

	void Start() {
		SpawnParts();
	}

	void SpawnParts() {//sugeneruoja mygtukus su prekemis
		int DaysUntilRestock = AllItems.instance.otherData.daysUntilRestock;

		// j is the part type and indexes StorePlace and RestockTxt alike, so both arrays need an
		// entry for each stock list.
		for (int j= 0; j < AllItems.instance.ItemsInStock.Count; j++) {
			if (j != 7) {
				for (int i = 0; i < AllItems.instance.ItemsInStock[j].Count; i++) {
					// The button is created before the null check, so a null stock entry still
					// produces an empty button.
					GameObject NewPartButton = Instantiate(buttonPrefab, StorePlace[j].transform, false);
					if (AllItems.instance.ItemsInStock[j][i] != null) {
						Item temp = AllItems.instance.ItemsInStock[j][i];
						temp.GetNewerPrice();
						NewPartButton.transform.GetChild(0).GetComponent<ItemFrame>().item = temp;
						// The price is shown after GetNewerPrice, so it already includes the age
						// discount.
						NewPartButton.transform.GetChild(2).GetComponent<Text>().text = @"Price: " + temp.currentPrice;
						NewPartButton.transform.GetChild(3).GetComponent<Text>().text = temp.name;
						// Cases get their front and panel overlay sprites, matching the layered
						// drawing in Buying.SpecInfo.
						if (j == 6) {
							PCCASE CaseStats = (PCCASE)temp;
							NewPartButton.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
							NewPartButton.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
							NewPartButton.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = CaseStats.spriteFront;
							NewPartButton.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = CaseStats.spritePanel;
						}
					}
					else {
						if (AllItems.instance.debug)
							Debug.Log(@"AllItems.instance.ItemsInStock nera priskirta daikto");
					}
				}
				if (AllItems.instance.ItemsInStock[j].Count == 0) {
					// Appends the day count and " days" to the label's existing text, e.g. a count
					// of 3 adds "3 days".
					RestockTxt[j].text = (RestockTxt[j].text + DaysUntilRestock) + @" days";
					RestockTxt[j].gameObject.SetActive(true);
				}
			}
		}
	}

	public void PartBought(Item Part) {
		Item boughtPart = Part;
		int DaysUntilRestock = AllItems.instance.otherData.daysUntilRestock;
		// Buy removes the part before calling this, so a count of zero means the last part of this
		// type was just sold.
		if (AllItems.instance.ItemsInStock[boughtPart.type].Count == 0) {
			RestockTxt[boughtPart.type].text = (RestockTxt[boughtPart.type].text + DaysUntilRestock) + @" days";
			RestockTxt[boughtPart.type].gameObject.SetActive(true);
		}
	}
	#endregion
}
