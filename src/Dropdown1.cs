/*
 * Runs a dropdown panel (the first child) and a door transition between scenes 0 and 1. A pointer
 * press toggles isOpen, and Update eases the panel's vertical scale toward open or closed, hiding
 * the panel once it is shut. Store, and Build when called in scene 1, close both door animators,
 * wait one second and load the other scene. Build also stores PlayerPrefs "Open" = 1, so scene 0's
 * Awake opens the doors on arrival; scene 1's Awake always opens them. The other buttons load
 * scenes 2, 3 and 5 at once or quit.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Dropdown1 : MonoBehaviour, IPointerDownHandler
{
    public GameObject test;
    public Animator doorAnimL;
    public Animator doorAnimR;
    public GameObject canvas;
    private RectTransform container;
    public AudioSource SwooshSound;
    public bool isOpen;
    private int[] MonthEvents;
    private Vector3 scale;
    

    private void Awake()
    {
        container = transform.GetChild(0).GetComponent<RectTransform>();
        // In scene 0 the doors show only when Build has left the flag set. The flag is cleared at
        // once, so a later load of scene 0 starts without doors.
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            if (PlayerPrefs.GetInt("Open", 0) == 1)
            {
                doorAnimR.gameObject.SetActive(true);
                doorAnimL.gameObject.SetActive(true);
                doorAnimR.SetBool("Open", true);
                doorAnimL.SetBool("Open", true);
                PlayerPrefs.SetInt("Open", 0);
                // Hides both door objects 1.5 seconds later, once the opening animation has had
                // time to play.
                Invoke("IsjunktDuris", 1.5f);
            }
            else
            {
                doorAnimR.gameObject.SetActive(false);
                doorAnimL.gameObject.SetActive(false);
            }

        }
        else if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            doorAnimR.gameObject.SetActive(true);
            doorAnimL.gameObject.SetActive(true);
            doorAnimL.SetBool("Open", true);
            doorAnimR.SetBool("Open", true);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        isOpen = false;
        RefreshDay();
    }

    void IsjunktDuris()
    {
        doorAnimL.gameObject.SetActive(false);
        doorAnimR.gameObject.SetActive(false);
    }

    public void RefreshDay()
    {
        MonthEvents = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "MonthEvents");
        var day = AllItems.instance.otherData.day;
        if(AllItems.instance.debug) Debug.Log(AllItems.instance.otherData.day);
        // The button is enabled for event codes 1 to 11 and 101 to 104; any other code, such as 0
        // or 12, disables it.
        if (MonthEvents[day] == 1 || MonthEvents[day] == 2 || MonthEvents[day] == 3 || MonthEvents[day] == 4 || MonthEvents[day] == 5 ||
                    MonthEvents[day] == 6 || MonthEvents[day] == 7 || MonthEvents[day] == 8 || MonthEvents[day] == 9 ||
                    MonthEvents[day] == 10 || MonthEvents[day] == 11 || MonthEvents[day] == 101 || MonthEvents[day] == 102
                    || MonthEvents[day] == 103 || MonthEvents[day] == 104)
        {
            container.GetChild(1).GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
        else
        {
            container.GetChild(1).GetComponent<UnityEngine.UI.Button>().interactable = false;
        }

    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Open();
    }

    public void Open()
    {
        // This is a toggle, so a second press starts closing. The panel is activated either way so
        // that Update can animate it.
        isOpen = !isOpen;
        container.gameObject.SetActive(true);
        SwooshSound.Play();
    }

    public void Close()
    {
        // The sound plays only on an actual change from open to closed.
        if(isOpen)
        {
            SwooshSound.Play();
        }
        isOpen = false;
    }

    void Update()
    {
        scale = container.localScale;
        if (scale.y >= .98f && isOpen)
            container.localScale = new Vector3(1, 1, 0);

        // Each frame the scale moves a fraction of the remaining distance. At 60 fps the factor is
        // 15/60 = 0.25, so opening goes 0, 0.25, 0.44, 0.58 and so on, until 0.98 snaps it to 1.
        // Closing runs down the same way to 0.02, and then the panel is deactivated.
        if ((isOpen && scale.y <= .98f) || (scale.y >= .02f && !isOpen))
        {
            scale.y = Mathf.Lerp(scale.y, isOpen ? 1 : 0, Time.deltaTime * 15);
            container.localScale = scale;
        }
        else if(!isOpen && scale.y <= .02f)
        {
            container.gameObject.SetActive(false);
        }
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void Build()
    {
            if (SceneManager.GetActiveScene().buildIndex == 1)
            {
                doorAnimL.gameObject.SetActive(true);
                doorAnimR.gameObject.SetActive(true);
                doorAnimR.SetBool("Open", false);
                doorAnimL.SetBool("Open", false);
                doorAnimR.SetBool("Close", true);
                doorAnimL.SetBool("Close", true);
                // Scene 0's Awake reads this flag after the load and plays the doors opening.
                PlayerPrefs.SetInt("Open", 1);
                Invoke("BuildLoad", 1f);
            }
            else
            {
                BuildLoad();
            }
    }

    public void BuildLoad()
        {
            SceneManager.LoadScene(0);
        }

    public void Store()
    {
        doorAnimR.gameObject.SetActive(true);
        doorAnimL.gameObject.SetActive(true);
        doorAnimR.SetBool("Close", true);
        doorAnimL.SetBool("Close", true);
        Invoke("StoreLoad", 1f);
    }

    void StoreLoad()
    {
        SceneManager.LoadScene(1);
    }

    public void Benchmark()
    {
            SceneManager.LoadScene(2);
    }

    public void Web()
    {
        SceneManager.LoadScene(3);
    }

    public void Email()
    {
        SceneManager.LoadScene(5);
    }
}
