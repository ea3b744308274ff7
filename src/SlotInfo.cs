/*
 * Keeps an inventory slot's lock icons, name label and background colour in step with its state
 * and interactable fields. RefreshSlotStatus runs at Start and can be called again later. It
 * applies the global lock from AllItems and normalises state. It then updates the label and lock
 * icon from the ItemFrame item in its children, and ends with RefreshColor, which maps state to a
 * colour.
 */
using UnityEngine;
using UnityEngine.UI;
public class SlotInfo : MonoBehaviour {

    public int SlotIndex;
    /// <summary>
    /// Colour code read by RefreshColor: 0 neutral, 1 accessible, 2 unaccessible, 3 selected; any
    /// other value leaves the colour as it was.
    /// </summary>
    public int state;
    public bool interactable = true;
    public Text TempText;
    public string Name;
    public Text NameText;
    public GameObject Lock;
    public GameObject PremiumLock;
    public Color NeutralColor;
    public Color UnaccessibleColor;
    public Color AcessibleColor;
    public Color SelectedColor;
    static SlotInfo pcCaseSlot;

	void Start () {
        RefreshSlotStatus();
    }

    public void RefreshSlotStatus()
    {
        // While AllItems reports a lock, only slots that have a PremiumLock object become
        // non-interactable.
        if (AllItems.instance.Lock)
        {
            if (PremiumLock != null)
            {
                PremiumLock.SetActive(true);
                interactable = false;
            }
        }
        // An interactable slot keeps state 1 and resets any other value to 0; a non-interactable
        // slot resets to 0 only while its Lock object is active in the hierarchy.
        if (interactable)
        {
            if (state != 1)
                state = 0;
        }
        else 
        {
            if(Lock != null && Lock.activeInHierarchy)
            state = 0;
        
        }
        
        // The slot needs at least two children, since GetChild fails on a missing index.
        if (transform.GetChild(1) != null)
        {
            if (transform.GetChild(1).GetComponentInChildren<Text>() != null) 
            {
                if(transform.GetComponentInChildren<ItemFrame>().item != null)
                {
                    if (NameText != null)
                        NameText.text = transform.GetComponentInChildren<ItemFrame>().item.name;
                    // The item's insertable flag follows the slot's interactable flag.
                    transform.GetComponentInChildren<ItemFrame>().item.insertable = interactable;
                    if (Lock != null)
                        if (!interactable)
                        {
                            Lock.SetActive(true);
                            GetComponent<Image>().color = GetComponent<Button>().colors.normalColor;
                        }
                        else
                        {
                            Lock.SetActive(false);
                        }
                }
                else
                {
                    if (NameText != null)
                        NameText.text = Name;
                    if (Lock != null)
                        Lock.SetActive(false);
                }
  
            }
        }

        RefreshColor();
        
     }

    public void RefreshColor()
    {
        switch (state)
        {
            case 0:
                GetComponent<Image>().color = NeutralColor;
                break;
            case 1:
                GetComponent<Image>().color = AcessibleColor;
                break;
            case 2:
                GetComponent<Image>().color = UnaccessibleColor;
                break;
            case 3:
                GetComponent<Image>().color = SelectedColor;
                break;
        }
        // A non-interactable slot shows UnaccessibleColor unless its Lock icon is shown, in which
        // case the state colour stays.
        if(!interactable)
        {
            if (Lock == null || !Lock.activeSelf)
            {
                GetComponent<Image>().color = UnaccessibleColor;
            }
        }
    }

}
