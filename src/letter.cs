/*
 * Shows one letter in a shared letter panel: its message, payment, minimum benchmark, deadline and
 * up to three optional hardware requirements, and hides the panel again on close or delete. Awake
 * stores the panel and the SpawnLetters script in static fields shared by every letter, so Clicked
 * needs some letter's Awake to have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class letter : MonoBehaviour, IPointerDownHandler 
{
    bool isOpen;
    /// <summary>
    /// Static, so one reference serves all letters; each Awake reassigns it to the object named
    /// LetterContent.
    /// </summary>
    static RectTransform container;
    static SpawnLetters SpawnLettersScript;

    public int thisLetterID, thisLetterindex;
    public string message;
    public int reward, minBench, moreRequests1, moreRequests2, moreRequests3;
    public string until;

    Button letterContent;

    void Awake()
    {
        container = GameObject.Find("LetterContent").transform.GetComponent<RectTransform>();
        SpawnLettersScript = GameObject.Find("SpawnLetters").GetComponent<SpawnLetters>();
    }

    public void CloseLetter()
    {
        container = GameObject.Find("LetterContent").transform.GetComponent<RectTransform>();

        // Setting the y scale to 0 hides the panel without deactivating it, and Clicked sets it
        // back to 1.
        Vector3 actualPosition = container.localScale;
        actualPosition.y = 0;
        container.localScale = actualPosition;
    }

    public void Clicked()
    {
        // All three requirement rows are hidden first, so rows left by a previously opened letter
        // do not stay visible.
        SpawnLettersScript.MoreRequests1txt.transform.parent.gameObject.SetActive(false);
        SpawnLettersScript.MoreRequests2txt.transform.parent.gameObject.SetActive(false);
        SpawnLettersScript.MoreRequests3txt.transform.parent.gameObject.SetActive(false);

        Vector3 actualPosition = container.localScale;
        actualPosition.y = 1;
        container.localScale = actualPosition;

        SpawnLettersScript.ReadLetter(thisLetterindex);

        container.GetChild(0).GetChild(0).GetComponent<Text>().text = message;

        SpawnLettersScript.rewardtxt.text = "I will pay: " + reward + " $";
        SpawnLettersScript.minBenchtxt.text = "Minimum benchmark score: " + minBench;
        SpawnLettersScript.untiltxt.text = "I need it before: " + until;

        // A value of 0 means no such requirement, and its row stays hidden.
        if(moreRequests1 != 0)
        {
            SpawnLettersScript.MoreRequests1txt.transform.parent.gameObject.SetActive(true);
            SpawnLettersScript.MoreRequests1txt.text = "Minimum GPU VRAM: " + moreRequests1 + " MB";
        }

        if(moreRequests2 != 0)
        {
            SpawnLettersScript.MoreRequests2txt.transform.parent.gameObject.SetActive(true);
            // Divided by 1000.0 for display, e.g. 3500 shows as 3.5 Ghz.
            SpawnLettersScript.MoreRequests2txt.text = "Minimum CPU clock speed: " + moreRequests2 / 1000.0 + " Ghz";
        }

        if(moreRequests3 != 0)
        {
            SpawnLettersScript.MoreRequests3txt.transform.parent.gameObject.SetActive(true);
            // Values under 1000 show in GB; from 1000 up they are divided, e.g. 1500 shows as 1.5
            // TB.
            if(moreRequests3 < 1000)
            {
                SpawnLettersScript.MoreRequests3txt.text = "Minimum DATA storage: " + moreRequests3 + " GB";
            }
            else
            {
                SpawnLettersScript.MoreRequests3txt.text = "Minimum DATA storage: " + moreRequests3/1000.0 + " TB";
            }
        }

        // ID 100 overwrites the header text with a list of the current save's "parts1" entries,
        // one per line.
        switch(thisLetterID)
        {
            case 100:
                container.GetChild(0).GetComponent<Text>().text = "Hi, your shipping is here. Take a look what we brought\n\n";
                
                for(int i = 0; i < PlayerPrefsX.GetStringArray(AllItems.instance.currentSaveName + "parts1").Length; i++)
                {
                    container.GetChild(0).GetComponent<Text>().text += PlayerPrefsX.GetStringArray(AllItems.instance.currentSaveName + "parts1")[i] + "\n";
                }
                
                isOpen = false;
            break;

            case 10:
                isOpen = false;
            break;

        }
    }

    public void DeleteLetter()
    {
        // Tells SpawnLetters which index to remove, then hides the panel.
        SpawnLettersScript.DeleteLetter(thisLetterindex);
        CloseLetter();
    }

    /// <summary>
    /// Each press flips isOpen.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if(!isOpen)
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
    }

    void OnApplicationQuit()
    {
        
    }
}
