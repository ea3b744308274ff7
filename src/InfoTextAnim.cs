/*
 * Eases the container's x and y scale each frame toward 1 when open or 0 when closed;
 * GoBackForward closes it, then reopens after 0.4 seconds.
 */
using UnityEngine;

public class InfoTextAnim : MonoBehaviour {
    public RectTransform container;
    private bool isOpen = false;
    public float speed = 20.0f;
    void Update()
    {
        Vector3 scale = container.localScale;
        // At 60 fps, 0.0167 * 20 covers about a third of the remaining gap per frame.
        scale.y = Mathf.Lerp(scale.y, isOpen ? 1.0f : 0.0f, Time.deltaTime * speed);
        scale.x = Mathf.Lerp(scale.x, isOpen ? 1.0f : 0.0f, Time.deltaTime * speed);
        container.localScale = scale;
    }

    public void GoForward()
    {
        isOpen = true;
    }
    public void GoBack()
    {
        isOpen = false;
    }

    public void GoBackForward() {
        GoBack();
        Invoke("GoForward", 0.4f);
    }
}
