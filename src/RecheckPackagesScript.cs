using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the crate count text; RecheckPackages has no body.
/// </summary>
public class RecheckPackagesScript : MonoBehaviour
{
    public Text CrateCountTxt;

    public void RecheckPackages()
	{

	}
}
