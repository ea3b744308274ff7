/*
 * While moving, eases the container's x and/or y scale toward 1 when open or 0 when closed, and
 * steps its anchoredPosition toward movePos or startPos. GoForward reactivates the object before
 * opening, and closing ends with the object deactivated once its y scale reaches 0.05. With
 * useOffset, the state change is delayed by offset seconds through Invoke, though the sound plays
 * at once.
 */
using UnityEngine;

public class xyScaleAnim : MonoBehaviour {

    public RectTransform container;
    public Vector2 movePos;
    public Vector2 startPos;
    private bool isOpen = false;
    public float offset;
    public bool useOffset;
    public float speed = 20.0f, moveSpeed = 30.0f;
    public bool scaleY = true;
    public bool scaleX = true;
    bool move;
    public AudioSource Sound;
    Vector2 scale;
    void Start() {
        // A zero startPos counts as unset and is replaced by the container's position at Start.
        if (startPos == new Vector2(0, 0)) {
            startPos = container.anchoredPosition;
        }
    }
    void Update () {
        if(move == true) {
            scale = container.localScale;
            if (scaleY == true) {
                scale.y = Mathf.Lerp(scale.y, isOpen ? 1.0f : 0.0f, Time.deltaTime * speed);
            }
            if (scaleX == true) {
                scale.x = Mathf.Lerp(scale.x, isOpen ? 1.0f : 0.0f, Time.deltaTime * speed);
            }
            if (isOpen == true) {
                container.anchoredPosition = Vector2.MoveTowards(container.anchoredPosition, movePos, moveSpeed);
            }
            else {
                container.anchoredPosition = Vector2.MoveTowards(container.anchoredPosition, startPos, moveSpeed);
            }
            if (isOpen == false) {
                // This reads the previous frame's scale, because the new value is written below;
                // with scaleY off, the y scale must already be 0.05 or less for this to fire.
                if (container.localScale.y <= 0.05f) {
                    gameObject.SetActive(false);
                    move = false;
                }

            }
            container.localScale = scale;
        }
    }

    public void GoForward()
    {
        gameObject.SetActive(true);
        move = true;
        if (isOpen == false && Sound != null) {
            Sound.Play();
        }
        if (useOffset == false)
        {
            isOpen = true;
        }
        else {
            Invoke("GoForwardInvoked", offset);
        }
    }
    public void GoBack()
    {
        if (isOpen == true && Sound != null) {
            Sound.Play();
        }
        if(useOffset == false)
        {
            isOpen = false;
        }
        else
        {
            Invoke("GoBackInvoked", offset);
        }
    }

    public void GoForwardInvoked()
    {
        gameObject.SetActive(true);
        move = true;
        isOpen = true;
    }
    public void GoBackInvoked()
    {
        isOpen = false;
    }
    public void SetOffset(bool set)
    {
        useOffset = set;
    }
    public void GoBackForward() {
        // With useOffset, GoForward adds its own offset delay after these 0.4 seconds.
        GoBack();
        Invoke("GoForward", 0.4f);
    }
}
