using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the count of crates waiting to be opened.
/// </summary>
public class RecheckPackagesScript : MonoBehaviour
{
    public Text CrateCountTxt;

    public void RecheckPackages()
	{
		CrateCountTxt.text = AllItems.instance.ItemsInBoxes.Count.ToString();
	}
}
