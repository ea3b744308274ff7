/*
 * Runs a step-by-step tutorial whose progress is one integer stage, stored in PlayerPrefs under
 * the current save name plus "tutStage". RefreshStage turns that stage into UI: each case checks
 * the active scene's build index and sets the matching TutWindows entries, title, text, Next
 * button and dropdown, or does nothing when the scene does not match. Every advance goes through
 * NextStage, which increments, saves and refreshes. Other scripts trigger it through
 * TUT_StageCompleted with an expected stage or TUT_PartInserted with a part type, and stages 19
 * and 30 can advance themselves inside RefreshStage. CloseTutorial stores -1, which no case
 * handles.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    /// <summary>
    /// Current stage, 0 before the tutorial starts, loaded in Start and written back by NextStage.
    /// Values outside 0 to 32 fall to the default case and show nothing.
    /// </summary>
    public int tutStage;
    /// <summary>
    /// Stage 17 in build index 0 reads index 9, so the array needs at least ten entries in that
    /// scene. CloseTutorial deactivates every entry, so none may be null.
    /// </summary>
    public GameObject[] TutWindows;
    public GameObject blur;
    public Dropdown1 dropdown;
    public Text txt_Title, txt_Text;

    public GameObject ButtonNext;

    public MoveScaleAnchored Anim;
    public Text animButtonTxt;

    public PartSpawner partSpawner;

    public Inventory invScript;
    public Button backgroundButton;
    public MoreInfo moreInfo;
    /// <summary>
    /// Checklist markers read at stage 19: entries 6, 0, 3, 4, 12 and 9 are printed before the part
    /// names, and that stage completes only when all six hold '+'. Start resets all 13 entries to
    /// '-', but only in build index 1.
    /// </summary>
    public char[] PartList = new char[13];

    public void Start()
    {
        // The reset runs before RefreshStage, so in build index 1 the stage 19 checklist is drawn
        // from markers that were all just set to '-'.
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            for(int i = 0; i < 13; i++)
            {
                PartList[i] = '-';
            }
        }
        // A missing key yields 0, so a new save starts at the intro window. A closed tutorial
        // reads back as -1, and RefreshStage then shows nothing.
        tutStage = PlayerPrefs.GetInt(AllItems.instance.currentSaveName+ "tutStage", 0);

        // Stage 0 shows window 0 and the blur here in every scene, while RefreshStage case 0 does
        // the same only in build index 0.
        if(tutStage == 0)
        {
            TutWindows[0].SetActive(true);
            blur.SetActive(true);
        }
        RefreshStage();
    }

    /// <summary>
    /// Moves from stage 0 to stage 1, which in build index 0 shows window 1 and hides window 0.
    /// </summary>
    public void StartTutorial()
    {
        NextStage();
    }

    /// <summary>
    /// GoForward is paired with the "?" label, the same label SwitchMinimisation shows when
    /// Anim.isOpen is true.
    /// </summary>
    public void Minimise()
    {
        Anim.GoForward();
        animButtonTxt.text = "?";
    }

    /// <summary>
    /// The label follows Anim.isOpen as read after the switch: "?" when open, "-" otherwise.
    /// </summary>
    public void SwitchMinimisation()
    {
        Anim.Switch();
        if (Anim.isOpen)
        {
            animButtonTxt.text = "?";
        }
        else
        {
            animButtonTxt.text = "-";
        }
    }

    /// <summary>
    /// Does not clear windows shown by earlier stages unless a case does so itself. For example,
    /// stage 23 hides window 3 from stage 22 and then shows window 4. Calling it again for the same
    /// stage repeats that stage's side effects, such as spawning parts or generating stock.
    /// </summary>
    public void RefreshStage()
    {
        // Anim may be unassigned. When it is present, each refresh calls GoBack and sets the "-"
        // label, the pairing SwitchMinimisation uses for the not-open state.
        if(Anim != null)
        {
            Anim.GoBack();
            animButtonTxt.text = "-";
        }
        switch (tutStage)
        {
            case 0:
                if(SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[tutStage].SetActive(true);
                    blur.SetActive(true);
                }
                break;
            case 1:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Starting out";
                    txt_Text.text = "At first you will need to get a PC.";
                    TutWindows[0].SetActive(false);
                }
                break;
            case 2:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Scene Navigation";
                    txt_Text.text = "Here you can access different scenes.";
                    dropdown.Open();
                    blur.SetActive(false);
                }
                break;
            case 3:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    txt_Text.text = "Go to Eshop to find compatible parts for your first PC.";
                    TutWindows[1].SetActive(true);
                    TutWindows[2].SetActive(true);
                    // Unlike stage 2, Open is guarded by isOpen here, so refreshing this stage
                    // while the dropdown is already open leaves it as it is.
                    if (!dropdown.isOpen)
                    {
                        dropdown.Open();
                    }                    
                    ButtonNext.SetActive(false);
                }
                else if (SceneManager.GetActiveScene().buildIndex == 3)
                {
                    // tutStage - 3 is 0 at stage 3, so this shows window 0; tutStage - 4 at stage
                    // 4 is also 0.
                    TutWindows[(tutStage - 3)].SetActive(true);
                }
                else if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    TutWindows[(tutStage - 3)].SetActive(true);
                    blur.SetActive(true);
                    txt_Title.text = "Eshop";
                    txt_Text.text = "Here parts are more expensive than in local store but you will find what you need easier.";
                }
                break;
            case 4:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "Eshop";
                    txt_Text.text = "For tutorial purposes you will see very simplified list of parts to make it easier for you to choose";
                    TutWindows[(tutStage - 4)].SetActive(true);
                }
                break;
            case 5:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "Compatibility";
                    txt_Text.text = "There are 3 parts that need to be compatible with each other or your PC won't work.";
                    TutWindows[0].SetActive(true);
                }
                break;
            case 6:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "1. Motherboard";
                    txt_Text.text = "Motherboard dictates what parts you will be able to use in your PC.";
                    TutWindows[0].SetActive(true);
                    // Spawns tutorial parts of type 2. Stage 9 spawns that type again, stages 10
                    // and 11 use type 5, and stages 12 and 13 use type 1.
                    partSpawner.TUTORIAL_SpawnPartsOfType(2);

                    blur.SetActive(false);
                }
                break;
            case 7:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "1. Motherboard";
                    txt_Text.text = "CPU Socket dictates what types of CPUs will be compatible.";
                    TutWindows[0].SetActive(true);
                    blur.SetActive(false);
                }
                break;
            case 8:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "1. Motherboard";
                    txt_Text.text = "DIMM Type dictates what type of RAM you will be able to use.";
                    TutWindows[0].SetActive(true);
                    blur.SetActive(false);
                }
                break;
            case 9:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "1. Motherboard";
                    txt_Text.text = "Add motherboard to your cart now";
                    TutWindows[0].SetActive(true);
                    blur.SetActive(false);
                    // With Next hidden, this stage waits for another script to call NextStage,
                    // TUT_StageCompleted or TUT_PartInserted.
                    ButtonNext.SetActive(false);
                    partSpawner.TUTORIAL_SpawnPartsOfType(2);
                }
                break;
            case 10:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "2. CPU";
                    txt_Text.text = "Make sure that your CPU socket is the same as on your motherboard.";
                    TutWindows[0].SetActive(true);
                    TutWindows[1].SetActive(true);
                    blur.SetActive(false);
                    ButtonNext.SetActive(true);
                    partSpawner.TUTORIAL_SpawnPartsOfType(5);
                }
                break;
            case 11:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "2. CPU";
                    txt_Text.text = "Add CPU to your cart now";
                    TutWindows[0].SetActive(true);
                    TutWindows[1].SetActive(false);
                    blur.SetActive(false);
                    ButtonNext.SetActive(false);
                    partSpawner.TUTORIAL_SpawnPartsOfType(5);
                }
                break;
            case 12:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "3. RAM";
                    txt_Text.text = "Make sure that your RAM DIMM Type is the same as on your motherboard.";
                    TutWindows[0].SetActive(true);
                    TutWindows[1].SetActive(true);
                    blur.SetActive(false);
                    ButtonNext.SetActive(true);
                    partSpawner.TUTORIAL_SpawnPartsOfType(1);
                }
                break;
            case 13:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "3. RAM";
                    txt_Text.text = "Add RAM to your cart now.";
                    TutWindows[0].SetActive(true);
                    TutWindows[1].SetActive(false);
                    blur.SetActive(false);
                    ButtonNext.SetActive(false);
                    partSpawner.TUTORIAL_SpawnPartsOfType(1);
                }
                break;
            case 14:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "BUY";
                    txt_Text.text = "Open your cart and buy the items";
                    TutWindows[0].SetActive(true);
                    blur.SetActive(false);
                    ButtonNext.SetActive(false);
                }
                break;
            case 15:
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    txt_Title.text = "Next step";
                    txt_Text.text = "Great, now let's go home";
                    TutWindows[0].SetActive(true);
                    blur.SetActive(false);
                    ButtonNext.SetActive(false);
                }
                else if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Unboxing";
                    txt_Text.text = "Your parts haven't arrived yet, let's skip some days by pressing ''Next day'' ";
                    ButtonNext.SetActive(false);
                }
                break;
            case 16:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Unboxing";
                    txt_Text.text = "Unbox your parts";
                    ButtonNext.SetActive(false);
                }
                break;
            case 17:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[9].SetActive(true);
                    txt_Title.text = "Local shop";
                    txt_Text.text = "Let's go to Local Shop and get other parts";
                    if (!dropdown.isOpen)
                    {
                        dropdown.Open();
                    }
                    ButtonNext.SetActive(false);
                    // Runs on every refresh of stage 17 in build index 0, not just the first one.
                    AllItems.instance.GenerateItemStockPartsForTutorial();
                }
                else if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    TutWindows[0].SetActive(true);
                    txt_Title.text = "Local shop";
                    txt_Text.text = "Here prices are cheaper than in eshop but there is less variety";
                    ButtonNext.SetActive(true);
                }
                break;
            case 18:
                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    TutWindows[0].SetActive(true);
                    txt_Title.text = "Local shop";
                    txt_Text.text = "You still need 6 components to complete your PC";
                    ButtonNext.SetActive(true);
                }
                break;
            case 19:
                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    TutWindows[0].SetActive(true);
                    txt_Title.text = "Local shop";
                    // Each line shows its marker character before the part name, for example "-
                    // GPU" while PartList[0] is '-' and "+ GPU" once it is '+'.
                    txt_Text.text = "List of required parts: \n\n" +
                        PartList[6] + " PC Case\n" +
                        PartList[0] + " GPU\n" +
                        PartList[3] + " Data storage\n" +
                        PartList[4] + " Power supply\n" +
                        PartList[12] + " Thermal paste\n" +
                        PartList[9] + " CPU cooler\n\n" +
                        " Get all of them (scroll to the right to see more) and try to fit into your budget";

                    // When all six markers are '+', the stage advances at once, which recursively
                    // runs RefreshStage for stage 20 before returning here.
                    // ButtonNext.SetActive(false) below still runs after that, so Next ends up
                    // hidden.
                    if(PartList[6] == '+' &&
                    PartList[0] == '+' &&
                    PartList[3] == '+' &&
                    PartList[4] == '+' &&
                    PartList[12] == '+' &&
                    PartList[9] == '+')
                    {
                        NextStage();
                    }

                    ButtonNext.SetActive(false);
                }
               
                break;
            case 20:
                if (SceneManager.GetActiveScene().buildIndex == 1)
                {
                    TutWindows[0].SetActive(true);
                    txt_Title.text = "Building PC";
                    txt_Text.text = "Great job! Now go home and build your PC.";
                    if (!dropdown.isOpen)
                    {
                        dropdown.Open();
                    }                    
                }
                // This is a plain if rather than else if, but build indexes 1 and 0 cannot both
                // match, so at most one block runs.
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Building PC";
                    txt_Text.text = "First of all unbox all your parts";
                    ButtonNext.SetActive(false);
                }
                break;
            case 21:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Building PC";
                    txt_Text.text = "Choose PC space";
                    ButtonNext.SetActive(false);
                }
                 break;
            case 22:
                if(SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[3].SetActive(true);
                    txt_Title.text = "Step nr.1";
                    txt_Text.text = "First of all insert PC Case";
                    ButtonNext.SetActive(false);
                }
                break;
            case 23:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[3].SetActive(false);
                    TutWindows[4].SetActive(true);
                    txt_Title.text = "Step nr.2";
                    txt_Text.text = "Now you can insert Motherboard";
                    ButtonNext.SetActive(false);
                }
                break;
            case 24:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[4].SetActive(false);
                    txt_Title.text = "Restrictions";
                    txt_Text.text = "Notice the lock logo on PC Case. It means that you have to remove other parts before removing it.";
                    ButtonNext.SetActive(true);
                }
                break;
            case 25:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[5].SetActive(true);
                    txt_Title.text = "Step nr.3";
                    txt_Text.text = "Insert Power supply unit";
                    ButtonNext.SetActive(false);
                }
                break;
            case 26:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[5].SetActive(false);
                    TutWindows[6].SetActive(true);
                    txt_Title.text = "Step nr.4";
                    txt_Text.text = "Go to CPU window";
                    ButtonNext.SetActive(false);
                }
                break;
            case 27:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[6].SetActive(false);
                    TutWindows[7].SetActive(true);
                    txt_Title.text = "Step nr.4";
                    txt_Text.text = "Go to CPU window";
                    ButtonNext.SetActive(false);
                }
                break;
            case 28:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[7].SetActive(false);
                    TutWindows[3].SetActive(true);
                    TutWindows[4].SetActive(true);
                    TutWindows[5].SetActive(true);
                    txt_Title.text = "Step nr.4";
                    txt_Text.text = "Insert CPU, thermal paste and CPU cooler";
                    ButtonNext.SetActive(false);
                }
                break;
            case 29:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    TutWindows[7].SetActive(false);
                    TutWindows[3].SetActive(false);
                    TutWindows[4].SetActive(false);
                    TutWindows[5].SetActive(false);
                    txt_Title.text = "Continue";
                    txt_Text.text = "You are doing great! Continue to insert other parts.";
                    ButtonNext.SetActive(false);
                }
                break;
            case 30:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Your first PC!";
                    txt_Text.text = "Amazing, let's test your PC in benchmarks.(if Benchmark logo is inactive skip a day)";
                    if (!dropdown.isOpen)
                    {
                        dropdown.Open();
                    }
                    TutWindows[8].SetActive(true);
                    ButtonNext.SetActive(false);

                    // If this save's NextDay value is 1 (a missing key reads 0), the stage
                    // advances straight to 31, whose title and text replace these. Window 8 stays
                    // active.
                    if(PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "NextDay") == 1)
                    {
                        NextStage();
                    }
                }
                else if(SceneManager.GetActiveScene().buildIndex == 2)
                {
                    // In build index 2, stage 30 only activates info 0 and does not advance.
                    moreInfo.ActivateInfo(0);
                }
                break;
            case 31:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    TutWindows[1].SetActive(true);
                    txt_Title.text = "Tutorial completed";
                    txt_Text.text = "You have completed the tutorial. If you need more help use buttons with ''i'' icon.";
                }               
                break;
            case 32:
                if (SceneManager.GetActiveScene().buildIndex == 0)
                {
                    // Reaching stage 32 in build index 0 closes the tutorial; in any other scene,
                    // stage 32 does nothing.
                    CloseTutorial();
                }
                break;
            default:
                break;
        }        
    }
    /// <summary>
    /// Saves before refreshing, so when RefreshStage advances again (stages 19 and 30), the inner
    /// NextStage call saves the later stage as well.
    /// </summary>
    public void NextStage()
    {
        tutStage++;
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "tutStage", tutStage);
        RefreshStage();
    }

    /// <summary>
    /// Stores -1 but leaves the in-memory tutStage unchanged. The -1 takes effect when the next
    /// Start reads it, and the switch in RefreshStage then falls to the default case.
    /// </summary>
    public void CloseTutorial()
    {
        foreach(GameObject x in TutWindows)
        {
            x.SetActive(false);
        }

        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "tutStage", -1);

        blur.SetActive(false);
    }

    /// <summary>
    /// Advances only when the caller's id equals the current stage, so repeated reports of an
    /// already finished step are ignored. At stage 14, id 14 moves to 15, and a second call with 14
    /// does nothing.
    /// </summary>
    public void TUT_StageCompleted(int id)
    {
        if(tutStage == id)
        {
            NextStage();
        }
    }

    /// <summary>
    /// Checked as an else-if chain, so one call advances at most one stage. Stages 22, 23 and 25
    /// need a specific type (6, 2 and 4). Stages 28 and 29 ignore type and instead check that the
    /// selected PC has parts in the listed slots.
    /// </summary>
    public void TUT_PartInserted(int type)
    {
        if(type == 6 && tutStage == 22)
        {
            NextStage();
        }
        else if (type == 2 && tutStage == 23)
        {
            NextStage();
        }
        else if (type == 4 && tutStage == 25)
        {
            NextStage();
        }
        else if(tutStage == 28 &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 5) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 24) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 19))
        {
            // Stage 28 moves on once slots 5, 24 and 19 are filled. If the stage 29 slots are
            // already full as well, another call is needed to reach 30, because the chain stops
            // after this branch.
            NextStage();
        }

        else if (tutStage == 29 &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 0) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 1) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 2) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 3) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 4) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 5) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 6) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 24) &&
            AllItems.instance.PartInSlotNotNull(invScript.selectedPC, 19))
        {
            // The background button's click handlers run before the advance, so they execute while
            // tutStage is still 29.
            backgroundButton.onClick.Invoke();
            NextStage();
        }
    }

}
