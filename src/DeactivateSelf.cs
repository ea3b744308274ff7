/*
 * Hides a UI element whose Image has no sprite. Depending on the inspector choice, Recheck toggles
 * either the whole GameObject or only the Image component. Awake caches the Image, Start checks
 * once, and Recheck can be called again after a sprite changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeactivateSelf : MonoBehaviour {
    private Image image;
    public enum Disable { GameObect, Image };
    public Disable disable;

    void Awake()
    {
        image = gameObject.GetComponent<Image>();
    }
    void Start()
    {
        Recheck();
    }
    public void Recheck()
    {
        if (disable == Disable.GameObect)
        {
            DeactivateIfImageIsNull(image);
        }
        else
        {
            DeactivateImageIfImageIsNull(image);
        }
    }

    void DeactivateIfImageIsNull(Image image)
    {
        gameObject.SetActive(image.sprite != null ? true : false);
    }
    void DeactivateImageIfImageIsNull(Image image)
    {
        if (image != null)
        {
            image.enabled = image.sprite != null ? true : false;
        }
    }
}
