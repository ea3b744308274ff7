using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Prints the information about the item (empty slot or a part in a slot).
/// </summary>
public class MoreInfo : MonoBehaviour {

    public GameObject Tint;
    public RectTransform TextBackground;                        //UI Resctangle
    public Vector2[] TextBackgroundPos;                         //Vector
    public Vector2[] TextBackgroundSize;
    public GameObject[] AdditionalInfo;                         //UI Resctangle
    
    public string[] Texts;                  
    private int currentPage;                                    //Integer

    /// <summary>
    /// Activates text background, tint (black shade placed on top of the scene), additional engines (if supplied).
    /// Sets up texbox size, text, position.
    /// </summary>
    /// <param name="index"></param>
    public void ActivateInfo(int index)
    {
            gameObject.SetActive(true);
            currentPage = index;
            // An index past the configured pages closes the info, so NextInfoPage ends the
            // tutorial after the last page.
            if (index < TextBackgroundPos.Length) {
                TextBackground.gameObject.SetActive(true);
                    Tint.SetActive(true);
                // AdditionalInfo must be at least as long as TextBackgroundPos, or this index goes
                // out of range.
                if (AdditionalInfo[index] != null) {
                    AdditionalInfo[index].SetActive(true);
                    }
                TextBackground.anchoredPosition = TextBackgroundPos[index];
                TextBackground.sizeDelta = TextBackgroundSize[index];
                // The escaped "\t" and "\n" written in the inspector become real tabs and
                // newlines. Texts is overwritten, so later calls find nothing left to replace.
                Texts[index] = Texts[index].Replace("\\t", "\t");
                Texts[index] = Texts[index].Replace("\\n", "\n");
                TextBackground.transform.GetChild(0).GetComponent<Text>().text = Texts[index];
            }
            else {
                DisableInfo();
            }
    }
    public void NextInfoPage()
    {
        currentPage += 1;
        // The previous page's extra object is hidden before the next page is shown.
        if (AdditionalInfo[currentPage - 1] != null) {
            AdditionalInfo[currentPage - 1].SetActive(false);
        }

        ActivateInfo(currentPage);
    }
    /// <summary>
    /// Deactivates all additional engines, tinit and text background.
    /// </summary>
    public void DisableInfo()
    {
        foreach (GameObject GO in AdditionalInfo) {
            if (GO != null) {
                GO.SetActive(false);
            }
        }
        Tint.SetActive(false);
        TextBackground.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }
}
