/*
 * Initializes Unity Ads on wake and hides the ad button when the shared AllItems Lock flag is
 * false. A rewarded video's result either grants BenchmarkScript.DoubleReward and hides the
 * warning text, or shows a skip or failure message.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {
    public GameObject AdButton;
    private string gameId = "YOUR_UNITY_ADS_GAME_ID";
    public UnityEngine.UI.Text AdWarningTxt;
    public Benchmark BenchmarkScript;
    void Awake() {
        Advertisement.Initialize(gameId);
        if (AllItems.instance.Lock == false) {
            AdButton.SetActive(false);
        }
    }

	public void ShowRewardedVideo() {
        ShowOptions opt = new ShowOptions();
        // The outcome arrives later through HandleShowResult, so any reward is granted there
        // rather than here.
        opt.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", opt);
    }
		
	private void HandleShowResult(ShowResult result) {
        if (result == ShowResult.Finished) {
            Debug.Log("Video completed - Offer a reward to the player");
            BenchmarkScript.DoubleReward();
            AdWarningTxt.gameObject.SetActive(false);
		} else if (result == ShowResult.Skipped) {
            AdWarningTxt.text = "Video was skipped";
            AdWarningTxt.gameObject.SetActive(true);
		} else if (result == ShowResult.Failed) {
            AdWarningTxt.text = "Video failed to show";
            AdWarningTxt.gameObject.SetActive(true);
        }
	}
}
