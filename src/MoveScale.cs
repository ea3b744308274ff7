/*
 * While a move is active, eases the container's sizeDelta toward moveScale or startScale and steps
 * its anchoredPosition toward movePos or startPos, depending on whether GoForward or GoBack was
 * last called. Both calls set the move flag and play the sound only when isOpen actually changes.
 * With optimise on, Update stops once near the target: by height when biggen is set, otherwise by
 * vertical position.
 */
using UnityEngine;

public class MoveScale : MonoBehaviour {

    public RectTransform container;
    public Vector2 movePos;
    public Vector2 startPos;
    public Vector2 moveScale;
    Vector2 startScale;
    Vector2 currentMoveScale;
    private bool isOpen = false;
    public float scaleSpeed = 20.0f, moveSpeed = 30.0f;
    private bool move;
    public bool ForceStart;
    public AudioSource Sound;
    public bool biggen = true;
    public bool optimise = true;
    Vector2 size;
    void Awake () {
        // Snapping to startPos in Awake places the panel in its closed spot before any Start runs.
        if(ForceStart == true) {
            container.anchoredPosition = startPos;
        }
    }

	void Start () {
      
    }

    void Update()
    {
        if (move == true) {
            size = container.sizeDelta;
            if (isOpen) {
                size.y = Mathf.Lerp(size.y, moveScale.y, Time.deltaTime * scaleSpeed);
                size.x = Mathf.Lerp(size.x, moveScale.x, Time.deltaTime * scaleSpeed);
                // MoveTowards steps at most moveSpeed units per frame, regardless of frame time.
                container.anchoredPosition = Vector2.MoveTowards(container.anchoredPosition, movePos, moveSpeed);
            }
            else {
                size.y = Mathf.Lerp(size.y, startScale.y, Time.deltaTime * scaleSpeed);
                size.x = Mathf.Lerp(size.x, startScale.x, Time.deltaTime * scaleSpeed);
                container.anchoredPosition = Vector2.MoveTowards(container.anchoredPosition, startPos, moveSpeed);
            }
            container.sizeDelta = size;
            if (optimise == true) {
                if (biggen == true) {
                    // These are one-sided differences, not distances: closing stops once height is
                    // within 0.05 above startScale.y or anywhere below it.
                    if (isOpen == false && size.y - startScale.y <= 0.05f) {
                        move = false;
                    }
                    if (isOpen == true && moveScale.y - size.y <= 0.05f) {
                        move = false;
                    }
                } else {
                    if (isOpen == false) {
                        // Closing stops once y is no more than 0.05 below startPos.y; opening
                        // stops once y is at most 0.05 above movePos.y.
                        if (startPos.y - container.anchoredPosition.y <= 0.05f) {
                            move = false;
                        }
                    }
                    if (isOpen == true) {
                        if (container.anchoredPosition.y - movePos.y <= 0.05f) {
                            move = false;
                        }
                    }
                }
            }
        }
    }

    public void GoForward()
    {
        if(AllItems.instance.debug == true) {
            Debug.Log("varyk");
        }
        move = true;
        if (isOpen == false && Sound != null) {
            Sound.Play();
        }
        isOpen = true;
    }
    public void GoBack()
    {
        move = true;
        if (isOpen == true && Sound != null) {
            Sound.Play();
        }
        isOpen = false;
    }
}
