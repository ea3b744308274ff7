/*
 * Animates a stretched RectTransform by stepping offsetMin and offsetMax toward moveScale and
 * movePos when open, or startScale and startPos when closed, by up to moveSpeed per frame.
 * GoForward, GoBack and Switch set isOpen and raise the move flag, and Update only works while
 * that flag is set. With PC on, opening also slides local y toward 130 by up to scaleSpeed per
 * frame.
 */
using UnityEngine;

public class MoveScaleAnchored : MonoBehaviour {
    public RectTransform container;
    public Vector2 movePos;
    public Vector2 startPos;
    public Vector2 moveScale;
    public Vector2 startScale;
    Vector2 currentMoveScale;
    public bool isOpen = false;
    public float scaleSpeed = 20.0f, moveSpeed = 30.0f;
    public bool optimise = true;
    bool move;
    public AudioSource Sound;
    Vector2 size;
    public bool PC;
    void Start () {
    }

    void Update()
    {
        if (move == true) {
            if (isOpen == true) {
                container.offsetMin = Vector2.MoveTowards(container.offsetMin, moveScale, moveSpeed);
                container.offsetMax = Vector2.MoveTowards(container.offsetMax, movePos, moveSpeed);
                if(PC == true) {
                    container.localPosition = Vector2.MoveTowards(container.localPosition, new Vector2(container.localPosition.x, 130f), scaleSpeed);
                }
            }
            else {
                container.offsetMax = Vector2.MoveTowards(container.offsetMax, startPos, moveSpeed);
                container.offsetMin = Vector2.MoveTowards(container.offsetMin, startScale, moveSpeed);
            }
            // Both stop checks compare the negated offsetMax against startScale or moveScale, so
            // movement ends only when those vectors are set to match -offsetMax at rest.
            if(optimise == true) {
                if (isOpen == false && Vector2.Distance(startScale, -container.offsetMax) <= 0.005f && Vector2.Distance(startScale, -container.offsetMax) >= -0.005f)
                {
                    move = false;
                }
                if (isOpen == true && Vector2.Distance(-container.offsetMax, moveScale) <= 0.05f)
                {
                    move = false;
                }
            }
        }
    }

    public void GoForward()
    {
        if(isOpen == false && Sound != null) {
            Sound.Play();
        }
        isOpen = true;
        move = true;
    }
    public void GoBack()
    {
        if (isOpen == true && Sound != null) {
            Sound.Play();
        }
        isOpen = false;
        move = true;
    }
    public void Switch() {
        if (isOpen == true && Sound != null) {
            Sound.Play();
        }
        // The sound check above reads isOpen before this toggle.
        isOpen = !isOpen;
        move = true;
    }
}
