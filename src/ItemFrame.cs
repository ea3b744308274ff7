/*
 * Shows an Item in a UI slot image, with an enhanced marker on a sibling and separate front and
 * panel images for cases; a null item restores the empty sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemFrame : MonoBehaviour {
    
    public Item item;
    public Sprite emptySprite;

    private void Awake()
    {
        // Awake runs before the Recheck in Start, so this keeps the Image's starting sprite before
        // an item replaces it.
        if (emptySprite == null) {
            emptySprite = GetComponent<Image>().sprite;
        }
    }
    private void Start()
    {
        Recheck();
    }
    public void Recheck()
    {
        if (item != null) {
            if (item.sprite != null) {
                GetComponent<Image>().sprite = item.sprite;
            }

            // Types 0, 1 and 5 show or hide the parent's third child to match Enhanced; other
            // types leave it as it is.
            if (item.type == 0 || item.type == 1 || item.type == 5) {
                if (transform.parent.GetChild(2) != null && transform.parent.GetChild(2).GetComponent<Image>() != null) {
                    if (item.Enhanced) {
                        transform.parent.GetChild(2).gameObject.SetActive(true);
                    }
                    else {
                        transform.parent.GetChild(2).gameObject.SetActive(false);
                    }
                }
            }
            // Type 6 is cast to PCCASE, its front and panel sprites go on this frame's first two
            // children, and any DeactivateSelf on them rechecks.
            if(item.type == 6) {
                PCCASE Case = (PCCASE)item;
                transform.GetChild(0).GetComponent<Image>().sprite = Case.spriteFront;
                transform.GetChild(1).GetComponent<Image>().sprite = Case.spritePanel;
                if (transform.GetChild(0).GetComponent<DeactivateSelf>() != null) {
                    transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
                }
                if (transform.GetChild(1).GetComponent<DeactivateSelf>() != null) {
                    transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
                }
            }
        }
        else if(emptySprite != null) {
            // An item without a sprite keeps the previous image, while a null item shows
            // emptySprite.
            GetComponent<Image>().sprite = emptySprite;
        }
    }
}
