/*
 * Shows the player's money; in sandbox mode (gameMode 1 for the current save) every refresh resets
 * money to a fixed large amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cash : MonoBehaviour {
	public Text cashText;
	private int gameMode;

	private void Awake() {
		gameMode = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "gameMode", 0);
		RefreshCash();
	}

	public void RefreshCash() {
		if (gameMode == 1) {
			cashText.text = "sandbox";
			AllItems.instance.money = 10000000000;
			AllItems.instance.SaveMoney();
		}
		else cashText.text = Mathf.Round(AllItems.instance.money * 100) / 100 + "$";
	}
}
