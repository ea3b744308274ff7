/*
 * Discounts a part by its age and writes the price into a sibling label, adding a 20% markup in
 * scene 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Price : MonoBehaviour {
	public double price;
	public double boughtPrice;
	private Text priceText;
	public bool newPrice;

	public int buyDate;

	public double discountAmmount = 0.15;

	void Start() {
		if (SceneManager.GetActiveScene().buildIndex == 1) {
			GetNewerPrice();
			priceText = gameObject.transform.parent.GetChild(1).GetComponent<Text>();
			priceText.text = price + "$";
		}
		if (SceneManager.GetActiveScene().buildIndex == 4) {
			GetNewerPrice();
			// The markup follows the discount, e.g. 55 becomes 66.
			price += price * 0.2;
			price = Mathf.Round((float)price * 100) / 100;
			priceText = transform.parent.GetChild(4).GetComponent<Text>();
			priceText.text = price + "$";
		}
	}

	/// <summary>
	/// Each full six months since release takes discountAmmount (0.15 by default) off, capped at
	/// four steps. Example: released year 3 month 2, now year 4 month 9, gives 19 months and 3
	/// steps, so 100 becomes 55. Integer division means months 0–5 give no discount, and newPrice
	/// keeps it from running twice.
	/// </summary>
	public void GetNewerPrice() {//skaiciuoja nauja preke sena
		if (!newPrice) {
			int year = AllItems.instance.otherData.year;
			int month = AllItems.instance.otherData.month;
			int yr = gameObject.GetComponent<ReleaseDate>().year;
			int mth = gameObject.GetComponent<ReleaseDate>().month;
			int MonthsSinceRelease = ((year * 12) + month) - ((yr * 12) + mth);
			int toShop = MonthsSinceRelease / 6;
			if (AllItems.instance.debug) {
				Debug.Log(gameObject.name + ": " + toShop);
			}
			if (toShop >= 4) {
				price = (price - (price * (discountAmmount * 4)));
			}
			else {
				price = (price - (price * (discountAmmount * toShop)));
			}
			price = Mathf.Round((float)price * 100) / 100;
			newPrice = true;
		}
	}
}
