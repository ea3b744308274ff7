/*
 * Slides a UI element between startPosition and movePosition at speed units per second.
 * MoveForward activates the object and moves its anchoredPosition forward, while MoveBackward
 * moves its localPosition back. The public methods keep the two flags from both being true.
 */
using UnityEngine;

public class MoveTowards : MonoBehaviour {
    public Vector2 movePosition;
    public Vector2 startPosition;
    public int speed;
    public bool moveforward;
    public bool movebackward;
    public bool optimise;
    private RectTransform rect;
    public bool forceStart;
    public AudioSource SwooshSound;
    public bool leaveX, leaveY;
    void Awake() {
        if(forceStart == true) {
            // The position placed in the scene becomes the open target, and the element starts at
            // startPosition.
            movePosition = gameObject.GetComponent<RectTransform>().anchoredPosition;
            gameObject.GetComponent<RectTransform>().anchoredPosition = startPosition;
        }
    }
    void Start () {
        rect = gameObject.GetComponent<RectTransform>();
        // A zero startPosition means use the current local position; otherwise leaveX or leaveY
        // swap in the current value for that axis.
        if(startPosition == new Vector2(0, 0)) {
            startPosition = transform.localPosition;
        } else {
            if(leaveX == true) {
                startPosition.x = transform.localPosition.x;
            }
            if (leaveY == true) {
                startPosition.y = transform.localPosition.y;
            }
        }
	}
	
	void Update () {
        if (moveforward == true)
        {
            rect.anchoredPosition = Vector2.MoveTowards(rect.anchoredPosition, movePosition, Time.deltaTime * speed);
        }
        if (movebackward == true)
        {
            transform.localPosition = Vector2.MoveTowards(transform.localPosition, startPosition, Time.deltaTime * speed);
            // The object deactivates itself within 0.05 of startPosition, which halts Update until
            // MoveForward reactivates it.
            if(optimise == true && Vector2.Distance(transform.localPosition, startPosition) <= 0.05f) {
                gameObject.SetActive(false);
            }
        }
    }

    public void MoveForward() {
        gameObject.SetActive(true);
        if (moveforward == false && SwooshSound != null) {
            SwooshSound.Play();
        }
        movebackward = false;
        moveforward = true;
    }

    public void MoveBackward() {
        if (moveforward == true && SwooshSound != null) {
            SwooshSound.Play();
        }
        moveforward = false;
        movebackward = true;
    }
}
