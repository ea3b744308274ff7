/*
 * Toggles a container open or closed on each pointer press, and every frame eases the container's
 * vertical scale toward 1 when open or 0 when closed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class cart : MonoBehaviour, IPointerDownHandler
{
    private RectTransform container;

    public bool isOpen;

    // Use this for initialization
    void Start()
    {
        isOpen = false;
        // Update reads container every frame, so a child named "Container" with a RectTransform
        // must exist.
        container = transform.Find("Container").GetComponent<RectTransform>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isOpen)
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 tempScale = container.localScale;
        // Mathf.Lerp clamps t to 0..1. At deltaTime 0.016, t is 1.6, clamped to 1, so the scale
        // snaps in one frame; at 0.005 it covers half the gap.
        tempScale.y = Mathf.Lerp(tempScale.y, isOpen ? 1 : 0, Time.deltaTime * 100);
        container.localScale = tempScale;
    }
}
