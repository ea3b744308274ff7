/*
 * Lets the player unlock a locked part by watching a rewarded ad. OpenAdWindow shows the part and
 * whether it can be unlocked, and ShowRewardedVideo plays the ad. A finished result runs Reward,
 * which records and saves the unlock and then redraws the shop view of the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class ShopAdManager : MonoBehaviour {
	public GameObject AdWindow;
	public GameObject AdButton;
	public Image ItemImage;
	public Text AdWarningTxt;
	public Text ItemText;

	public GameObject Available;
	public GameObject Unavailable;

	private Item SelectedItem;

	public Buying buyScript;
	public BuyManager eBuyScript;

	private string gameId = "YOUR_GAME_ID";

	void Awake() {
		// With locking off, this manager switches itself off and ads are never initialised.
		if (!AllItems.instance.Lock) {
			this.gameObject.SetActive(false);
		}
		else {
			Advertisement.Initialize(gameId);
		}
	}

	public void OpenAdWindow(Item item) {
		SelectedItem = item;
		AdWindow.SetActive(true);
		ItemImage.sprite = item.sprite;
		ItemText.text = item.name;

		// The ad button appears only for unlockable parts, and only if an ad is ready when the
		// window opens.
		if (item.Unlockable) {
			Available.SetActive(true);
			Unavailable.SetActive(false);
			if (Advertisement.IsReady()) {
				AdButton.SetActive(true);
			}
			else {
				AdButton.SetActive(false);
			}
		}
		else {
			Available.SetActive(false);
			Unavailable.SetActive(true);
			AdButton.SetActive(false);
		}
	}

	public void CloseAdWindow() {
		AdWindow.SetActive(false);
		AdWarningTxt.gameObject.SetActive(false);
	}

	public void Reward() {
		// The index is stored under the part's type, which is what Buying.SpecInfo checks to
		// decide on the lock overlay.
		AllItems.instance.UnlockedList[SelectedItem.type].Add(SelectedItem.index);
		AllItems.instance.SaveUnlockedList(SelectedItem.type);
		CloseAdWindow();
		// Scene 1 redraws the shop detail panel through SpecInfo so the lock overlay is
		// re-evaluated. Scene 4 refreshes the selected slot instead.
		if (SceneManager.GetActiveScene().buildIndex == 1) {
			buyScript.SpecInfo(buyScript.SelectedButton);
		}
		else if (SceneManager.GetActiveScene().buildIndex == 4) {
			eBuyScript.SelectedSlot.Refresh();
		}
		Debug.Log(@"Reward");
	}

	public void ShowRewardedVideo() {
		if (Advertisement.IsReady()) {
			AdWarningTxt.gameObject.SetActive(false);
		}
		else {
			AdWarningTxt.gameObject.SetActive(true);
			AdWarningTxt.text = "Failed to load ad. Please try later";
		}

		// Show is called even when no ad is ready; the outcome arrives in HandleShowResult.
		var options = new ShowOptions { resultCallback = HandleShowResult };
		Advertisement.Show("rewardedVideo", options);
	}

	private void HandleShowResult(ShowResult result) {
		// Only a finished video grants the unlock. Skipped or failed results just show a warning.
		if (result == ShowResult.Finished) {
			Debug.Log(@"Video completed - Offer a reward to the player");
			Reward();
			AdWarningTxt.gameObject.SetActive(false);
		}
		else if (result == ShowResult.Skipped) {
			AdWarningTxt.text = "Video was skipped";
			AdWarningTxt.gameObject.SetActive(true);
		}
		else if (result == ShowResult.Failed) {
			AdWarningTxt.text = "Video failed to show";

			AdWarningTxt.gameObject.SetActive(true);
		}
	}
}
