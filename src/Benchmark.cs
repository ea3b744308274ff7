/*
 * Runs one benchmark event for the player's chosen PC against computer rivals. Start loads the
 * event through StartWindow and gives each rival random parts released by the in-game date; under
 * a budget limit it rebuilds any build that costs too much. The player picks a PC, RecheckPC
 * decides whether Continue is enabled, RescanParts spawns copies of the slotted parts, and an
 * optional mini-game boost raises one copy's clock or frequency. visualizeBenchProcess then scores
 * the player and the rivals, BenchmarkFinished ranks everyone and pays rewards, and coroutines
 * animate the score bars. Most steps share selectedPC, benchDependency, the SlotFull flags and the
 * Opponents array.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Benchmark : MonoBehaviour
{
    public GameObject test;

    //all pc parts


    private GraphicsCardInfo GPU;
    /// <summary>
    /// GPU and GPU2 to GPU4 hold the spawned copies of the cards in slots 0, 25, 26 and 27.
    /// RescanParts fills them, and visualizeBenchProcess benches only those whose SlotFull flag is
    /// set.
    /// </summary>
    private GraphicsCardInfo GPU2;
    private GraphicsCardInfo GPU3;
    private GraphicsCardInfo GPU4;
    /// <summary>
    /// Copy of the slot 2 board. Besides the part info window, BenchmarkDATA reads its SATA value
    /// to cap the player's non-HDD drives, because the player's calls pass no board of their own.
    /// </summary>
    private MotherboardInfo Motherboard;
    /// <summary>
    /// RAM and RAM2 to RAM6 hold copies of the sticks in slots 1, 7, 8, 9, 10 and 11. Each is
    /// scored on its own and added to the total in full.
    /// </summary>
    private RAMInfo RAM;
    private RAMInfo RAM2;
    private RAMInfo RAM3;
    private RAMInfo RAM4;
    private RAMInfo RAM5;
    private RAMInfo RAM6;
    /// <summary>
    /// DATA and DATA2 to DATA6 hold copies of the drives in slots 3 and 13 to 17. The more of them
    /// are filled, the lower the storage multiplier in visualizeBenchProcess.
    /// </summary>
    private DATAInfo DATA;
    private DATAInfo DATA2;
    private DATAInfo DATA3;
    private DATAInfo DATA4;
    private DATAInfo DATA5;
    private DATAInfo DATA6;
    private PSUInfo PSU;
    /// <summary>
    /// Copy of the slot 5 processor. The player's CPU score is computed with no null check, so a
    /// run relies on CheckIfPCWorks having required slot 5 before Continue was enabled.
    /// </summary>
    private ProcessorInfo CPU;

    /// <summary>
    /// Number of cards benched so far in the run. It sets the scale factor for each later card:
    /// 0.8, 0.5 or 0.25.
    /// </summary>
    private int gpuCount;
    /// <summary>
    /// Number of drives benched in the run. The storage sum is multiplied by 1.1 minus a tenth of
    /// this count.
    /// </summary>
    private int dataCount;

    /// <summary>
    /// Per-part player scores. Each is filled once by the matching Benchmark method and summed into
    /// Score by the formula for benchDependency.
    /// </summary>
    public int ScoreRAM;
    public int ScoreRAM2;
    public int ScoreRAM3;
    public int ScoreRAM4;
    public int ScoreRAM5;
    public int ScoreRAM6;
    public int ScoreCPU;
    public int ScoreGPU;
    public int ScoreGPU2;
    public int ScoreGPU3;
    public int ScoreGPU4;
    public int ScoreDATA;
    public int ScoreDATA2;
    public int ScoreDATA3;
    public int ScoreDATA4;
    public int ScoreDATA5;
    public int ScoreDATA6;
    /// <summary>
    /// Player's total. It is a weighted sum of part scores, or in benchDependency 4 that sum
    /// divided by the build budget, so it can be fractional.
    /// </summary>
    public float Score;



    /// <summary>
    /// Prefab catalogue spawned in Awake. Its GPU, CPU, RAM, DATA, MOBO and PSU arrays are indexed
    /// by an item's index, and the rival pools are built from them.
    /// </summary>
    private ItemPrefabs ItemPref;

    public Text scoreboardtxt;
    public Text RewardText;
    public Text RewardText2;
    public Text RewardBitcoinText;
    public Text WelcomeTitle;
    public Text YourBudget;
    public Text BudgetLimit;
    public Text YouQualify;

    public Text InfoText;
    /// <summary>
    /// Entry k shows the money reward for place k + 1. StartWindow fills places 1 to Opponents - 1.
    /// </summary>
    public Text[] PrizeBoardText;
    public Text[] PrizeBoardBitcoinText;

    public GameObject ItemPrefs;

    public GameObject MiniGame;

    public GameObject BoostWindow;

    public GameObject RewardWindow;

    public GameObject PlaceToSpawnParts;

    public GameObject WelcomeWindow;

    public GameObject MiniGame2;

    public BenchInfo BenchmarkInfo;

    private bool PCWorks;

    public Button CONTINUE;

    public Color Red;

    public Color Green;

    /// <summary>
    /// Background 0 animates MovingObj, background 1 MovingObj11, and background 2 MovingObj21,
    /// MovingObj22 and MovingObj23 together. Every loop runs MovingObj.Length times, so each of
    /// those arrays needs at least that many entries.
    /// </summary>
    public MovingBench[] MovingObj;
    public MovingBench[] MovingObj11;
    public MovingBench[] MovingObj12;
    public MovingBench[] MovingObj21;
    public MovingBench[] MovingObj22;
    public MovingBench[] MovingObj23;

    private float DisplayedScore;



    /// <summary>
    /// Indexed by slot number. RescanParts sets or clears entries 0 to 27 for the chosen PC, and
    /// visualizeBenchProcess benches a spawned copy only when its slot flag is set.
    /// </summary>
    public bool[] SlotFull = new bool[100];

    /// <summary>
    /// Part-type code of the part last shown in the info window: 1 GPU, 2 RAM, 3 board, 4 storage,
    /// 5 PSU, 6 CPU. BoostFinished(0) reuses it to pick the part.
    /// </summary>
    private int slotBoost;

    /// <summary>
    /// Boost points from the mini-game. OpenPartInfoWindow turns them into a clock or frequency
    /// gain for the shown part and then sets this back to 0, so opening another window adds nothing
    /// more.
    /// </summary>
    public int BoostScore;

    public GameObject[] BoostImg;

    public GameObject PartInfoWindow;
    public GameObject PartInfoPartFrame;
    public GameObject PCCheckWindow;
    public GameObject BACKButton;
    public GameObject PartInfCONTINUE;

    public Text PartInfoTitle;
    public Text[] PartInfoNametxt;
    public Text[] PartInfoValuetxt;
    public Text[] BoostText;

    public InfoTextAnim WelcomeWindowAnim;
    public InfoTextAnim PartInfoAnim;
    public InfoTextAnim BoostWindowAnim;
    public InfoTextAnim RewardWindowAnim;
    public InfoTextAnim PCCheckWindowAnim;

    /// <summary>
    /// True once a mini-game has begun or a boost has landed. It locks the Back button in the part
    /// window and makes Continue run the benchmark instead of starting another game.
    /// </summary>
    private bool boosted;

    /// <summary>
    /// Pool sizes from the GetOpponentAvailable methods. They are kept with the pools below so
    /// Start can redraw rival parts when a build goes over the budget limit.
    /// </summary>
    private int availablePartCountGPU;

    private int availablePartCountCPU;

    private int availablePartCountRAM;

    private int availablePartCountDATA;

    private int availablePartCountMOBO;

    private int availablePartCountPSU;

    /// <summary>
    /// Qualifying prefabs per part kind. The GPU, RAM and PSU pools are sorted by rising price,
    /// while the CPU, storage and board pools keep catalogue order.
    /// </summary>
    private GameObject[] AvailableGPUPrefs;

    private GameObject[] AvailableCPUPrefs;

    private GameObject[] AvailableRAMPrefs;

    private GameObject[] AvailableDATAPrefs;

    private GameObject[] AvailableMOBOPrefs;

    private GameObject[] AvailablePSUPrefs;

    public GameObject[] LeaderboardBar;


    /// <summary>
    /// Rival records. Start allocates ten and fills the first BenchmarkInfo.Opponents.
    /// BenchmarkFinished sorts them and swaps in a new array with one more entry, whose index place
    /// - 1 stands for the player.
    /// </summary>
    public Opponent[] Opponents;

    private bool opponentpartInfo;

    public GameObject[] CheckPCButtons;

    /// <summary>
    /// Index of the chosen PC into the per-PC data in AllItems: slot contents, build budget, power
    /// draw and build highscore.
    /// </summary>
    private int selectedPC;

    public Dropdown PCChooseDropdown;

    int min = 10;
    int max = 20;

    /// <summary>
    /// Holds -1 until CheckPC opens a rival's PC. From then on, BackToBoost returns to that rival's
    /// window instead of the boost window.
    /// </summary>
    int OpponentID = -1;


    //for UI interface

    public Sprite[] BenchmarkBackgrounds;
    public Sprite[] BenchLogotemp;
    /// <summary>
    /// Static copy of BenchLogotemp, set in Awake, so the nested BenchInfo constructor can pick a
    /// logo without a Benchmark instance.
    /// </summary>
    public static Sprite[] BenchLogo;

    public Image LogoPlace;
    public Image LogoPlace2;

    /// <summary>
    /// Sliders[0] is the player's bar. Sliders[1] to Sliders[5] show the rivals in falling score
    /// order.
    /// </summary>
    public Slider[] Sliders;
    /// <summary>
    /// Index into stopNumber or stopNumber2. On odd phases the player's bar rises toward the stop,
    /// and on even phases it falls back toward it; 0 marks the final approach to Score.
    /// </summary>
    private int phase;
    /// <summary>
    /// Scoreboard position of the player's bar during the animation, from 6 at the bottom up to 1.
    /// It also indexes placesInScoreboard.
    /// </summary>
    private int place;
    /// <summary>
    /// Final rank from BenchmarkFinished, 1 for first. The animation uses it to lay out the rival
    /// bars, and the reward methods use it to index the reward table.
    /// </summary>
    private int realPlace;
    private float target;
    /// <summary>
    /// Stop values the player's bar passes through in order, rising and falling, before it settles
    /// on the real score. stopNumber2 serves the per-dollar mode, with a tolerance of 1 instead of
    /// 50.
    /// </summary>
    public int[] stopNumber;

    public float[] stopNumber2;

    /// <summary>
    /// Bar positions by scoreboard place 1 to 6. Index 0 is not used by the animation.
    /// </summary>
    public Vector2[] placesInScoreboard;

    public GameObject[] Backgrounds;
    /// <summary>
    /// Records which background StartWindow activated (0, 1 or 2). visualizeBenchProcess starts the
    /// moving objects of that background only.
    /// </summary>
    private int backgroundindex;

    /// <summary>
    /// Scoring mode: 0 plain sum, 1 CPU counted three times, 2 GPU counted three times, 3
    /// single-core CPU counted three times, 4 plain sum divided by the build price. The player and
    /// the rivals use the same mode.
    /// </summary>
    private int benchDependency;

    public Text BenchTypetxt;

    public RepresentPC2 RepresentPCScript;

    public RepresentPC2 RepresentPCScript2;

    public RepresentPC2 RepresentPCScript3;

    private float BenchHighscore;

    public Text HighscoreTxt;

    public Text RewardHighscoreTxt;

    public Text NewHighscore;

    public RepresentPC PCrepr;

    public RepresentPC PCrepr2;

    public RepresentPC PCrepr3;
    
    /// <summary>
    /// Runs before Start, so ItemPref and BenchLogo are ready when StartWindow builds the event
    /// info (which reads BenchLogo) and when the rival pools read the prefab catalogue.
    /// </summary>
    private void Awake()
    {
        ItemPref = Instantiate(ItemPrefs).GetComponent<ItemPrefabs>();
        BenchLogo = BenchLogotemp; 
        

        // The options are rebuilt so the three entries line up with PC indices 0, 1 and 2, which
        // PCChanged reads as selectedPC.
        PCChooseDropdown.options.Clear();

        // A saved name shorter than two characters is treated as unset and replaced by a numbered
        // label.
        if (AllItems.instance.otherData.PCName[0].Length >= 2)
        {
            PCChooseDropdown.options.Add(new Dropdown.OptionData(AllItems.instance.otherData.PCName[0]));
        }
        else
        {
            PCChooseDropdown.options.Add(new Dropdown.OptionData("PC Nr.1 "));
        }

        if (AllItems.instance.otherData.PCName[1].Length >= 2)
        {
            PCChooseDropdown.options.Add(new Dropdown.OptionData(AllItems.instance.otherData.PCName[1]));
        }
        else
        {
            PCChooseDropdown.options.Add(new Dropdown.OptionData("PC Nr.2 "));
        }

        if (AllItems.instance.otherData.PCName[2].Length >= 2)
        {
            PCChooseDropdown.options.Add(new Dropdown.OptionData(AllItems.instance.otherData.PCName[2]));
        }
        else
        {
            PCChooseDropdown.options.Add(new Dropdown.OptionData("PC Nr.3 "));
        }

        // Changing the options does not redraw the caption, so the caption is set by hand to the
        // first PC's label, with the same fallback.
        PCChooseDropdown.captionText.text = AllItems.instance.otherData.PCName[0].Length < 2 ? "PC Nr.1 " : AllItems.instance.otherData.PCName[0];
    }

    /// <summary>
    /// Sets up the event, creates the rivals, gives them parts that fit the event's date and
    /// budget, and finally checks the PC chosen in the dropdown.
    /// </summary>
    void Start()
    {
        // Must come first: StartWindow sets BenchmarkInfo, which the rival loop and every pool
        // method read.
        StartWindow();

        LogoPlace.sprite = BenchmarkInfo.logo;
        LogoPlace2.sprite = BenchmarkInfo.logo;

        // Room for ten rivals, though only the first BenchmarkInfo.Opponents are created. The rest
        // stay null and are never scored.
        Opponents = new Opponent[10];
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            Opponents[i] = new Opponent(i);
        }

        
        // Each call builds one pool and gives every rival a part from it, adding its price to the
        // rival's Budget. The CPU must come before the board, since boards are matched to the CPU
        // socket, and the board before RAM, since sticks are matched to the board's DIMM type.
        GetOpponentAvailableGPU();

        GetOpponentAvailableCPU();

        GetOpponentAvailableMOBO();

        GetOpponentAvailableRAM();

        GetOpponentAvailableDATA();

        GetOpponentAvailablePSU();


        // Applies only under a budget limit. A rival whose first build costs more than the limit
        // is rebuilt from scratch, in the same CPU, board, RAM order, until the whole build fits.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (BenchmarkInfo.BudgetLimit != 0)
            {
                while (Opponents[i].Budget > BenchmarkInfo.BudgetLimit)
                {
                    // Each rebuild starts from zero budget and zero sticks; the main stick drawn
                    // just below counts as the first.
                    Opponents[i].InsertedRAMCount = 0;
                    Opponents[i].Budget = 0;
                    GetOpponentGPU(availablePartCountGPU, AvailableGPUPrefs, i);
                    GetOpponentCPU(availablePartCountCPU, AvailableCPUPrefs, i);
                    GetOpponentMOBO(availablePartCountMOBO, AvailableMOBOPrefs, i);
                    GetOpponentRAM(availablePartCountRAM, AvailableRAMPrefs, i, slotID: 0);
                    Opponents[i].InsertedRAMCount++;
                    GetOpponentDATA(availablePartCountDATA, AvailableDATAPrefs, i);
                    GetOpponentPSU(availablePartCountPSU, AvailablePSUPrefs, i);

                    // Extra sticks are tried only when at least 20 of the limit is left after the
                    // core parts.
                    if (BenchmarkInfo.BudgetLimit - Opponents[i].Budget >= 20 || BenchmarkInfo.BudgetLimit == 0)
                    {
                        // For each further DIMM slot there is a 65% chance to try adding a stick.
                        // On the other 35%, slot jumps to DIMMs, which ends this loop. Example:
                        // the chance to try both slot 1 and slot 2 is 0.65 × 0.65, about 0.42.
                        for (int slot = 1; slot < Opponents[i].Motherboard.DIMMs; slot++)
                        {
                            bool addRam = false;

                            int iii = 0;

                            if (Random.value <= 0.65f)
                            {
                                addRam = false;
                            }
                            else
                            {
                                slot = Opponents[i].Motherboard.DIMMs;
                                addRam = true;
                            }

                            // Draws a stick of the board's type for this slot. It is kept only if
                            // its price still fits the limit; then that price is added to Budget
                            // and the stick is counted.
                            while (!addRam)
                            {
                                GetOpponentRAM(availablePartCountRAM, AvailableRAMPrefs, i, slotID: slot);
                                if (Opponents[i].AdditionalRAMPrice[slot] + Opponents[i].Budget <= BenchmarkInfo.BudgetLimit || BenchmarkInfo.BudgetLimit == 0)
                                {
                                    Opponents[i].Budget += Opponents[i].AdditionalRAMPrice[slot];
                                    addRam = true;
                                    if (AllItems.instance.debug)
                                    {
                                        Debug.Log("Adittional ram 1 !!!!");
                                    }
                                    Opponents[i].InsertedRAMCount++;
                                }
                                if (!addRam)
                                {
                                    iii++;
                                    // After ten draws that do not fit, the slot loop is ended and
                                    // the rival keeps the sticks it has.
                                    if (iii >= 10)
                                    {
                                        slot = Opponents[i].Motherboard.DIMMs;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Reads the dropdown into selectedPC and runs the qualification check for that PC.
        PCChanged();
    }

    /// <summary>
    /// Loads the day's event and fills the welcome window: title, info, budget limit, highscore and
    /// prize board. It then picks the scoring mode and background from the event ID and checks the
    /// current PC.
    /// </summary>
    public void StartWindow()
    {
        WelcomeWindowAnim.GoForward();

        // The event ID comes from PlayerPrefs under the save name plus "dayEvent". An ID with no
        // case in BenchInfo leaves zero rivals and no texts.
        BenchmarkInfo = new BenchInfo(PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "dayEvent"));
        WelcomeTitle.text = BenchmarkInfo.TitleText;
        InfoText.text = BenchmarkInfo.InfoText;

        // The highscore is stored per save and per event ID, so each event keeps its own best.
        BenchHighscore = PlayerPrefs.GetFloat(AllItems.instance.currentSaveName + "BenchHighscore" + BenchmarkInfo.EventID, 0);

        // A limit of 0 means no limit everywhere in this class.
        if (BenchmarkInfo.BudgetLimit != 0)
        {
            BudgetLimit.text = "Budget Limit: " + BenchmarkInfo.BudgetLimit + " $";
        }
        else
        {
            BudgetLimit.text = "Budget Limit:  No limit";
        }

        if (BenchHighscore != 0)
        {
            HighscoreTxt.text = BenchHighscore.ToString();
        }
        else
        {
            HighscoreTxt.text = "-";
        }
        // Places 1 to Opponents - 1 are shown, each in the row before its place number. A 0 reward
        // shows as a dash and a 0 bitcoin reward as empty text. With 5 rivals, places 1 to 4 are
        // listed.
        for (int i = 1; i < BenchmarkInfo.Opponents; i++)
        {
            if (BenchmarkInfo.Reward[i] != 0)
            {
                PrizeBoardText[i - 1].text = BenchmarkInfo.Reward[i] + " $";
            }
            else
            {
                PrizeBoardText[i - 1].text = "-";
            }

            if (BenchmarkInfo.RewardBitcoin[i] != 0)
            {
                PrizeBoardBitcoinText[i - 1].text = BenchmarkInfo.RewardBitcoin[i] + " B";
            }
            else
            {
                PrizeBoardBitcoinText[i - 1].text = "";
            }
        }

        // Starts from the first PC; Start's later call to PCChanged then takes the dropdown's
        // value.
        selectedPC = 0;

        // Maps the event to a scoring mode. IDs not listed keep the mode the field already holds,
        // which is 0 on a fresh object.
        switch (BenchmarkInfo.EventID)
        {
            case 1:
                benchDependency = 0;
                break;
            case 2:
                benchDependency = 0;
                break;
            case 3:
                benchDependency = 0;
                break;
            case 6:
                benchDependency = 1;
                break;
            case 7:
                benchDependency = 1;
                break;
            case 9:
                benchDependency = 2;
                break;
            case 10:
                benchDependency = 2;
                break;
            case 4:
                benchDependency = 4;
                break;
            case 5:
                benchDependency = 0;
                break;
            case 8:
                benchDependency = 1;
                break;
            case 11:
                benchDependency = 2;
                break;
            case 101:
                benchDependency = 0;
                break;
            case 102:
                benchDependency = 0;
                break;
            case 103:
                benchDependency = 0;
                break;
            case 104:
                benchDependency = 0;
                break;
        }

        // Picks a label for the mode at random. Random.Range with int bounds excludes the upper
        // bound, so Range(0, 2) gives 0 or 1 and Range(0, 3) gives 0 to 2.
        switch (benchDependency)
        {
            case 0:
                int randomCase = Random.Range(0, 2);
                if (randomCase == 0)
                {
                    BenchTypetxt.text = "Gaming";
                }
                else if (randomCase == 1)
                {
                    BenchTypetxt.text = "Balanced benchmark";
                }
                break;
            case 1:
                randomCase = Random.Range(0, 3);
                if (randomCase == 0)
                {
                    BenchTypetxt.text = "Strategy games";
                }
                else if (randomCase == 1)
                {
                    BenchTypetxt.text = "Maths resolving speed";
                }
                else if (randomCase == 2)
                {
                    BenchTypetxt.text = "Benchmark without multi-threading support";
                    // This label turns CPU-heavy mode 1 into single-core mode 3, which changes
                    // both the CPU scoring method and the total formula.
                    benchDependency = 3;
                }
                break;
            case 2:
                randomCase = Random.Range(0, 3);
                if (randomCase == 0)
                {
                    BenchTypetxt.text = "Modern games in highest graphics settings";
                }
                else if (randomCase == 1)
                {
                    BenchTypetxt.text = "3D Rendering";
                }
                else if (randomCase == 2)
                {
                    BenchTypetxt.text = "Bitcoin mining";
                }
                break;
            case 4:
                randomCase = Random.Range(0, 2);
                if (randomCase == 0)
                {
                    BenchTypetxt.text = "Gaming";
                }
                else if (randomCase == 1)
                {
                    BenchTypetxt.text = "Balanced benchmark";
                }
                break;
        }
        
        
        // Shows one of three backgrounds by event and records its index for the moving objects. An
        // unlisted ID activates none and leaves backgroundindex as it was.
        switch (BenchmarkInfo.EventID)
        {
            case 1:
                Backgrounds[0].SetActive(true);
                // Sibling index 2 places the background at that depth in its parent's UI order, so
                // later siblings draw on top of it.
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 2:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 3:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 4:
                Backgrounds[1].SetActive(true);
                Backgrounds[1].transform.SetSiblingIndex(2);
                backgroundindex = 1;
                break;
            case 5:
                Backgrounds[1].SetActive(true);
                Backgrounds[1].transform.SetSiblingIndex(2);
                backgroundindex = 1;
                break;
            case 6:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 7:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 8:
                Backgrounds[1].SetActive(true);
                Backgrounds[1].transform.SetSiblingIndex(2);
                backgroundindex = 1;
                break;
            case 9:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 10:
                Backgrounds[0].SetActive(true);
                Backgrounds[0].transform.SetSiblingIndex(2);
                backgroundindex = 0;
                break;
            case 11:
                Backgrounds[1].SetActive(true);
                Backgrounds[1].transform.SetSiblingIndex(2);
                backgroundindex = 1;
                break;
            case 101:
                Backgrounds[1].SetActive(true);
                Backgrounds[1].transform.SetSiblingIndex(2);
                backgroundindex = 1;
                break;
            case 102:
                Backgrounds[2].SetActive(true);
                Backgrounds[2].transform.SetSiblingIndex(2);
                backgroundindex = 2;
                break;
            case 103:
                Backgrounds[2].SetActive(true);
                Backgrounds[2].transform.SetSiblingIndex(2);
                backgroundindex = 2;
                break;
            case 104:
                Backgrounds[2].SetActive(true);
                Backgrounds[2].transform.SetSiblingIndex(2);
                backgroundindex = 2;
                break;
        }
        // Runs the qualification check at once, so the welcome window shows the right state before
        // the player changes PC.
        RecheckPC();
    }

    /// <summary>
    /// Turns the CheckIfPCWorks code into the qualification message and the Continue button state,
    /// shows the build budget, and rebuilds the PC picture for the event's type. It runs on load
    /// and whenever the dropdown changes.
    /// </summary>
    private void RecheckPC()
    {
        switch (CheckIfPCWorks())
        {
            case 0:
                PCWorks = false;
                CONTINUE.interactable = false;
                YouQualify.text = "Your PC doesn't have all necessary parts";
                YouQualify.color = Red;
                break;
            case 1:
                CONTINUE.interactable = true;
                YouQualify.text = "You qualify";
                YouQualify.color = Green;

                // A working PC still fails when its build budget exceeds a nonzero limit. Example:
                // with a limit of 300, a budget of 320 shows the budget message and blocks
                // Continue.
                if (BenchmarkInfo.BudgetLimit < AllItems.instance.otherData.buildBudget[selectedPC] && BenchmarkInfo.BudgetLimit != 0)
                {
                    YouQualify.text = "Your budget is too high";
                    YouQualify.color = Red;
                    CONTINUE.interactable = false;
                }
                break;
            case 2:
                CONTINUE.interactable = false;
                YouQualify.text = "Your PSU doesn't supply enough power for your PC";
                YouQualify.color = Red;
                break;
            case 3:
                CONTINUE.interactable = false;
                YouQualify.text = "Your parts are overheating: ";
                // tempTooHigh is refilled by the CheckIfPCWorks call in the switch above, so it
                // lists this PC's overheating part kinds, each once.
                foreach (var item in tempTooHigh)
                {
                    YouQualify.text = YouQualify.text + item + "; ";
                }
                YouQualify.color = Red;
                break;
        }

        YourBudget.text = "Your Budget: " + AllItems.instance.otherData.buildBudget[selectedPC] + " $";

        // eventType from BenchInfo selects which of the three PC pictures is shown. The old build
        // is removed before the chosen PC is drawn.
        switch (BenchmarkInfo.eventType)
        {
            case 0:
                PCrepr.RemovePC(selectedPC);
                PCrepr.BuildPC(selectedPC);
                break;
            case 1:
                PCrepr2.RemovePC(selectedPC);
                PCrepr2.BuildPC(selectedPC);
                break;
            case 2:
                PCrepr3.RemovePC(selectedPC);
                PCrepr3.BuildPC(selectedPC);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Dropdown handler. The option index is the PC index, because Awake added exactly one option
    /// per PC, in order.
    /// </summary>
    public void PCChanged()
    {
        selectedPC = PCChooseDropdown.value;
        RecheckPC();
    }

    /// <summary>
    /// Moves from the welcome window to the boost window. RescanParts must run first, because the
    /// boost and benchmark steps use the part copies and SlotFull flags it makes.
    /// </summary>
    public void ContinueFromWelcomeWindow()
    {
        RescanParts();

        WelcomeWindowAnim.GoBack();
        BoostWindowAnim.GoForward();

        // The first image takes the slot 0 card, the second the first filled RAM slot among 1 and
        // 7 to 11, and the third the slot 5 CPU.
        BoostImg[0].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][0].sprite;

        if (AllItems.instance.ItemsInSlots[selectedPC][1] != null && AllItems.instance.ItemsInSlots[selectedPC][1].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][1].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][7].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][8].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][9].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][10].sprite;
        }
        else if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1)
        {
            BoostImg[1].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][11].sprite;
        }

        BoostImg[2].GetComponent<Image>().sprite = AllItems.instance.ItemsInSlots[selectedPC][5].sprite;
    }

    /// <summary>
    /// Closes the part window and starts one of two mini-games, chosen with Random.Range(1, 3),
    /// which returns 1 or 2.
    /// </summary>
    public void StartMiniGame()
    {
        PartInfoAnim.GoBack();
        // Set before the game begins, so the next Continue in the part window runs the benchmark
        // even when the boost turns out to be 0.
        boosted = true;

        int i = Random.Range(1, 3);
        switch (i)
        {
            case 1:
                MiniGame.SetActive(true);
                break;
            case 2:
                MiniGame2.SetActive(true);
                MiniGame2.GetComponent<MiniGameHandler2>().StartMiniGame();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Copies a saved card's stats and sprite onto the spawned prefab component and returns that
    /// same component. Boosts and scoring then change the copy, not the saved item.
    /// </summary>
    public GraphicsCardInfo TransferGPUInfo(GPU gpu, GraphicsCardInfo GPU)
    {
        GPU.VRAM = gpu.VRAM;
        GPU.ClockSpeed = gpu.ClockSpeed;
        GPU.ShaderCores = gpu.ShaderCores;
        GPU.Bandwidth = gpu.Bandwidth;
        GPU.MemoryType = gpu.MemoryType;
        GPU.Index = gpu.index;
        GPU.Architecture = gpu.Architecture;
        GPU.Integrity = gpu.integrity;
        GPU.GetComponent<Image>().sprite = gpu.sprite;

        return GPU;
    }

    /// <summary>
    /// Does the same for a RAM stick: type, capacity, frequency, index, integrity and sprite. The
    /// boost later raises Frequency on this copy.
    /// </summary>
    public RAMInfo TransferRAMInfo(RAM ram, RAMInfo RAM)
    {
        RAM.Type = ram.Type;
        RAM.Capacity = ram.Capacity;
        RAM.Frequency = ram.Frequency;
        RAM.Index = ram.index;
        RAM.Integrity = ram.integrity;
        RAM.GetComponent<Image>().sprite = ram.sprite;

        return RAM;
    }

    /// <summary>
    /// Copies a drive's storage, unit flag, type and speed. Unlike the GPU and RAM copies, the
    /// sprite and index stay the prefab's own.
    /// </summary>
    public DATAInfo TransferDATAInfo(DATA data, DATAInfo DATA)
    {
        DATA.StorageInGB = data.StorageInGB;
        DATA.Type = data.Type;
        DATA.Storage = data.Storage;
        DATA.Speed = data.Speed;

        return DATA;
    }

    /// <summary>
    /// Walks slots 0 to 27 of the chosen PC. Each filled slot gets its flag set and a prefab
    /// matching the item's index spawned under PlaceToSpawnParts, with the saved stats copied on;
    /// the slot number decides which field gets the copy.
    /// </summary>
    public void RescanParts()
    {
        for (int i = 0; i < 28; i++)
        {
            if (AllItems.instance.ItemsInSlots[selectedPC][i] != null && AllItems.instance.ItemsInSlots[selectedPC][i].type != -1)
            {
                if (AllItems.instance.debug)
                {
                    Debug.Log(SlotFull.Length);
                }

                SlotFull[i] = true;

                // Filled slots with no case here, such as the PSU in slot 4, are flagged but not
                // spawned.
                switch (i)
                {
                    case 0:
                        GPU gpu = (GPU)AllItems.instance.ItemsInSlots[selectedPC][i];
                        // The prefab is looked up by the saved item's index, so
                        // ItemPref.GPUPrefabs must hold an entry at that index. Passing false
                        // keeps the prefab's local layout under the new parent.
                        GPU = Instantiate(ItemPref.GPUPrefabs[gpu.index], PlaceToSpawnParts.transform, false).GetComponent<GraphicsCardInfo>(); 
                        TransferGPUInfo(gpu, GPU);
                        break;
                    case 25:
                        gpu = (GPU)AllItems.instance.ItemsInSlots[selectedPC][i];
                        GPU2 = Instantiate(ItemPref.GPUPrefabs[gpu.index], PlaceToSpawnParts.transform, false).GetComponent<GraphicsCardInfo>();
                        TransferGPUInfo(gpu, GPU2); 
                        break;
                    case 26:
                        gpu = (GPU)AllItems.instance.ItemsInSlots[selectedPC][i];
                        GPU3 = Instantiate(ItemPref.GPUPrefabs[gpu.index], PlaceToSpawnParts.transform, false).GetComponent<GraphicsCardInfo>();
                        TransferGPUInfo(gpu, GPU3); 
                        break;
                    case 27:
                        gpu = (GPU)AllItems.instance.ItemsInSlots[selectedPC][i];
                        GPU4 = Instantiate(ItemPref.GPUPrefabs[gpu.index], PlaceToSpawnParts.transform, false).GetComponent<GraphicsCardInfo>();
                        TransferGPUInfo(gpu, GPU4); 
                        break;
                    case 1:
                        RAM ram = (RAM)AllItems.instance.ItemsInSlots[selectedPC][1];
                        RAM = Instantiate(ItemPref.RAMPrefabs[ram.index], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        TransferRAMInfo(ram, RAM);
                        break;
                    case 2:
                        MOBO mobo = (MOBO)AllItems.instance.ItemsInSlots[selectedPC][2];
                        Motherboard = Instantiate(ItemPref.MOBOPrefabs[mobo.index], PlaceToSpawnParts.transform, false).GetComponent<MotherboardInfo>();
                        // Board stats are copied field by field. SATA later caps the player's
                        // drive scores in BenchmarkDATA.
                        Motherboard.CPUOverclocking = mobo.CPUOverclocking;
                        Motherboard.DualChannelRAM = mobo.DualChannelRAM;
                        Motherboard.CPUSocket = mobo.CPUSocket;
                        Motherboard.DIMMType = mobo.DIMMType;
                        Motherboard.DIMMs = mobo.DIMMs;
                        Motherboard.PCIType = mobo.PCIType;
                        Motherboard.SATA = mobo.SATA;
                        Motherboard.PCIx = mobo.PCIx;
                        Motherboard.Index = mobo.index;
                        break;
                    case 3:
                        DATA data = (DATA)AllItems.instance.ItemsInSlots[selectedPC][i];
                        DATA = Instantiate(ItemPref.DATAPrefabs[data.index], PlaceToSpawnParts.transform, false).GetComponent<DATAInfo>();
                        TransferDATAInfo(data, DATA);
                        break;
                    case 13:
                        data = (DATA)AllItems.instance.ItemsInSlots[selectedPC][i];
                        DATA2 = Instantiate(ItemPref.DATAPrefabs[data.index], PlaceToSpawnParts.transform, false).GetComponent<DATAInfo>();
                        TransferDATAInfo(data, DATA2);
                        break;
                    case 14:
                        data = (DATA)AllItems.instance.ItemsInSlots[selectedPC][i];
                        DATA3 = Instantiate(ItemPref.DATAPrefabs[data.index], PlaceToSpawnParts.transform, false).GetComponent<DATAInfo>();
                        TransferDATAInfo(data, DATA3);
                        break;
                    case 15:
                        data = (DATA)AllItems.instance.ItemsInSlots[selectedPC][i];
                        DATA4 = Instantiate(ItemPref.DATAPrefabs[data.index], PlaceToSpawnParts.transform, false).GetComponent<DATAInfo>();
                        TransferDATAInfo(data, DATA4);
                        break;
                    case 16:
                        data = (DATA)AllItems.instance.ItemsInSlots[selectedPC][i];
                        DATA5 = Instantiate(ItemPref.DATAPrefabs[data.index], PlaceToSpawnParts.transform, false).GetComponent<DATAInfo>();
                        TransferDATAInfo(data, DATA5);
                        break;
                    case 17:
                        data = (DATA)AllItems.instance.ItemsInSlots[selectedPC][i];
                        DATA6 = Instantiate(ItemPref.DATAPrefabs[data.index], PlaceToSpawnParts.transform, false).GetComponent<DATAInfo>();
                        TransferDATAInfo(data, DATA6);
                        break;
                    case 5:
                        // CPU stats are copied field by field, and the saved item's power value
                        // goes into PowerConsumption.
                        CPU cpu = (CPU)AllItems.instance.ItemsInSlots[selectedPC][5];
                        CPU = Instantiate(ItemPref.CPUPrefabs[cpu.index], PlaceToSpawnParts.transform, false).GetComponent<ProcessorInfo>();
                        CPU.Hyperthreading = cpu.Hyperthreading;
                        CPU.TurboBoost = cpu.TurboBoost;
                        CPU.K = cpu.K;
                        CPU.T = cpu.T;
                        CPU.Cores = cpu.Cores;
                        CPU.PowerConsumption = cpu.power;
                        CPU.ClockSpeed = cpu.ClockSpeed;
                        CPU.Socket = cpu.Socket;
                        CPU.Index = cpu.index;
                        ProcessorInfo cpuInfo = CPU;
                        cpuInfo.GetComponent<Image>().sprite = cpu.sprite;
                        break;
                    case 7:
                        ram = (RAM)AllItems.instance.ItemsInSlots[selectedPC][7];
                        RAM2 = Instantiate(ItemPref.RAMPrefabs[ram.index], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        TransferRAMInfo(ram, RAM2);
                        break;
                    case 8:
                        ram = (RAM)AllItems.instance.ItemsInSlots[selectedPC][8];
                        RAM3 = Instantiate(ItemPref.RAMPrefabs[ram.index], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        TransferRAMInfo(ram, RAM3);
                        break;
                    case 9:
                        ram = (RAM)AllItems.instance.ItemsInSlots[selectedPC][9];
                        RAM4 = Instantiate(ItemPref.RAMPrefabs[ram.index], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        TransferRAMInfo(ram, RAM4);
                        break;
                    case 10:
                        ram = (RAM)AllItems.instance.ItemsInSlots[selectedPC][10];
                        RAM5 = Instantiate(ItemPref.RAMPrefabs[ram.index], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        TransferRAMInfo(ram, RAM5);
                        break;
                    case 11:
                        ram = (RAM)AllItems.instance.ItemsInSlots[selectedPC][11];
                        RAM6 = Instantiate(ItemPref.RAMPrefabs[ram.index], PlaceToSpawnParts.transform, false).GetComponent<RAMInfo>();
                        TransferRAMInfo(ram, RAM6);
                        break;
                }
            }
            else
            {
                // An empty slot clears the flag a PC chosen before may have set.
                SlotFull[i] = false;
            }
        }
    }

    /// <summary>
    /// A slot counts as filled when it holds an item whose type is not -1. Both a null entry and a
    /// type of -1 mean empty.
    /// </summary>
    public bool PartInSlotNotNull(int pcID, int slotID)
    {
        if (AllItems.instance.ItemsInSlots[pcID][slotID] != null && AllItems.instance.ItemsInSlots[pcID][slotID].type != -1)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Names of part kinds whose temperature is above their maximum. Each CheckIfPCWorks call
    /// rebuilds it, and RecheckPC reads it.
    /// </summary>
    List<string> tempTooHigh;

    /// <summary>
    /// Returns 0 when a required part is missing, 1 when the PC qualifies, 2 when the PSU is too
    /// weak, and 3 when any part overheats. Later checks overwrite earlier ones, so heat beats
    /// power and power beats a missing part. Example: an empty slot 6 and an overheating CPU give
    /// 3.
    /// </summary>
    public int CheckIfPCWorks()
    {
        int IF1 = 0;//ram
        int IF2 = 0;//gpu
        int IF3 = 0;//data
        int IS = 1;// 0 - not all, 1 - all, 2 - psu
        // Slots 2, 4, 5 and 6 must each be filled; the RAM, GPU and storage groups need only one
        // filled slot apiece.
        for (int i = 0; i < 28; i++)
        {
            if (i == 2 || i == 4 || i == 5 || i == 6)
            {
                if (PartInSlotNotNull(selectedPC, i))
                {

                }
                else
                {
                    // The first missing required slot ends the scan. The group flags no longer
                    // matter once the code is 0.
                    IS = 0;
                    break;
                }
            }
            else
            {
                if (i == 1 || i == 7 || i == 8 || i == 9 || i == 10 || i == 11)
                {
                    if (PartInSlotNotNull(selectedPC, i))
                    {
                        IF1 = 1;
                    }
                }
                if (i == 0 || i == 25 || i == 26 || i == 27)
                {
                    if (PartInSlotNotNull(selectedPC, i))
                    {
                        IF2 = 1;
                    }
                }
                if (i == 3 || i == 13 || i == 14 || i == 15 || i == 16 || i == 17)
                {
                    if (PartInSlotNotNull(selectedPC, i))
                    {
                        IF3 = 1;
                    }
                }
            }
        }

        // Folds the three group flags in: any group with no filled slot turns a 1 into 0.
        if (IS == 1)
        {
            IS = IF1;
        }
        if (IS == 1)
        {
            IS = IF2;
        }
        if (IS == 1)
        {
            IS = IF3;
        }

        // The PSU check runs even when parts are missing. A build power above the power of the
        // item in slot 4 gives 2.
        if (PartInSlotNotNull(selectedPC, 4))
        {
            if (AllItems.instance.otherData.buildPower[selectedPC] > AllItems.instance.ItemsInSlots[selectedPC][4].power)
            {
                IS = 2;
            }
        }

        //Check temps

        tempTooHigh = new List<string>();

        // Checks every GPU, RAM and CPU slot for temp above maxTemp. Each kind is listed once,
        // however many of its parts overheat.
        for (int i = 0; i < 28; i++)
        {
            if (i == 0 || i == 25 || i == 26 || i == 27)
            {
                if (PartInSlotNotNull(selectedPC, i))
                {
                    if (((GPU)AllItems.instance.ItemsInSlots[selectedPC][i]).temp > ((GPU)AllItems.instance.ItemsInSlots[selectedPC][i]).maxTemp)
                    {
                        if (!tempTooHigh.Contains("GPU"))
                        {
                            tempTooHigh.Add("GPU");
                        }
                    }
                }
            }
            if (i == 1 || i == 7 || i == 8 || i == 9 || i == 10 || i == 11)
            {
                if (PartInSlotNotNull(selectedPC, i))
                {
                    if (((RAM)AllItems.instance.ItemsInSlots[selectedPC][i]).temp > ((RAM)AllItems.instance.ItemsInSlots[selectedPC][i]).maxTemp)
                    {
                        if (!tempTooHigh.Contains("RAM"))
                        {
                            tempTooHigh.Add("RAM");
                        }
                    }
                }
            }
            if (i == 5)
            {
                if (PartInSlotNotNull(selectedPC, i))
                {
                    if (((CPU)AllItems.instance.ItemsInSlots[selectedPC][i]).temp > ((CPU)AllItems.instance.ItemsInSlots[selectedPC][i]).maxTemp)
                    {
                        if (!tempTooHigh.Contains("CPU"))
                        {
                            tempTooHigh.Add("CPU");
                        }
                    }
                }
            }
        }
        if (tempTooHigh.Count > 0)
        {
            IS = 3;
        }

        return IS;
    }

    /// <summary>
    /// Runs the benchmark. It starts the moving background objects, scores each filled part copy,
    /// builds the total by benchDependency, scores and ranks the rivals (which also pays the
    /// reward), then starts the bar animation. The rivals must be ranked first, because the
    /// animation reads realPlace and the reordered Opponents array.
    /// </summary>
    public void visualizeBenchProcess()
    {
        // Making each Rigidbody2D non-kinematic hands its motion to the physics engine before
        // StartBenchmark is called.
        if (backgroundindex == 0)
        {
            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj[i].StartBenchmark();
            }
        }
        else if (backgroundindex == 1)
        {
            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj11[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj11[i].StartBenchmark();
            }
        }
        else if (backgroundindex == 2)
        {
            // Background 2 starts three sets of moving objects at each index.
            for (int i = 0; i < MovingObj.Length; i++)
            {
                MovingObj21[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj21[i].StartBenchmark();

                MovingObj22[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj22[i].StartBenchmark();

                MovingObj23[i].GetComponent<Rigidbody2D>().isKinematic = false;
                MovingObj23[i].StartBenchmark();
            }
        }



        //benchmark process
        //your benchmark itself
        if (benchDependency != 3)
        {
            // Mode 3 uses the single-core CPU score; every other mode uses the multi-core one.
            ScoreCPU = BenchmarkCPU(ScoreCPU, CPU, true);
        }
        else
        {
            ScoreCPU = BenchmarkCPUSingleCore(ScoreCPU, CPU, true);
        }
        // Cards after the first count less, depending on how many were benched before them.
        // Example: four cards that each score 10000 give 10000 + 8000 + 5000 + 2500 = 25500.
        if (SlotFull[0])
        {
            ScoreGPU = BenchmarkGPU(ScoreGPU, GPU, true);
            gpuCount++;
        }
        // The second card counts at 0.8 whether or not slot 0 was filled.
        if (SlotFull[25])
        {
            ScoreGPU2 = (int)(BenchmarkGPU(ScoreGPU2, GPU2, true) * 0.8f);
            gpuCount++;
        }
        if (SlotFull[26])
        {
            if (gpuCount == 2)
            {
                ScoreGPU3 = (int)(BenchmarkGPU(ScoreGPU3, GPU3, true) * 0.5f);
            }
            else
            {
                ScoreGPU3 = (int)(BenchmarkGPU(ScoreGPU3, GPU3, true) * 0.8f);
            }
            gpuCount++;
        }
        if (SlotFull[27])
        {
            if (gpuCount == 3)
            {
                ScoreGPU4 = (int)(BenchmarkGPU(ScoreGPU4, GPU4, true) * 0.25f);
            }
            else if (gpuCount == 2)
            {
                ScoreGPU4 = (int)(BenchmarkGPU(ScoreGPU4, GPU4, true) * 0.5f);
            }
            else
            {
                ScoreGPU4 = (int)(BenchmarkGPU(ScoreGPU4, GPU4, true) * 0.8f);
            }
            gpuCount++;
        }
        // Each filled RAM slot is scored on its own and counted in full; unlike extra cards, extra
        // sticks are not scaled down.
        if (SlotFull[1])
        {
            ScoreRAM = BenchmarkRAM(ScoreRAM, RAM, true);
        }
        if (AllItems.instance.debug)
        {
            Debug.Log("-----GPU: " + ScoreGPU + "; RAM: " + ScoreRAM + "; CPU: " + ScoreCPU);
        }
        if (SlotFull[7])
        {
            ScoreRAM2 = BenchmarkRAM(ScoreRAM2, RAM2, true);
        }
        if (SlotFull[8])
        {
            ScoreRAM3 = BenchmarkRAM(ScoreRAM3, RAM3, true);
        }
        if (SlotFull[9])
        {
            ScoreRAM4 = BenchmarkRAM(ScoreRAM4, RAM4, true);
        }
        if (SlotFull[10])
        {
            ScoreRAM5 = BenchmarkRAM(ScoreRAM5, RAM5, true);
        }
        if (SlotFull[11])
        {
            ScoreRAM6 = BenchmarkRAM(ScoreRAM6, RAM6, true);
        }


        // Drives are scored one by one, and dataCount sets the storage multiplier used below.
        if (SlotFull[3])
        {
            ScoreDATA = BenchmarkDATA(ScoreDATA, DATA, true);
            dataCount++;
        }
        if (SlotFull[13])
        {
            ScoreDATA2 = BenchmarkDATA(ScoreDATA2, DATA2, true);
            dataCount++;
        }
        if (SlotFull[14])
        {
            ScoreDATA3 = BenchmarkDATA(ScoreDATA3, DATA3, true);
            dataCount++;
        }
        if (SlotFull[15])
        {
            ScoreDATA4 = BenchmarkDATA(ScoreDATA4, DATA4, true);
            dataCount++;
        }
        if (SlotFull[16])
        {
            ScoreDATA5 = BenchmarkDATA(ScoreDATA5, DATA5, true);
            dataCount++;
        }
        if (SlotFull[17])
        {
            ScoreDATA6 = BenchmarkDATA(ScoreDATA6, DATA6, true);
            dataCount++;
        }

        // Total by mode. The storage sum is scaled by 1.1 minus a tenth per drive: one drive ×1.0,
        // two ×0.9, six ×0.5. Example in mode 0: RAM 5040, one card 2769, CPU 13813 and two drives
        // of 360 give 5040 + 2769 + 13813 + (int)(720 × 0.9) = 22270.
        switch (benchDependency)
        {
            case 0:
                Score = Score + ScoreRAM + (ScoreGPU + ScoreGPU2 + ScoreGPU3 + ScoreGPU4) + ScoreCPU + (int)((ScoreDATA + ScoreDATA2 + ScoreDATA3 + ScoreDATA4 + ScoreDATA5 + ScoreDATA6) * (1.1f - (dataCount / 10.0f))) + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 1:
                // Mode 1 counts the CPU score three times.
                Score = Score + ScoreRAM + (ScoreGPU + ScoreGPU2 + ScoreGPU3 + ScoreGPU4) + ScoreCPU * 3 + (int)((ScoreDATA + ScoreDATA2 + ScoreDATA3 + ScoreDATA4 + ScoreDATA5 + ScoreDATA6) * (1.1f - (dataCount / 10.0f))) + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 2:
                // In GPU-heavy test types the GPU counts three times, as in the rivals' score.
                Score = Score + ScoreRAM + (ScoreGPU + ScoreGPU2 + ScoreGPU3 + ScoreGPU4) * 3 + ScoreCPU + (int)((ScoreDATA + ScoreDATA2 + ScoreDATA3 + ScoreDATA4 + ScoreDATA5 + ScoreDATA6) * (1.1f - (dataCount / 10.0f))) + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 3:
                // Mode 3 has the same weights as mode 1. It differs only in using the single-core
                // CPU score computed above.
                Score = Score + ScoreRAM + (ScoreGPU + ScoreGPU2 + ScoreGPU3 + ScoreGPU4) + ScoreCPU * 3 + (int)((ScoreDATA + ScoreDATA2 + ScoreDATA3 + ScoreDATA4 + ScoreDATA5 + ScoreDATA6) * (1.1f - (dataCount / 10.0f))) + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6;
                break;
            case 4:
                // Mode 4 divides the plain mode 0 total by the chosen PC's build budget, giving
                // points per dollar. Example: a total of 22270 on a 300 budget gives about 74.2.
                Score = (Score + ScoreRAM + (ScoreGPU + ScoreGPU2 + ScoreGPU3 + ScoreGPU4) + ScoreCPU + (int)((ScoreDATA + ScoreDATA2 + ScoreDATA3 + ScoreDATA4 + ScoreDATA5 + ScoreDATA6) * (1.1f - (dataCount / 10.0f))) + ScoreRAM2 + ScoreRAM3 + ScoreRAM4 + ScoreRAM5 + ScoreRAM6) / AllItems.instance.otherData.buildBudget[selectedPC];
                break;
            default:
                break;
        }


        DisplayedScore = 0;

        // Scores and ranks the rivals. This also runs BenchmarkFinished, which pays the reward and
        // sets realPlace before the animation starts.
        BenchmarkOpponents();

        //cycleScore
        if (benchDependency != 4)
        {
            // Per-dollar scores are small, so mode 4 uses its own animation with smaller steps.
            CycleScore2();
        }
        else
        {
            CycleScore3();
        }

    }

    /// <summary>
    /// Prepares the bar animation for point scores. It scales all six bars, places the rival bars,
    /// then starts CycleScores.
    /// </summary>
    void CycleScore2()
    {
        float maxScore = 0;
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (maxScore < Opponents[i].Score)
            {
                maxScore = Opponents[i].Score;
            }
        }
        if (maxScore < Score)
        {
            maxScore = Score;
        }

        // The scale is the highest score of anyone plus 1000, and never below 15000. Example: a
        // best score of 22270 gives a maximum of 23270, and a best score of 9000 gives 15000.
        maxScore += 1000;

        if(maxScore < 15000)
        {
            maxScore = 15000;
        }
        
        for (int i = 0; i < 6; i++)
        {
            Sliders[i].maxValue = maxScore;
        }

        // The player's bar starts at the bottom (place 6), heading for a first target of 1000 in
        // rising phase 1.
        phase = 1;
        target = 1000;
        place = 6;

        // After BenchmarkFinished the array holds the rivals in falling order, with the player's
        // slot at index realPlace - 1. Rival bars above the player read index i - 1 and those
        // below read index i, which skips that slot. Example: with realPlace 3, bars 1 to 5 take
        // the entries at 0, 1, 3, 4 and 5.
        for (int i = 1; i < 6; i++)
        {
            if (i < realPlace)
            {
                Sliders[i].value = Opponents[i - 1].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i - 1].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i - 1].Score;
            }
            else
            {
                Sliders[i].value = Opponents[i].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i].Score;
            }
        }

        // Started by name, so SkipVisualiseBench can stop it by the same name.
        StartCoroutine("CycleScores");
    }
    /// <summary>
    /// Same layout as CycleScore2, for per-dollar scores. The scale is the best score plus 50 with
    /// no floor, the first target is 0.1, and CycleScores2 runs the animation.
    /// </summary>
    void CycleScore3()
    {

        float maxScore = 0;
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (maxScore < Opponents[i].Score)
            {
                maxScore = Opponents[i].Score;
            }
        }
        if (maxScore < Score)
        {
            maxScore = Score;
        }

        maxScore += 50;

        for (int i = 0; i < 6; i++)
        {
            Sliders[i].maxValue = maxScore;
        }

        phase = 1;
        target = 0.1f;
        place = 6;

        for (int i = 1; i < 6; i++)
        {
            if (i < realPlace)
            {
                Sliders[i].value = Opponents[i - 1].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i - 1].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i - 1].Score;
            }
            else
            {
                Sliders[i].value = Opponents[i].Score;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Opponents[i].name;
                Sliders[i].gameObject.GetComponentInChildren<Text>().text = Sliders[i].gameObject.GetComponentInChildren<Text>().text + ": " + Opponents[i].Score;
            }
        }

        StartCoroutine("CycleScores2");
    }

    /// <summary>
    /// Animates the player's bar for about 2000 frames, since progress grows by 0.005 per frame up
    /// to 10. Each frame the bar eases toward target, moves up a place when it reaches the bar
    /// above, and steps through the stop values until the last target is the real score.
    /// </summary>
    IEnumerator CycleScores()
    {
        float progress = 0;
        while (progress < 10)
        {
            // The player passes a rival when within 1 point of that bar's value; place then drops
            // by one, which moves the player up.
            if (place > 1)
            {
                if (Sliders[0].value + 1 >= Sliders[place - 1].value)
                {
                    place--;
                    if (AllItems.instance.debug)
                    {
                        Debug.Log("kylam");
                    }
                }
            }
            // Bars move at most 2 units per frame. The player's bar heads for its current place,
            // and each rival bar the player has passed shifts down one position.
            Sliders[0].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[0].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[place], 2);
            if (place < 6)
            {
                Sliders[5].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[5].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[6], 2);
            }
            if (place < 5)
            {
                Sliders[4].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[4].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[5], 2);
            }
            if (place < 4)
            {
                Sliders[3].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[3].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[4], 2);
            }
            if (place < 3)
            {
                Sliders[2].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[2].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[3], 2);
            }
            if (place < 2)
            {
                Sliders[1].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[1].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[2], 2);
            }

            // Lerp's factor grows with progress, so the easing speeds up over time. Example: at
            // progress 5 and 60 frames per second, the bar covers about 8% of the remaining gap
            // each frame.
            Sliders[0].value = Mathf.Lerp(Sliders[0].value, target, progress * Time.deltaTime);
            Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + (int)(Sliders[0].value + 1);
            // Odd phases wait until the bar is within 50 below the stop, even phases until it is
            // within 50 above; either way, the next stop then becomes the target.
            if (phase % 2 != 0)
            {
                if (Sliders[0].value >= stopNumber[phase] - 50)
                {
                    phase++;
                    target = stopNumber[phase];
                }
            }
            else
            {
                if (Sliders[0].value <= stopNumber[phase] + 50)
                {
                    phase++;
                    target = stopNumber[phase];
                    // When the next stop would overshoot the real score, the target becomes the
                    // score, phase goes to 0, and the result window opens four seconds later.
                    if (target > Score)
                    {
                        target = Score;
                        phase = 0;
                        Invoke("BenchmarkScore", 4f);
                    }
                }
            }
            // Yielding null resumes the loop on the next frame.
            yield return null;
            progress += 0.005f;
        }
    }
    
    /// <summary>
    /// Per-dollar version of CycleScores. Passing a rival needs only an equal value, the stop
    /// tolerance is 1, and the score text shows the raw float.
    /// </summary>
    IEnumerator CycleScores2()
    {
        float progress = 0;
        while (progress < 10)
        {
            if (place > 1)
            {
                if (Sliders[0].value >= Sliders[place - 1].value)
                {
                    place--;
                    if (AllItems.instance.debug)
                    {
                        Debug.Log("kylam");
                    }
                }
            }
            Sliders[0].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[0].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[place], 2);
            if (place < 6)
            {
                Sliders[5].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[5].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[6], 2);
            }
            if (place < 5)
            {
                Sliders[4].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[4].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[5], 2);
            }
            if (place < 4)
            {
                Sliders[3].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[3].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[4], 2);
            }
            if (place < 3)
            {
                Sliders[2].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[2].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[3], 2);
            }
            if (place < 2)
            {
                Sliders[1].GetComponent<RectTransform>().anchoredPosition = Vector2.MoveTowards(Sliders[1].GetComponent<RectTransform>().anchoredPosition, placesInScoreboard[2], 2);
            }

            Sliders[0].value = Mathf.Lerp(Sliders[0].value, target, progress * Time.deltaTime);
            Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + Sliders[0].value;
            if (phase % 2 != 0)
            {
                if (Sliders[0].value >= stopNumber2[phase] - 1)
                {
                    phase++;
                    target = stopNumber2[phase];
                }
            }
            else
            {
                if (Sliders[0].value <= stopNumber2[phase] + 1)
                {
                    phase++;
                    target = stopNumber2[phase];
                    if (target > Score)
                    {
                        target = Score;
                        phase = 0;
                        Invoke("BenchmarkScore", 4f);
                    }
                }
            }
            yield return null;
            progress += 0.005f;
        }
    }

    /// <summary>
    /// Stops any running animation, sets the player's bar straight to the score, and opens the
    /// result window one second later.
    /// </summary>
    public void SkipVisualiseBench()
    {
        // Coroutines started with a string can be stopped with the same string, and stopping a
        // name that is not running does nothing.
        StopCoroutine("CycleScores3");
        StopCoroutine("CycleScores2");
        StopCoroutine("CycleScores");
        target = Score;
        Sliders[0].value = Score;
        Sliders[0].gameObject.GetComponentInChildren<Text>().text = "Your score: " + Sliders[0].value;
        phase = 0;
        Invoke("BenchmarkScore", 1f);
    }

    /// <summary>
    /// Picks the part the boost applies to and opens its info window. A slot of 0 keeps the part
    /// type recorded by the last info window; 1 picks the first present card, 2 the first present
    /// stick, and 6 the CPU.
    /// </summary>
    public void BoostFinished(int slot)
    {
        if (slot != 0)
        {
            slotBoost = slot;
        }


        // Stays this object when no part field matches the code.
        GameObject Part = this.gameObject;

        switch (slotBoost)
        {
            case 1:
                if (GPU != null)
                {
                    Part = GPU.gameObject;
                }
                else if (GPU2 != null)
                {
                    Part = GPU2.gameObject;
                }
                else if (GPU3 != null)
                {
                    Part = GPU3.gameObject;
                }
                else if (GPU4 != null)
                {
                    Part = GPU4.gameObject;
                }
                break;
            case 2:
                if (RAM != null)
                {
                    Part = RAM.gameObject;
                }
                else if (RAM2 != null)
                {
                    Part = RAM2.gameObject;
                }
                else if (RAM3 != null)
                {
                    Part = RAM3.gameObject;
                }
                else if (RAM4 != null)
                {
                    Part = RAM4.gameObject;
                }
                else if (RAM5 != null)
                {
                    Part = RAM5.gameObject;
                }
                else if (RAM6 != null)
                {
                    Part = RAM6.gameObject;
                }
                break;
            case 6:
                Part = CPU.gameObject;
                break;
        }

        OpenPartInfoWindow(Part);
    }

    /// <summary>
    /// Shows a part's stats in the info window and applies any pending BoostScore to it. The part's
    /// tag picks the kind; the other kinds fall back to rival 0's parts but are not shown.
    /// </summary>
    public void OpenPartInfoWindow(GameObject Part)
    {
        GraphicsCardInfo gpu = Opponents[0].GPU;
        RAMInfo ram = Opponents[0].RAM;
        ProcessorInfo cpu = Opponents[0].CPU;
        DATAInfo data = Opponents[0].DATA;
        MotherboardInfo mob = Opponents[0].Motherboard;
        PSUInfo psu = Opponents[0].PSU;

        switch (Part.tag)
        {
            case "GPU":
                gpu = Part.GetComponent<GraphicsCardInfo>();
                break;
            case "RAM":
                ram = Part.GetComponent<RAMInfo>();
                break;
            case "CPU":
                cpu = Part.GetComponent<ProcessorInfo>();
                break;
            case "DATA":
                data = Part.GetComponent<DATAInfo>();
                break;
            case "Mobo":
                mob = Part.GetComponent<MotherboardInfo>();
                break;
            case "PSU":
                psu = Part.GetComponent<PSUInfo>();
                break;

        }
        // The type codes match slotBoost and CheckOpponentPart: 1 GPU, 2 RAM, 3 board, 4 storage,
        // 5 PSU, 6 CPU. An unknown tag gives 0, which fills no rows.
        int PartType = 0;

        switch (Part.transform.tag)
        {
            case "GPU":
                PartType = 1;
                break;
            case "RAM":
                PartType = 2;
                break;
            case "CPU":
                PartType = 6;
                break;
            case "DATA":
                PartType = 4;
                break;
            case "Mobo":
                PartType = 3;
                break;
            case "PSU":
                PartType = 5;
                break;
        }
        // Recorded so a later BoostFinished(0) opens the same kind of part.
        slotBoost = PartType;

        BoostWindowAnim.GoBack();
        PartInfoAnim.GoForward();

        // Every row is shown again first, because RAM, storage and PSU hide the rows they do not
        // use.
        for (int i = 0; i < PartInfoNametxt.Length; i++)
        {
            PartInfoNametxt[i].gameObject.SetActive(true);
            PartInfoValuetxt[i].gameObject.SetActive(true);
        }

        float boostPercent = 0;
        float perc = 0;
        // RAM and CPU boosts are scaled against this maximum of 220 points.
        float boostMaxAmout = 220;

        switch (PartType)
        {
            case 1:
                PartInfoPartFrame.GetComponent<Image>().sprite = gpu.GetComponent<Image>().sprite;
                PartInfoTitle.text = gpu.transform.GetComponentInChildren<Text>().text;

                perc = 100;

                // For cards the boost points go straight onto the clock in MHz: a BoostScore of 50
                // adds 50 MHz.
                if (BoostScore != 0)
                {
                    boosted = true;
                    boostPercent = BoostScore;
                }

                PartInfoNametxt[0].text = "VRAM: ";
                PartInfoValuetxt[0].text = gpu.VRAM + " MB";

                PartInfoNametxt[1].text = "Clock speed: ";
                PartInfoValuetxt[1].text = gpu.ClockSpeed + " MHz ";
                if (boosted && boostPercent > 0)
                {
                    BoostText[1].text = "+ " + (int)boostPercent + "";
                }
                else if (boosted && boostPercent < 0)
                {
                    BoostText[1].text = boostPercent.ToString();
                    BoostText[1].color = Red;
                }

                PartInfoNametxt[2].text = "Shader cores: ";
                PartInfoValuetxt[2].text = "" + gpu.ShaderCores;

                PartInfoNametxt[3].text = "Bandwith: ";
                PartInfoValuetxt[3].text = gpu.Bandwidth + " GB/s";

                PartInfoNametxt[4].text = "Memory type: ";
                PartInfoValuetxt[4].text = gpu.MemoryType + "";

                // The boost is applied to the spawned copy after the old clock was written, so the
                // window shows the pre-boost stat next to the boost amount.
                gpu.ClockSpeed += (int)boostPercent;
                break;
            case 2:
                PartInfoPartFrame.GetComponent<Image>().sprite = ram.GetComponent<Image>().sprite;
                PartInfoTitle.text = ram.transform.GetComponentInChildren<Text>().text;

                perc = 150;

                if (BoostScore != 0)
                {
                    boosted = true;
                    // RAM gain = 150 × BoostScore / 220 MHz. Example: 110 points give 150 × 11000
                    // / 220 / 100 = 75 MHz.
                    boostPercent = (perc * (BoostScore * 100) / boostMaxAmout) / 100;
                }

                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);

                PartInfoNametxt[0].text = "Type: ";
                PartInfoValuetxt[0].text = ram.Type + "";

                PartInfoNametxt[1].text = "Capacity: ";
                PartInfoValuetxt[1].text = ram.Capacity + " GB";

                PartInfoNametxt[2].text = "Frequency: ";
                PartInfoValuetxt[2].text = ram.Frequency + " MHz";
                if (boosted && boostPercent > 0)
                {
                    BoostText[2].text = "+ " + (int)boostPercent + "";
                }
                else if (boosted && boostPercent < 0)
                {
                    BoostText[2].text = boostPercent.ToString();
                    BoostText[2].color = Red;
                }
                // The int cast drops the fraction: 100 points give 68.18, so 68 MHz is added.
                ram.Frequency += (int)boostPercent;
                break;
            case 3:
                PartInfoPartFrame.GetComponent<Image>().sprite = mob.GetComponent<Image>().sprite;
                PartInfoTitle.text = mob.transform.GetComponentInChildren<Text>().text;

                PartInfoNametxt[0].text = "OC Boost: ";
                if (mob.CPUOverclocking)
                {
                    PartInfoValuetxt[0].text = "+";
                }
                else { PartInfoValuetxt[0].text = "-"; }


                PartInfoNametxt[1].text = "Dual Channel RAM: ";
                if (mob.DualChannelRAM)
                {
                    PartInfoValuetxt[1].text = "+";
                }
                else { PartInfoValuetxt[1].text = "-"; }

                PartInfoNametxt[2].text = "CPU Socket: ";
                PartInfoValuetxt[2].text = "" + mob.CPUSocket;

                PartInfoNametxt[3].text = "SATA: ";
                PartInfoValuetxt[3].text = "" + mob.SATA;

                PartInfoNametxt[4].text = "DIMMs: ";
                PartInfoValuetxt[4].text = "" + mob.DIMMs;
                break;
            case 4:
                PartInfoPartFrame.GetComponent<Image>().sprite = data.GetComponent<Image>().sprite;
                PartInfoTitle.text = data.transform.GetComponentInChildren<Text>().text;

                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);

                PartInfoNametxt[0].text = "Type: ";
                PartInfoValuetxt[0].text = data.Type + "";

                PartInfoNametxt[1].text = "Storage: ";
                // StorageInGB picks the unit for Storage. HDD speed is shown in RPM, and anything
                // else in Mb/s.
                if (data.StorageInGB)
                {
                    PartInfoValuetxt[1].text = data.Storage + " GB";
                }
                else
                {
                    PartInfoValuetxt[1].text = data.Storage + " TB";
                }

                PartInfoNametxt[2].text = "Speed: ";
                if (data.Type == "HDD")
                {
                    PartInfoValuetxt[2].text = "" + data.Speed + " RPM";
                }
                else
                {
                    PartInfoValuetxt[2].text = "" + data.Speed + " Mb/s";
                }
                break;
            case 5:
                PartInfoPartFrame.GetComponent<Image>().sprite = psu.GetComponent<Image>().sprite;
                PartInfoTitle.text = psu.transform.GetComponentInChildren<Text>().text;

                // A PSU shows only its maximum power, so rows 1 to 4 are hidden.
                PartInfoNametxt[1].gameObject.SetActive(false);
                PartInfoValuetxt[1].gameObject.SetActive(false);
                PartInfoNametxt[2].gameObject.SetActive(false);
                PartInfoValuetxt[2].gameObject.SetActive(false);
                PartInfoNametxt[3].gameObject.SetActive(false);
                PartInfoValuetxt[3].gameObject.SetActive(false);
                PartInfoNametxt[4].gameObject.SetActive(false);
                PartInfoValuetxt[4].gameObject.SetActive(false);

                PartInfoNametxt[0].text = "Power: ";
                PartInfoValuetxt[0].text = "" + psu.MaximumPower;
                break;
            case 6:
                PartInfoPartFrame.GetComponent<Image>().sprite = cpu.GetComponent<Image>().sprite;
                PartInfoTitle.text = cpu.transform.GetComponentInChildren<Text>().text;

                perc = 100;

                if (BoostScore != 0)
                {
                    boosted = true;
                    if (BoostScore >= 0)
                    {
                        // CPU gain = BoostScore / 2.2 thousandths of a GHz. Example: 110 points
                        // give 50, shown as + 0.050 and added as 0.05 GHz.
                        boostPercent = (perc * (BoostScore * 100) / boostMaxAmout) / 100;
                    }
                    else
                    {
                        boostPercent = (perc * (BoostScore * 100) / boostMaxAmout) / 100;
                    }

                    if (AllItems.instance.debug)
                    {
                        Debug.Log("Boost ammount: " + (float)boostPercent / 1000);
                    }
                }

                PartInfoNametxt[0].text = "Hyperthreading: ";
                if (cpu.Hyperthreading)
                {
                    PartInfoValuetxt[0].text = "+";
                }
                else { PartInfoValuetxt[0].text = "-"; }

                PartInfoNametxt[1].text = "Turbo boost: ";
                if (cpu.TurboBoost)
                {
                    PartInfoValuetxt[1].text = "+";
                }
                else { PartInfoValuetxt[1].text = "-"; }

                PartInfoNametxt[2].text = "Cores: ";
                PartInfoValuetxt[2].text = "" + cpu.Cores;

                PartInfoNametxt[3].text = "Clock speed: ";
                PartInfoValuetxt[3].text = cpu.ClockSpeed + " GHz";
                double tempBoost = 0;
                tempBoost = (float)boostPercent / 1000;
                if (boosted && boostPercent > 0)
                {
                    BoostText[3].text = "+ " + tempBoost.ToString("F3");
                }
                else if (boosted && boostPercent < 0)
                {
                    BoostText[3].text = tempBoost.ToString("F3");
                    BoostText[3].color = Red;
                }

                PartInfoNametxt[4].text = "Socket: ";
                PartInfoValuetxt[4].text = "" + cpu.Socket;

                // Applied to the spawned copy, so the boosted clock feeds BenchmarkCPU.
                cpu.ClockSpeed += (float)boostPercent / 1000.0f;
                break;
        }

        // After a boost the Back button is locked, so the player must go on to the benchmark.
        if (boosted)
        {
            BACKButton.GetComponent<Button>().interactable = false;
        }
        else
        {
            BACKButton.GetComponent<Button>().interactable = true;
        }

        // Cleared so the same boost is not applied again when another part window opens.
        BoostScore = 0;
    }

    public void ContinueFromPartInfo()
    {
        // After a mini-game (a boost of 0 included), Continue runs the benchmark. Before one it
        // starts a mini-game.
        if (boosted)
        {
            // The benchmark runs before the window closes; the reward is already paid when this
            // call returns.
            visualizeBenchProcess();

            PartInfoAnim.GoBack();

            // Resets the boost state for the next run and disables this window's Continue, so a
            // second press cannot start another run.
            BACKButton.GetComponent<Button>().interactable = true;
            boosted = false;
            PartInfCONTINUE.GetComponent<Button>().interactable = false;

            // Hides all five boost labels, so the next part window starts without them.
            BoostText[0].gameObject.SetActive(false);
            BoostText[1].gameObject.SetActive(false);
            BoostText[2].gameObject.SetActive(false);
            BoostText[3].gameObject.SetActive(false);
            BoostText[4].gameObject.SetActive(false);
        }
        else
        {
            StartMiniGame();
        }
    }

    /// <summary>
    /// Opens a rival's PC window from the results. PlayerID indexes the ranked Opponents array as
    /// it stands after BenchmarkFinished, which is the same index as that rival's leaderboard row.
    /// </summary>
    public void CheckPC(int PlayerID)
    {
        OpponentID = PlayerID;

        RewardWindowAnim.GoBack();
        PCCheckWindowAnim.GoForward();

        // The window's parts are found by child index: child 0 is the title, child 1 holds budget
        // and score, and child 2 leads to the list of eleven part rows.
        PCCheckWindow.transform.GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].name + " PC";

        PCCheckWindow.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "Budget: " + Opponents[PlayerID].Budget;
        PCCheckWindow.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Score: " + Opponents[PlayerID].Score;

        GameObject[] Parts = new GameObject[11];

        for (int i = 0; i < 11; i++)
        {
            Parts[i] = PCCheckWindow.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject;
        }

        // Rows 6 to 10 are for extra sticks and start hidden.
        for (int i = 6; i < 11; i++)
        {
            Parts[i].SetActive(false);
        }

        // In each row, child 5 holds the part image and name, and child 3 holds two value texts.
        // Rows 0 to 5 show the card, CPU, drive, main RAM, board and PSU.
        Parts[0].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].GPU.GetComponent<Image>().sprite;
        Parts[0].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].GPU.GetComponentInChildren<Text>().text;
        Parts[0].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].GPU.ClockSpeed + " MHz";
        Parts[0].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].GPU.VRAM + " MB";

        Parts[1].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].CPU.GetComponent<Image>().sprite;
        Parts[1].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].CPU.GetComponentInChildren<Text>().text;
        Parts[1].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].CPU.Cores + "";
        Parts[1].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].CPU.ClockSpeed + " GHz";

        Parts[2].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].DATA.GetComponent<Image>().sprite;
        Parts[2].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].DATA.GetComponentInChildren<Text>().text;
        Parts[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].DATA.Storage + "";

        if (Opponents[PlayerID].DATA.StorageInGB)
        {
            Parts[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Parts[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text + " GB";
        }
        else
        {
            Parts[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Parts[2].transform.GetChild(3).GetChild(0).GetComponent<Text>().text + " TB";
        }
        if (Opponents[PlayerID].DATA.Type == "HDD")
        {
            Parts[2].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].DATA.Speed + " RPM";
        }
        else
        {
            Parts[2].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].DATA.Speed + " Mb/s";
        }

        Parts[3].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].RAM.GetComponent<Image>().sprite;
        Parts[3].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].RAM.GetComponentInChildren<Text>().text;
        Parts[3].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].RAM.Capacity + " GB";
        Parts[3].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].RAM.Frequency + " MHz";

        Parts[4].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].Motherboard.GetComponent<Image>().sprite;
        Parts[4].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].Motherboard.GetComponentInChildren<Text>().text;
        Parts[4].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].Motherboard.CPUSocket;
        Parts[4].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].Motherboard.DIMMType;

        Parts[5].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].PSU.GetComponent<Image>().sprite;
        Parts[5].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].PSU.GetComponentInChildren<Text>().text;
        Parts[5].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].PSU.MaximumPower + " W";

        // Extra sticks sit in AdditionalRAM from index 1, and stick i goes to row i + 4. Example:
        // an InsertedRAMCount of 3 shows AdditionalRAM[1] and [2] in rows 6 and 7.
        for (int i = 2; i <= Opponents[PlayerID].InsertedRAMCount; i++)
        {
            Parts[i + 4].SetActive(true);

            Parts[i + 4].transform.GetChild(5).GetChild(0).GetComponent<Image>().sprite = Opponents[PlayerID].AdditionalRAM[i - 1].GetComponent<Image>().sprite;
            Parts[i + 4].transform.GetChild(5).GetComponentInChildren<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].GetComponentInChildren<Text>().text;
            Parts[i + 4].transform.GetChild(3).GetChild(0).GetComponent<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].Capacity + " GB";
            Parts[i + 4].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = Opponents[PlayerID].AdditionalRAM[i - 1].Frequency + " MHz";
        }
    }

    /// <summary>
    /// Opens the info window for one part of the rival last opened with CheckPC. The slot codes
    /// match the part-type codes of OpenPartInfoWindow.
    /// </summary>
    public void CheckOpponentPart(int slot)
    {
        GameObject Part = this.gameObject;

        BACKButton.GetComponent<Button>().interactable = false;

        switch (slot)
        {
            case 1:
                Part = Opponents[OpponentID].GPU.gameObject;
                break;
            case 2:
                Part = Opponents[OpponentID].RAM.gameObject;
                break;
            case 3:
                Part = Opponents[OpponentID].Motherboard.gameObject;
                break;
            case 4:
                Part = Opponents[OpponentID].DATA.gameObject;
                break;
            case 5:
                Part = Opponents[OpponentID].PSU.gameObject;
                break;
            case 6:
                Part = Opponents[OpponentID].CPU.gameObject;
                break;
        }
        PCCheckWindowAnim.GoBack();
        PartInfoAnim.GoForward();



        OpenPartInfoWindow(Part);
    }

    /// <summary>
    /// Opens the info window for any part object; its tag decides what is shown.
    /// </summary>
    public void MoreInfo(GameObject Part)
    {
        OpenPartInfoWindow(Part);
    }

    /// <summary>
    /// Returns from a rival's PC window to the results window.
    /// </summary>
    public void GoBackFromPCCheck()
    {
        PCCheckWindowAnim.GoBack();
        RewardWindowAnim.GoForward();
    }

    /// <summary>
    /// Returns to the welcome window. The spawned part copies stay, and the next Continue spawns
    /// another set.
    /// </summary>
    public void BackFromBoost()
    {
        BoostWindowAnim.GoBack();
        WelcomeWindowAnim.GoForward();
    }

    /// <summary>
    /// The part window is shared by the boost step and the rival view; OpponentID tells which one
    /// to go back to.
    /// </summary>
    public void BackToBoost()
    {
        if (OpponentID != -1)
        {
            PCCheckWindowAnim.GoForward();
            PartInfoAnim.GoBack();
        }
        else
        {
            PartInfoAnim.GoBack();
            BoostWindowAnim.GoForward();
        }


    }

    /// <summary>
    /// Runs the benchmark without a mini-game, so the part copies keep their unboosted stats.
    /// </summary>
    public void SkipBoost()
    {
        BoostWindowAnim.GoBack();
        visualizeBenchProcess();
    }

    /// <summary>
    /// Called through Invoke once the animation reaches the score. It opens the results window and
    /// sets the NextDay flag for the save in PlayerPrefs.
    /// </summary>
    void BenchmarkScore()
    {
        scoreboardtxt.text = "Your Score:              " + Score + "\n";
        CancelInvoke("CycleScore");
        RewardWindowAnim.GoForward();

        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "NextDay", 1);
    }

    

    /// <summary>
    /// Scores every rival with the same methods and mode as the player, then ranks everyone.
    /// </summary>
    void BenchmarkOpponents()
    {
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (benchDependency != 3)
            {
                Opponents[i].ScoreCPU = BenchmarkCPU(Opponents[i].ScoreCPU, Opponents[i].CPU, false);
            }
            else
            {
                Opponents[i].ScoreCPU = BenchmarkCPUSingleCore(Opponents[i].ScoreCPU, Opponents[i].CPU, false);
            }
            Opponents[i].ScoreGPU = BenchmarkGPU(Opponents[i].ScoreGPU, Opponents[i].GPU, false);
            Opponents[i].ScoreRAM = BenchmarkRAM(Opponents[i].ScoreRAM, Opponents[i].RAM, false);
            // Each rival passes its own board, so its drive is capped by that board's SATA speed
            // rather than the player's.
            Opponents[i].ScoreDATA = BenchmarkDATA(Opponents[i].ScoreDATA, Opponents[i].DATA, false, Opponents[i].Motherboard);
            // BenchmarkRAM replaces the score passed in when the stick is present, so each extra
            // stick adds its own score. Example: a main stick of 5040 plus one extra of 4000 gives
            // 9040.
            for (int ii = 1; ii < Opponents[i].InsertedRAMCount; ii++)
            {
                Opponents[i].ScoreRAM += BenchmarkRAM(Opponents[i].ScoreRAM, Opponents[i].AdditionalRAM[ii], false);
            }

            // A rival has one card and one drive, with no multi-card or storage scaling. The CPU
            // and GPU weights match the player's formula for each mode.
            switch (benchDependency)
            {
                case 0:
                    Opponents[i].Score = Opponents[i].ScoreCPU + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 1:
                    Opponents[i].Score = Opponents[i].ScoreCPU * 3 + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 2:
                    Opponents[i].Score = Opponents[i].ScoreCPU + Opponents[i].ScoreGPU * 3 + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 3:
                    Opponents[i].Score = Opponents[i].ScoreCPU * 3 + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA;
                    break;
                case 4:
                    // Mode 4 divides by the rival's total part price. Example: 12000 points on a
                    // 300 build give 40.
                    Opponents[i].Score = (float)((Opponents[i].ScoreCPU + Opponents[i].ScoreGPU + Opponents[i].ScoreRAM + Opponents[i].ScoreDATA) / Opponents[i].Budget);
                    break;
                default:
                    break;
            }
        }

        BenchmarkFinished();
    }

    /// <summary>
    /// Ranks the rivals, fits the player in, fills the leaderboard, pays money and bitcoin for the
    /// place, saves highscores and records realPlace.
    /// </summary>
    void BenchmarkFinished()
    {
        //scoreboard finish
        //opponents benchmarking

        RewardWindow.SetActive(true);

        // The player's rank, kept separate from the animation's place field: 1 plus the number of
        // rivals with a strictly higher score, so a tie goes to the player.
        int place = 1;
        Opponent temp;

        // Swapping whenever entry i beats entry ii, over all pairs, leaves the rivals in falling
        // score order.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            for (int ii = 0; ii < BenchmarkInfo.Opponents; ii++)
            {
                if (Opponents[i].Score > Opponents[ii].Score)
                {
                    temp = Opponents[i];
                    Opponents[i] = Opponents[ii];
                    Opponents[ii] = temp;
                }
            }
        }

        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            if (Score < Opponents[i].Score)
            {
                place++;
            }
        }

        // The new array has one more entry than there are rivals. Entries from place - 1 on are
        // shifted down one, so the rival there also stays at place - 1, where the player's row
        // later overwrites the leaderboard text. Example: with five rivals r0 to r4 and place 3,
        // the array becomes r0, r1, r2, r2, r3, r4.
        Opponent[] tempOpponent = Opponents;
        Opponents = new Opponent[BenchmarkInfo.Opponents + 1];
        System.Array.Copy(tempOpponent, Opponents, BenchmarkInfo.Opponents + 1);
        for (int i = BenchmarkInfo.Opponents; i > place - 1; i--)
        {
            Opponents[i] = Opponents[i - 1];
        }

        // Rewards are read one place ahead of the row index, because they are stored by place
        // starting at 1.
        for (int i = 0; i < BenchmarkInfo.Opponents + 1; i++)
        {
            if (Opponents[i] != null)
            {
                LeaderboardBar[i].transform.GetChild(3).GetComponent<Text>().text = Opponents[i].Score + "";
                LeaderboardBar[i].transform.GetChild(2).GetComponent<Text>().text = Opponents[i].name + "";

                if (BenchmarkInfo.Reward[i + 1] != 0)
                {
                    LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text = BenchmarkInfo.Reward[i + 1] + " $";
                }
                else
                {
                    LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text = "-";

                }
                if (BenchmarkInfo.RewardBitcoin[i + 1] != 0)
                {
                    LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text = LeaderboardBar[i].transform.GetChild(1).GetComponent<Text>().text + " " + BenchmarkInfo.RewardBitcoin[i + 1] + " B";
                }
            }
        }

        // The player's row is written over the entry at place - 1, highlighted and named You.
        LeaderboardBar[place - 1].transform.GetChild(3).GetComponent<Text>().text = Score + "";
        LeaderboardBar[place - 1].GetComponent<Image>().color = Green;
        LeaderboardBar[place - 1].transform.GetChild(2).GetComponent<Text>().text = "You";


        //reward
        switch (place)
        {
            case 1:
                RewardText.text = "Congratulations you won!!!";
                break;
            case 2:
                RewardText.text = "You are 2nd";
                break;
            case 3:
                RewardText.text = "You are 3rd";
                break;
            case 4:
                RewardText.text = "You are 4th";
                break;
            case 5:
                RewardText.text = "You are 5th";
                break;
            case 6:
                RewardText.text = "You are 6th";
                break;
            default:
                break;
        }

        // Money for the place is paid here, before the bar animation runs. Places past the listed
        // rewards pay 0.
        AllItems.instance.money += BenchmarkInfo.Reward[place];
        AllItems.instance.SaveMoney();


        RewardText2.text = "Reward: " + BenchmarkInfo.Reward[place] + " $";
        if (BenchmarkInfo.RewardBitcoin[place] != 0)
        {
            RewardBitcoinText.text = BenchmarkInfo.RewardBitcoin[place] + " B";
            AllItems.instance.Bitcoins += BenchmarkInfo.RewardBitcoin[place];
            AllItems.instance.SaveBitcoins();
        }

        // A new best for this event is shown and stored under the same key StartWindow reads.
        if (Score > BenchHighscore)
        {
            RewardHighscoreTxt.text = Score.ToString();
            NewHighscore.gameObject.SetActive(true);
            PlayerPrefs.SetFloat(AllItems.instance.currentSaveName + "BenchHighscore" + BenchmarkInfo.EventID , Score);
        }
        else
        {
            RewardHighscoreTxt.text = BenchHighscore.ToString();
        }

        // The chosen PC's own best score is kept separately and saved when beaten.
        float buildHighscores = AllItems.instance.otherData.build_stat_highscore[selectedPC];

        if (Score > buildHighscores)
        {
            AllItems.instance.otherData.build_stat_highscore[selectedPC] = Score;
            AllItems.instance.SaveOtherData();
        }

        PartInfCONTINUE.SetActive(false);

        // The player's row has no rival to inspect, so its check button is hidden.
        CheckPCButtons[place - 1].SetActive(false);

        realPlace = place;
    }

    /// <summary>
    /// Pays the place reward a second time and shows the doubled amount. Example: in first place at
    /// an event paying 8, the player gets 8 more and sees 16.
    /// </summary>
    public void DoubleReward()
    {
        AllItems.instance.money += BenchmarkInfo.Reward[realPlace];
        RewardText2.text = "Reward: " + BenchmarkInfo.Reward[realPlace] * 2 + " $";
        AllItems.instance.SaveMoney();
    }

    /// <summary>
    /// Scores one card. Four times the clock plus three times the shader cores, each scaled by an
    /// architecture factor, are added to eleven times the bandwidth scaled by VRAM size and memory
    /// type. That sum, plus the incoming score, is halved.
    /// </summary>
    int BenchmarkGPU(int scoreGPU, GraphicsCardInfo gpu, bool yourScore)
    {

        bool moduleWorking = false;

        // The player's cards are passed only when present. A rival's missing card returns the
        // incoming score unchanged.
        if (yourScore)
        {
            moduleWorking = true;
        }
        if (!yourScore)
        {
            if (gpu != null)
            {
                moduleWorking = true;
            }
            else
            {
                moduleWorking = false;
            }
        }
        if (moduleWorking)
        {
            int speed = gpu.ClockSpeed * 4;
            int shaders = gpu.ShaderCores * 3;

            // Each scaling step truncates to int. Unknown architectures keep both base values.
            switch (gpu.Architecture)
            {
                case "TeraScale1":
                    shaders = shaders;
                    break;
                case "Tesla":
                    shaders = (int)(shaders * 4.4);
                    speed = (int)(speed * 1.3);
                    break;
                case "TeslaV2":
                    shaders = (int)(shaders * 1.3);
                    speed = (int)(speed * 1.15);
                    break;
                case "TeraScale2":
                    shaders = (int)(shaders * 1.11);
                    speed = (int)(speed * 1.15);
                    break;
                case "Fermi":
                    shaders = (int)(shaders * 4.4);
                    speed = (int)(speed * 1.3);
                    break;
                case "TeraScale3":
                    shaders = (int)(shaders * 1.19);
                    speed = (int)(speed * 1.2);
                    break;
                case "GCN1stGen":
                    shaders = (int)(shaders * 1.24);
                    speed = (int)(speed * 1.3);
                    break;
                case "GCN2ndGen":
                    shaders = (int)(shaders * 1.28);
                    speed = (int)(speed * 1.33);
                    break;
                case "Kepler":
                    shaders = (int)(shaders * 2.3);
                    speed = (int)(speed * 1.36);
                    break;
                case "GCN3rdGen":
                    shaders = (int)(shaders * 1.3);
                    speed = (int)(speed * 1.36);
                    break;
                case "GCN4thGen":
                    shaders = (int)(shaders * 1.3);
                    speed = (int)(speed * 1.4);
                    break;
                case "Maxwell":
                    shaders *= 2;
                    speed = (int)(speed * 1.8);
                    break;
                case "Pascal":
                    shaders *= 3;
                    speed = (int)(speed * 1.8);
                    break;
                case "GCN5thGen":
                    shaders = (int)(shaders * 2.55);
                    speed = (int)(speed * 1.8);
                    break;
                case "Volta":
                    shaders = (int)(shaders * 3.2);
                    speed = (int)(speed * 1.9);
                    break;
                default:
                    break;
            }

            scoreGPU += speed;
            scoreGPU += shaders;

            // Example: clock 600, 112 cores, factors 4.4 and 1.3, bandwidth 57, 512 MB and a
            // memory factor of 1.5 give speed 3120, shaders 1478, and vram 627 then 940. From a
            // start of 0 this yields (3120 + 1478 + 940) / 2 = 2769.
            int vram = gpu.Bandwidth * 11;
            // VRAM sizes are matched exactly in MB. An unlisted size logs an error and keeps the
            // bandwidth value unscaled.
            switch (gpu.VRAM)
            {
                case 512:
                    vram = vram;
                    break;
                case 768:
                    vram = (int)(vram * 1.13);
                    break;
                case 896:
                    vram = (int)(vram * 1.15);
                    break;
                case 1024:
                    vram = (int)(vram * 1.25);
                    break;
                case 1536:
                    vram = (int)(vram * 1.3);
                    break;
                case 1792:
                    vram = (int)(vram * 1.33);
                    break;
                case 2048:
                    vram = (int)(vram * 1.38);
                    break;
                case 3072:
                    vram = (int)(vram * 1.42);
                    break;
                case 4096:
                    vram = (int)(vram * 1.46);
                    break;
                case 5120:
                    vram = (int)(vram * 1.49);
                    break;
                case 6144:
                    vram = (int)(vram * 1.52);
                    break;
                case 8192:
                    vram = (int)(vram * 1.58);
                    break;
                case 11264:
                    vram = (int)(vram * 1.62);
                    break;
                case 12288:
                    vram = (int)(vram * 1.65);
                    break;
                case 16384:
                    vram = (int)(vram * 1.71);
                    break;
                case 24576:
                    vram = (int)(vram * 1.87);
                    break;
                case 32768:
                    vram *= 2;
                    break;
                default:
                    Debug.LogError("Unspecified GPU VRAM!!! " + gpu.VRAM);
                    break;
            }

            // An unknown memory type logs an error and leaves the value as it is.
            switch (gpu.MemoryType)
            {
                case "DDR3":
                    vram = vram;
                    break;
                case "DDR2":
                    vram = (int)(vram * 1.1);
                    break;
                case "GDDR2":
                    vram = (int)(vram * 1.25);
                    break;
                case "GDDR3":
                    vram = (int)(vram * 1.5);
                    break;
                case "GDDR5":
                    vram = (int)(vram * 1.8);
                    break;
                case "GDDR5X":
                    vram = (int)(vram * 2.2);
                    break;
                case "HBM":
                    vram = (int)(vram * 2.2);
                    break;
                case "HBM2":
                    vram = (int)(vram * 2.4);
                    break;
                default:
                    Debug.LogError("Unspecified GPU Memory Type!!!");
                    break;
            }
            scoreGPU += vram;
            scoreGPU /= 2;

        }


        return scoreGPU;
    }

    /// <summary>
    /// Scores one drive and adds it to the incoming score.
    /// </summary>
    int BenchmarkDATA(int scoreDATA, DATAInfo data, bool yourScore, MotherboardInfo board = null)
    {
        bool moduleWorking = false;

        if (yourScore)
        {
            moduleWorking = true;
        }
        if (!yourScore)
        {
            if (data != null)
            {
                moduleWorking = true;
            }
            else
            {
                moduleWorking = false;
            }
        }

        int sata = 0;

        if (moduleWorking)
        {
            if (data.Type == "HDD")
            {
                // Example: a 7200 RPM drive gives 7200 / 70 = 102 points.
                scoreDATA += (int)(data.Speed / 70);
            }
            else
            {
                // Other drives are limited by the SATA speed of their own board (a rival's, else the
                // Motherboard field): 200, 400 or 750. An unknown SATA string leaves the limit at 0.
                switch ((board ?? Motherboard).SATA)
                {
                    case "SATA 1":
                        sata = 200;
                        break;
                    case "SATA 2":
                        sata = 400;
                        break;
                    case "SATA 3":
                        sata = 750;
                        break;
                    default:
                        break;
                }
                // The drive counts at the lower of its speed and the SATA limit, times 0.9.
                // Example: speed 550 on a 400 limit gives 360, and speed 300 on a 750 limit gives
                // 270.
                if (sata < data.Speed)
                {
                }
                else
                {
                    sata = (int)data.Speed;
                }
                scoreDATA += (int)(sata * 0.9);
            }
        }


        return scoreDATA;
    }

    /// <summary>
    /// Scores a CPU from clock × 1000, scaled by core count, hyperthreading (×1.22), turbo (×1.12)
    /// and a socket factor, then cut to 70%. The incoming score is replaced, not added to.
    /// </summary>
    int BenchmarkCPU(int scoreCPU, ProcessorInfo cpu, bool yourScore)
    {
        bool moduleWorking = false;

        if (yourScore)
        {
            moduleWorking = true;
        }
        if (!yourScore)
        {
            if (cpu != null)
            {
                moduleWorking = true;
            }
            else
            {
                moduleWorking = false;
            }
        }
        if (moduleWorking)
        {
            // Example: 3.4 GHz, 4 cores, both features and a socket factor of 1.18 give 3400 × 3.6
            // = 12240, then 14932, 16723 and 19733; 70% of that is 13813.
            scoreCPU = (int)(cpu.ClockSpeed * 1000d);

            // Core counts not listed log an error and keep the single-core value.
            switch (cpu.Cores)
            {
                case 1:
                    scoreCPU = scoreCPU;
                    break;
                case 2:
                    scoreCPU *= 2;
                    break;
                case 3:
                    scoreCPU = (int)(scoreCPU * 2.8);
                    break;
                case 4:
                    scoreCPU = (int)(scoreCPU * 3.6);
                    break;
                case 6:
                    scoreCPU = (int)(scoreCPU * 4.8);
                    break;
                case 8:
                    scoreCPU *= 6;
                    break;
                case 10:
                    scoreCPU = (int)(scoreCPU * 7.7);
                    break;
                case 12:
                    scoreCPU = (int)(scoreCPU * 9.2);
                    break;
                case 14:
                    scoreCPU = (int)(scoreCPU * 9.7);
                    break;
                case 15:
                    scoreCPU = (int)(scoreCPU * 10.2);
                    break;
                case 16:
                    scoreCPU = (int)(scoreCPU * 11.2);
                    break;
                case 18:
                    scoreCPU = (int)(scoreCPU * 12.2);
                    break;
                case 20:
                    scoreCPU *= 13;
                    break;
                case 22:
                    scoreCPU *= 14;
                    break;
                case 28:
                    scoreCPU *= 16;
                    break;
                default:
                    Debug.LogError("Unspecified CPU Cores!!! " + cpu.Cores);
                    break;
            }

            if (cpu.Hyperthreading)
            {
                scoreCPU = (int)(scoreCPU * 1.22f);
            }
            if (cpu.TurboBoost)
            {
                scoreCPU = (int)(scoreCPU * 1.12f);
            }

            switch (cpu.Socket)
            {
                case "A":
                    scoreCPU = (int)(scoreCPU * 0.95);
                    break;
                case "754":
                    scoreCPU = scoreCPU;
                    break;
                case "939":
                    scoreCPU = (int)(scoreCPU * 1.03);
                    break;
                case "LGA775":
                    scoreCPU = (int)(scoreCPU * 1.07);
                    break;
                case "AM2":
                    scoreCPU = (int)(scoreCPU * 1.08);
                    break;
                case "AM2+":
                    scoreCPU = (int)(scoreCPU * 1.1);
                    break;
                case "LGA1366":
                    scoreCPU = (int)(scoreCPU * 1.1);
                    break;
                case "AM3":
                    scoreCPU = (int)(scoreCPU * 1.14);
                    break;
                case "LGA1156":
                    scoreCPU = (int)(scoreCPU * 1.14);
                    break;
                case "LGA1567":
                    scoreCPU = (int)(scoreCPU * 1.16);
                    break;
                case "LGA1155":
                    scoreCPU = (int)(scoreCPU * 1.18);
                    break;
                case "AM3+":
                    scoreCPU = (int)(scoreCPU * 1.18);
                    break;
                case "LGA2011-v1":
                    scoreCPU = (int)(scoreCPU * 1.21);
                    break;
                case "LGA1356":
                    scoreCPU = (int)(scoreCPU * 1.19);
                    break;
                case "LGA1150":
                    scoreCPU = (int)(scoreCPU * 1.23);
                    break;
                case "LGA2011-v3":
                    scoreCPU = (int)(scoreCPU * 1.24);
                    break;
                case "LGA1151":
                    scoreCPU = (int)(scoreCPU * 1.249);
                    break;
                case "AM4":
                    scoreCPU = (int)(scoreCPU * 1.302);
                    break;
                case "LGA2066":
                    scoreCPU = (int)(scoreCPU * 1.352);
                    break;
                case "TR4":
                    scoreCPU = (int)(scoreCPU * 1.338);
                    break;
                default:
                    Debug.LogError("Unspecified CPU Socket Type!!! " + cpu.Socket);
                    break;
            }
        }

        // The 70% cut also applies when a rival has no CPU, to whatever score came in.
        return (int)(scoreCPU * 0.7f);
    }

    /// <summary>
    /// Single-core score for mode 3: clock × 1000 is added to the incoming score, divided by 1.6
    /// with hyperthreading, multiplied by 1.2 with turbo, then divided by 3. Example: 3.4 GHz with
    /// both features gives 3400 / 1.6 = 2125, then 2550, then 850; mode 3 counts that three times.
    /// </summary>
    int BenchmarkCPUSingleCore(int scoreCPU, ProcessorInfo cpu, bool yourScore)
    {
        bool moduleWorking = false;

        if (yourScore)
        {
            moduleWorking = true;
        }
        if (!yourScore)
        {
            if (cpu != null)
            {
                moduleWorking = true;
            }
            else
            {
                moduleWorking = false;
            }
        }
        if (moduleWorking)
        {
            scoreCPU += (int)(1000d * cpu.ClockSpeed);

            if (cpu.Hyperthreading)
            {
                scoreCPU = (int)(scoreCPU / 1.6f);
            }
            if (cpu.TurboBoost)
            {
                scoreCPU = (int)(scoreCPU * 1.2f);
            }

            // The socket matters only for the error log: listed sockets change nothing, and any
            // other logs an error.
            switch (cpu.Socket)
            {
                case "LGA775":
                    break;
                case "LGA1155":
                    break;
                case "LGA1150":
                    break;
                case "LGA1151":
                    break;
                case "754":
                    break;
                case "939":
                    break;
                case "A":
                    break;
                case "AM2":
                    break;
                case "AM2+":
                    break;
                case "AM3":
                    break;
                case "AM3+":
                    break;
                case "AM4":
                    break;
                default:
                    Debug.LogError("Unspecified CPU Socket Type!!!");
                    break;
            }

            scoreCPU /= 3;
        }


        return scoreCPU;
    }

    /// <summary>
    /// Scores one stick from its frequency, scaled by memory type and capacity. The incoming score
    /// is replaced when the stick is present and returned unchanged otherwise.
    /// </summary>
    int BenchmarkRAM(int scoreRAM, RAMInfo ram, bool yourScore)
    {
        bool moduleWorking = false;

        if (yourScore)
        {
            moduleWorking = true;
        }
        if (!yourScore)
        {
            if (ram != null)
            {
                moduleWorking = true;
            }
            else
            {
                moduleWorking = false;
            }
        }
        if (moduleWorking)
        {
            // Example: a DDR3 stick at 1600 with capacity 8 gives 1600 × 2.5 = 4000, then × 1.26 =
            // 5040.
            scoreRAM = (ram.Frequency);

            // EDO, FPM and unknown types keep the bare frequency.
            switch (ram.Type)
            {
                case "EDO":
                    break;
                case "FPM":
                    break;
                case "SDRAM":
                    scoreRAM = (int)(scoreRAM * 0.5f);
                    break;
                case "DDR":
                    scoreRAM = scoreRAM;
                    break;
                case "DDR2":
                    scoreRAM *= 2;
                    break;
                case "DDR3":
                    scoreRAM = (int)(scoreRAM * 2.5f);
                    break;
                case "DDR4":
                    scoreRAM = (int)(scoreRAM * 2.9f);
                    break;
                default:
                    break;
            }

            // Capacity 512 is its own case next to the small whole numbers; the other listed
            // values scale by their factors.
            switch (ram.Capacity)
            {
                case 512:
                    scoreRAM = (int)(scoreRAM * 0.9f);
                    break;
                case 1:
                    scoreRAM = (int)(scoreRAM * 0.95f);
                    break;
                case 2:
                    scoreRAM = scoreRAM;
                    break;
                case 3:
                    scoreRAM = (int)(scoreRAM * 1.06f);
                    break;
                case 4:
                    scoreRAM = (int)(scoreRAM * 1.15f);
                    break;
                case 8:
                    scoreRAM = (int)(scoreRAM * 1.26f);
                    break;
                case 16:
                    scoreRAM = (int)(scoreRAM * 1.46f);
                    break;
                case 32:
                    scoreRAM = (int)(scoreRAM * 1.56f);
                    break;
                default:
                    Debug.LogError("Unknown RAM capacity!!!");
                    // An unlisted capacity logs an error and adds 1002 points per unit. Example:
                    // capacity 64 adds 64128.
                    scoreRAM += ram.Capacity * 1002;
                    break;
            }
        }

        return scoreRAM;

    }

    /// <summary>
    /// Builds the pool of PSUs a rival may get: released on or before the current in-game date and,
    /// under a limit, priced within it. The pool is sorted by rising price and cached, and each
    /// rival gets a random entry.
    /// </summary>
    private void GetOpponentAvailablePSU()
    {
        int availablePartCount = 0;

        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        double price = 0;

        // Catalogue entry 0 is never offered; both passes start at 1.
        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.PSUPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                // The release date is compared by year, then month, then day, so a part released
                // today counts.
                if (RD.year < year)
                {
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            availablePartCount++;
                        }
                    }
                }
            }
        }

        // The first pass counts and the second fills arrays of that size, so both passes must
        // apply the same tests.
        GameObject[] AvailablePartsPrefabs = new GameObject[availablePartCount];
        double[] AvailablePartsPrices = new double[availablePartCount + 1];
        availablePartCount = 0;

        for (int i = 1; i < ItemPref.PSUPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.PSUPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.PSUPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {
                    AvailablePartsPrefabs[availablePartCount] = ItemPref.PSUPrefabs[i];
                    AvailablePartsPrices[availablePartCount] = price;
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        AvailablePartsPrefabs[availablePartCount] = ItemPref.PSUPrefabs[i];
                        AvailablePartsPrices[availablePartCount] = price;
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            AvailablePartsPrefabs[availablePartCount] = ItemPref.PSUPrefabs[i];
                            AvailablePartsPrices[availablePartCount] = price;
                            availablePartCount++;
                        }
                    }
                }
            }
        }

        // Swapping whenever entry i is cheaper than entry ii, over all pairs, sorts the pool by
        // rising price; each prefab moves with its price.
        for (int i = 0; i < AvailablePartsPrefabs.Length; i++)
        {
            for (int ii = 0; ii < AvailablePartsPrefabs.Length; ii++)
            {
                if (AvailablePartsPrices[i] < AvailablePartsPrices[ii])
                {
                    double priceTemp = AvailablePartsPrices[i];
                    AvailablePartsPrices[i] = AvailablePartsPrices[ii];
                    AvailablePartsPrices[ii] = priceTemp;

                    GameObject prefabTemp = AvailablePartsPrefabs[i];
                    AvailablePartsPrefabs[i] = AvailablePartsPrefabs[ii];
                    AvailablePartsPrefabs[ii] = prefabTemp;
                }
            }
        }

        AvailablePSUPrefs = AvailablePartsPrefabs;
        availablePartCountPSU = availablePartCount;


        // Every rival draws uniformly from the whole pool, so the pool needs at least one entry.
        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentPSU(availablePartCount, AvailablePartsPrefabs, i);
        }
    }

    /// <summary>
    /// Gives one rival a random PSU from the pool and adds its aged price to the rival's Budget;
    /// PSUPrice records the same price.
    /// </summary>
    private void GetOpponentPSU(int availablePartCount, GameObject[] AvailablePSUPref, int OpponentID)
    {
        int rand = Random.Range(0, availablePartCount);

        Opponents[OpponentID].PSU = AvailablePSUPref[rand].GetComponent<PSUInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].PSU.gameObject);
        Opponents[OpponentID].PSUPrice = GetNewPrice(Opponents[OpponentID].PSU.gameObject);
    }

    /// <summary>
    /// Rebuilds AllItems' available item lists, one per item category, each holding the items
    /// released on or before the current in-game date.
    /// </summary>
    private void GetAvailableParts()
    {
        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        AllItems.instance.AvailableItems.Clear();

        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            AllItems.instance.AvailableItems.Add(new List<Item>());
        }

        for (int ii = 0; ii < AllItems.instance.allItems.Count; ii++)
        {
            if (AllItems.instance.allItems[ii].Length != 0)
            {
                for (int jj = 0; jj < AllItems.instance.allItems[ii].Length; jj++)
                {
                    Item i = AllItems.instance.allItems[ii][jj];
                    // releaseDate packs the date as year × 10000 + month × 100 + day, which
                    // division and remainder take apart.
                    int checkYear = i.releaseDate / 10000;
                    int checkMonth = i.releaseDate / 100 % 100;
                    int checkDay = i.releaseDate % 100;

                    if (checkYear < year)
                    {
                        AllItems.instance.AvailableItems[ii].Add(i);
                    }
                    else if (checkYear == year)
                    {
                        if (checkMonth < month)
                        {
                            AllItems.instance.AvailableItems[ii].Add(i);
                        }
                        else if (checkMonth == month)
                        {
                            if (checkDay <= day)
                            {
                                AllItems.instance.AvailableItems[ii].Add(i);
                            }
                        }
                    }
                }

                int yearsPassed = AllItems.instance.otherData.year - 2003;

                int min = 1;

                min = yearsPassed / 2 - 1;

                int itemsToRemove = Random.Range(min, yearsPassed);

                int rand = AllItems.instance.AvailableItems[ii].Count;
                for (int iii = 0; iii < itemsToRemove; iii++)
                {
                    rand = Random.Range(0, AllItems.instance.AvailableItems[ii].Count);    
                }
            }
        }
    }

    /// <summary>
    /// Same two-pass date and budget filter as the PSU pool, over the card prefabs. The pool is
    /// sorted by rising price and cached for Start's rebuilds.
    /// </summary>
    private void GetOpponentAvailableGPU()
    {
        int availablePartCount = 0;

        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        double price = 0;

        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.GPUPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            availablePartCount++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailablePartsPrefabs = new GameObject[availablePartCount];
        double[] AvailablePartsPrices = new double[availablePartCount + 1];
        availablePartCount = 0;

        for (int i = 1; i < ItemPref.GPUPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.GPUPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.GPUPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {
                    AvailablePartsPrefabs[availablePartCount] = ItemPref.GPUPrefabs[i];
                    AvailablePartsPrices[availablePartCount] = price;
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        AvailablePartsPrefabs[availablePartCount] = ItemPref.GPUPrefabs[i];
                        AvailablePartsPrices[availablePartCount] = price;
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            AvailablePartsPrefabs[availablePartCount] = ItemPref.GPUPrefabs[i];
                            AvailablePartsPrices[availablePartCount] = price;
                            availablePartCount++;
                        }
                    }
                }
            }

        }

        for (int i = 0; i < AvailablePartsPrefabs.Length; i++)
        {
            for (int ii = 0; ii < AvailablePartsPrefabs.Length; ii++)
            {
                if (AvailablePartsPrices[i] < AvailablePartsPrices[ii])
                {
                    double priceTemp = AvailablePartsPrices[i];
                    AvailablePartsPrices[i] = AvailablePartsPrices[ii];
                    AvailablePartsPrices[ii] = priceTemp;

                    GameObject prefabTemp = AvailablePartsPrefabs[i];
                    AvailablePartsPrefabs[i] = AvailablePartsPrefabs[ii];
                    AvailablePartsPrefabs[ii] = prefabTemp;
                }
            }
        }

        AvailableGPUPrefs = AvailablePartsPrefabs;
        availablePartCountGPU = availablePartCount;


        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentGPU(availablePartCount, AvailablePartsPrefabs, i);
        }
    }

    /// <summary>
    /// Draws a random card for one rival; Budget grows by its aged price.
    /// </summary>
    private void GetOpponentGPU(int availablePartCount, GameObject[] AvailableGPUPref, int OpponentID)
    {
        int rand = Random.Range(0, availablePartCount);

        Opponents[OpponentID].GPU = AvailableGPUPref[rand].GetComponent<GraphicsCardInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].GPU.gameObject);
        Opponents[OpponentID].GPUPrice = GetNewPrice(Opponents[OpponentID].GPU.gameObject);
    }

    /// <summary>
    /// Same filter over the CPU prefabs, without a price sort. The pool stays in catalogue order,
    /// which does not change the uniform draw.
    /// </summary>
    private void GetOpponentAvailableCPU()
    {
        int availablePartCount = 0;

        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        double price = 0;

        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.CPUPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {

                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {

                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {

                            availablePartCount++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailablePartsPrefabs = new GameObject[availablePartCount];
        availablePartCount = 0;

        for (int i = 1; i < ItemPref.CPUPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.CPUPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.CPUPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {
                    AvailablePartsPrefabs[availablePartCount] = ItemPref.CPUPrefabs[i];
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        AvailablePartsPrefabs[availablePartCount] = ItemPref.CPUPrefabs[i];
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            AvailablePartsPrefabs[availablePartCount] = ItemPref.CPUPrefabs[i];
                            availablePartCount++;
                        }
                    }
                }
            }
        }

        AvailableCPUPrefs = AvailablePartsPrefabs;
        availablePartCountCPU = availablePartCount;


        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentCPU(availablePartCount, AvailablePartsPrefabs, i);
        }
    }

    /// <summary>
    /// Draws a random CPU for one rival. Its socket decides which boards GetOpponentMOBO can pick.
    /// </summary>
    private void GetOpponentCPU(int availablePartCount, GameObject[] AvailableCPUPref, int OpponentID)
    {
        int rand = Random.Range(0, availablePartCount);

        Opponents[OpponentID].CPU = AvailableCPUPref[rand].GetComponent<ProcessorInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].CPU.gameObject);
        Opponents[OpponentID].CPUPrice = GetNewPrice(Opponents[OpponentID].CPU.gameObject);
    }

    /// <summary>
    /// Same filter and price sort over the RAM prefabs. Rivals draw from it only through
    /// GetOpponentRAM, which narrows it to their board's type.
    /// </summary>
    private void GetOpponentAvailableRAM()
    {
        int availablePartCount = 0;

        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        double price = 0;

        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.RAMPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            availablePartCount++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailablePartsPrefabs = new GameObject[availablePartCount];
        double[] AvailablePartsPrices = new double[availablePartCount + 1];
        availablePartCount = 0;

        for (int i = 1; i < ItemPref.RAMPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.RAMPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.RAMPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {
                    AvailablePartsPrefabs[availablePartCount] = ItemPref.RAMPrefabs[i];
                    AvailablePartsPrices[availablePartCount] = price;
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        AvailablePartsPrefabs[availablePartCount] = ItemPref.RAMPrefabs[i];
                        AvailablePartsPrices[availablePartCount] = price;
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            AvailablePartsPrefabs[availablePartCount] = ItemPref.RAMPrefabs[i];
                            AvailablePartsPrices[availablePartCount] = price;
                            availablePartCount++;
                        }
                    }
                }
            }
        }

        for (int i = 0; i < AvailablePartsPrefabs.Length; i++)
        {
            for (int ii = 0; ii < AvailablePartsPrefabs.Length; ii++)
            {
                if (AvailablePartsPrices[i] < AvailablePartsPrices[ii])
                {
                    double priceTemp = AvailablePartsPrices[i];
                    AvailablePartsPrices[i] = AvailablePartsPrices[ii];
                    AvailablePartsPrices[ii] = priceTemp;

                    GameObject prefabTemp = AvailablePartsPrefabs[i];
                    AvailablePartsPrefabs[i] = AvailablePartsPrefabs[ii];
                    AvailablePartsPrefabs[ii] = prefabTemp;
                }
            }
        }

        AvailableRAMPrefs = AvailablePartsPrefabs;
        availablePartCountRAM = availablePartCount;


        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            // Slot 0 is the main stick, whose price is added to Budget at once.
            GetOpponentRAM(availablePartCount, AvailablePartsPrefabs, i, 0);
        }
    }

    /// <summary>
    /// Narrows the RAM pool to sticks whose type equals the rival's board DIMM type and draws one.
    /// Slot 0 sets the main stick and adds its price; other slots fill AdditionalRAM and its price
    /// only, leaving Budget to the caller after its limit check.
    /// </summary>
    private void GetOpponentRAM(int availablePartCount, GameObject[] AvailableRAMPref, int OpponentID, int slotID)
    {
        // Sized to the full pool, since at most every stick can match. Entries past the match
        // count stay null and are never drawn.
        GameObject[] OpponentPossibleRAM = new GameObject[availablePartCount];
        availablePartCount = 0;

        for (int i = 0; i < AvailableRAMPref.Length; i++)
        {
            if (Opponents[OpponentID].Motherboard.DIMMType == AvailableRAMPref[i].GetComponent<RAMInfo>().Type)
            {
                OpponentPossibleRAM[availablePartCount] = AvailableRAMPref[i];
                if (AllItems.instance.debug)
                {
                    Debug.Log(OpponentPossibleRAM[availablePartCount].name);
                }
                availablePartCount++;
            }
        }
        // The draw covers the matches only, so the board must accept at least one stick in the
        // pool.
        int rand = Random.Range(0, availablePartCount);

        if (AllItems.instance.debug)
        {
            Debug.Log(">>>>>>>" + rand + ": " + availablePartCount);
        }

        if(slotID == 0)
        {
            Opponents[OpponentID].RAM = OpponentPossibleRAM[rand].GetComponent<RAMInfo>();
            Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].RAM.gameObject);
            Opponents[OpponentID].RAMPrice = GetNewPrice(Opponents[OpponentID].RAM.gameObject);
        }
        else
        {
            Opponents[OpponentID].AdditionalRAM[slotID] = OpponentPossibleRAM[rand].GetComponent<RAMInfo>();
            Opponents[OpponentID].AdditionalRAMPrice[slotID] = GetNewPrice(Opponents[OpponentID].AdditionalRAM[slotID].gameObject);
            
        }
    }

    /// <summary>
    /// Same filter over the storage prefabs, without a price sort.
    /// </summary>
    private void GetOpponentAvailableDATA()
    {
        int availablePartCount = 0;

        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        double price = 0;

        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.DATAPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {

                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {

                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {

                            availablePartCount++;
                        }
                    }
                }
            }
        }

        GameObject[] AvailablePartsPrefabs = new GameObject[availablePartCount];
        availablePartCount = 0;

        for (int i = 1; i < ItemPref.DATAPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.DATAPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.DATAPrefabs[i]);

            bool budgetCheck = false;


            if (BenchmarkInfo.BudgetLimit == 0)
            {
                budgetCheck = true;
            }
            else if (price <= BenchmarkInfo.BudgetLimit)
            {
                budgetCheck = true;
            }

            if (budgetCheck)
            {
                if (RD.year < year)
                {
                    AvailablePartsPrefabs[availablePartCount] = ItemPref.DATAPrefabs[i];
                    availablePartCount++;
                }
                else if (RD.year == year)
                {
                    if (RD.month < month)
                    {
                        AvailablePartsPrefabs[availablePartCount] = ItemPref.DATAPrefabs[i];
                        availablePartCount++;
                    }
                    else if (RD.month == month)
                    {
                        if (RD.day <= day)
                        {
                            AvailablePartsPrefabs[availablePartCount] = ItemPref.DATAPrefabs[i];
                            availablePartCount++;
                        }
                    }
                }

            }

        }

        AvailableDATAPrefs = AvailablePartsPrefabs;
        availablePartCountDATA = availablePartCount;


        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentDATA(availablePartCount, AvailablePartsPrefabs, i);
        }
    }

    /// <summary>
    /// Draws a random drive for one rival and adds its aged price to Budget.
    /// </summary>
    private void GetOpponentDATA(int availablePartCount, GameObject[] AvailableDATAPref, int OpponentID)
    {
        int rand = Random.Range(0, availablePartCount);

        Opponents[OpponentID].DATA = AvailableDATAPref[rand].GetComponent<DATAInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].DATA.gameObject);
        Opponents[OpponentID].DATAPrice = GetNewPrice(Opponents[OpponentID].DATA.gameObject);
    }

    /// <summary>
    /// Filters boards by release date only. No budget test applies, so under a limit a costly board
    /// can push a build over the limit and cause a rebuild in Start.
    /// </summary>
    private void GetOpponentAvailableMOBO()
    {
        int availablePartCount = 0;

        int year = AllItems.instance.otherData.year;
        int month = AllItems.instance.otherData.month;
        int day = AllItems.instance.otherData.day;

        double price = 0;

        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.MOBOPrefabs[i]);

            // The price is computed but does not affect which boards qualify.
            if (RD.year < year)
            {
                availablePartCount++;
            }
            else if (RD.year == year)
            {
                if (RD.month < month)
                {
                    availablePartCount++;
                }
                else if (RD.month == month)
                {
                    if (RD.day <= day)
                    {
                        availablePartCount++;
                    }
                }
            }
        }

        GameObject[] AvailablePartsPrefabs = new GameObject[availablePartCount];
        availablePartCount = 0;

        for (int i = 1; i < ItemPref.MOBOPrefabs.Length; i++)
        {
            ReleaseDate RD = ItemPref.MOBOPrefabs[i].GetComponent<ReleaseDate>();

            price = GetNewPrice(ItemPref.MOBOPrefabs[i]);

            if (RD.year < year)
            {
                AvailablePartsPrefabs[availablePartCount] = ItemPref.MOBOPrefabs[i];
                availablePartCount++;
            }
            else if (RD.year == year)
            {
                if (RD.month < month)
                {
                    AvailablePartsPrefabs[availablePartCount] = ItemPref.MOBOPrefabs[i];
                    availablePartCount++;
                }
                else if (RD.month == month)
                {
                    if (RD.day <= day)
                    {
                        AvailablePartsPrefabs[availablePartCount] = ItemPref.MOBOPrefabs[i];
                        availablePartCount++;
                    }
                }
            }
        }

        AvailableMOBOPrefs = AvailablePartsPrefabs;
        availablePartCountMOBO = availablePartCount;


        for (int i = 0; i < BenchmarkInfo.Opponents; i++)
        {
            GetOpponentMOBO(availablePartCount, AvailablePartsPrefabs, i);
        }
    }

    /// <summary>
    /// Narrows the board pool to those that fit the rival's CPU socket and draws one, adding its
    /// price to Budget.
    /// </summary>
    private void GetOpponentMOBO(int availablePartCount, GameObject[] AvailableMOBOPref, int OpponentID)
    {
        GameObject[] OpponentPossibleMOBO = new GameObject[availablePartCount];
        availablePartCount = 0;

        for (int i = 0; i < AvailableMOBOPref.Length; i++)
        {
            bool socketMatches = false;

            // A board fits on an exact socket match, or on one of four listed cross matches
            // between related socket strings.
            if (Opponents[OpponentID].CPU.Socket == AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket)
            {
                socketMatches = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM3" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM3+")
            {
                socketMatches = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM2+" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2")
            {
                socketMatches = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM3" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2+")
            {
                socketMatches = true;
            }
            else if (Opponents[OpponentID].CPU.Socket == "AM2" && AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket == "AM2+")
            {
                socketMatches = true;
            }

            if (AllItems.instance.debug)
            {
                Debug.Log(">>opponentCpuSocket>>" + Opponents[OpponentID].CPU.Socket + "; MOBOCPUSocket>> " + AvailableMOBOPref[i].GetComponent<MotherboardInfo>().CPUSocket);
            }

            if (socketMatches)
            {
                OpponentPossibleMOBO[availablePartCount] = AvailableMOBOPref[i];
                if (AllItems.instance.debug)
                {
                    Debug.Log(OpponentPossibleMOBO[availablePartCount].name);
                }
                availablePartCount++;
            }
        }

        // Needs at least one fitting board in the pool.
        int rand = Random.Range(0, availablePartCount);

        if (AllItems.instance.debug)
        {
            Debug.Log(">>>>>>>" + rand + ": " + availablePartCount);
        }

        if (AllItems.instance.debug)
        {
            Debug.Log("MOBORAND: " + rand);
        }

        Opponents[OpponentID].Motherboard = OpponentPossibleMOBO[rand].GetComponent<MotherboardInfo>();
        Opponents[OpponentID].Budget += GetNewPrice(Opponents[OpponentID].Motherboard.gameObject);
        Opponents[OpponentID].MOBOPrice = GetNewPrice(Opponents[OpponentID].Motherboard.gameObject);
    }

    /// <summary>
    /// Ages a catalogue price. Every full six months since release takes off 15% of the base price,
    /// up to four steps (60%), and the result is rounded to cents. Only year and month count; the
    /// day is ignored.
    /// </summary>
    private double GetNewPrice(GameObject Part)
    {
        int CurrentYear = AllItems.instance.otherData.year;
        int CurrentMonth = AllItems.instance.otherData.month;


        int PartYear = Part.GetComponent<ReleaseDate>().year;
        int PartMonth = Part.GetComponent<ReleaseDate>().month;


        double Price = Part.GetComponent<Price>().price;

        double priceDownPer = 0.15;

        // Example: 19 months after release gives 19 / 6 = 3 steps, so a price of 200 drops by 45%
        // to 110.
        int times = (((CurrentYear * 12) + CurrentMonth) - ((PartYear * 12) + PartMonth)) / 6;

        if (times >= 4)
        {
            Price -= (Price * (priceDownPer * (4)));
        }
        else
        {
            Price -= (Price * (priceDownPer * times));
        }

        Price = Mathf.Round((float)Price * 100) / 100;

        return Price;
    }

    /// <summary>
    /// Works like DoubleReward: pays the place reward again and shows twice that amount.
    /// </summary>
    public void RewardPlayer()
    {
        AllItems.instance.money += BenchmarkInfo.Reward[realPlace];

        RewardText2.text = "Reward: " + (BenchmarkInfo.Reward[realPlace] * 2) + " $";
        AllItems.instance.SaveMoney();
    }

    /// <summary>
    /// Fixed table of events keyed by ID: rival count, budget limit, rewards by place, texts, logo,
    /// and the eventType that picks the PC picture.
    /// </summary>
    public class BenchInfo
    {
        public int EventID;
        public int Opponents;
        public int BudgetLimit;
        public string InfoText;
        public string TitleText;
        public string[] OpponentName;
        /// <summary>
        /// Rewards are indexed by place from 1. Index 0 is unused, and places 5 and 6 pay 0 in
        /// every listed event.
        /// </summary>
        public float[] Reward = new float[7];
        public int[] RewardBitcoin = new int[7];
        public Sprite logo;
        /// <summary>
        /// Holds 0, 1 or 2; RecheckPC uses it to choose which PC picture to rebuild.
        /// </summary>
        public int eventType;

    /// <summary>
    /// Reads the static BenchLogo, so Benchmark.Awake must have run first. An unlisted ID leaves
    /// every field at its default: no rivals, no limit, no texts.
    /// </summary>
    public BenchInfo(int eventid)
        {
            EventID = eventid;
            switch (EventID)
            {
                // Every listed event has five rivals. Events differ in limit, amounts, texts and
                // logo, and only event 104 pays a bitcoin reward, for first place.
                case 1:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 8;
                    Reward[2] = 3;
                    Reward[3] = 1;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "This is your weekly local town benchmark. It has extremely tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.  ";
                    TitleText = "Beginner Benchmark";
                    logo = BenchLogo[1];
                    eventType = 0;
                    break;
                case 2:
                    Opponents = 5;
                    BudgetLimit = 350;
                    Reward[1] = 10;
                    Reward[2] = 4;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "This benchmark is great for starting your career, because you don't have to compete with professionals. It has tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.  ";
                    TitleText = "Bench Line";
                    logo = BenchLogo[11];
                    eventType = 0;
                    break;
                case 3:
                    Opponents = 5;
                    BudgetLimit = 450;
                    Reward[1] = 13;
                    Reward[2] = 6;
                    Reward[3] = 4;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "Great for people who have some money. It takes more to win here than in Beginner Bench. You will see all kinds of parts and PC's ind here. The rewards are pretty decent.";
                    TitleText = "Test the Best";
                    logo = BenchLogo[6];
                    eventType = 0;
                    break;
                case 4:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 17;
                    Reward[2] = 8;
                    Reward[3] = 5;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "Here you need to push your hardware to the limits and get as much performance from dollar as possible. That means that the winner is the person who gets the most performance from one dollar. This is an unusual benchmark and you can get pretty nice rewards.";
                    TitleText = "Performance per Dollar";
                    logo = BenchLogo[14];
                    eventType = 1;
                    break;
                case 5:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 17;
                    Reward[2] = 8;
                    Reward[3] = 5;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "As the title describes there are no limits here. Because it doesn't have any budget limits it is very popular with wealthier enthusiasts. You will need a lot to win this one";
                    TitleText = "NoLimits Bench";
                    logo = BenchLogo[5];
                    eventType = 1;
                    break;
                case 6:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 9;
                    Reward[2] = 5;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "This is your weekly local town benchmark. It has extremely tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.";
                    TitleText = "Bench It Benchmark";
                    logo = BenchLogo[7];
                    eventType = 0;
                    break;
                case 7:
                    Opponents = 5;
                    BudgetLimit = 400;
                    Reward[1] = 12;
                    Reward[2] = 4;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "Great for people who have some money. It takes more to win here than in Beginner Bench. You will see all kinds of parts and PC's in here. The rewards are pretty decent.";
                    TitleText = "99 Bench";
                    logo = BenchLogo[9];
                    eventType = 0;
                    break;
                case 8:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 16;
                    Reward[2] = 8;
                    Reward[3] = 4;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "In this benchmark there is no budget limit. The winner is the one who can score the highest on the benchmark, it doesn't matter how much your PC costs. The competitors could be tough, but the rewards are very lucrative";
                    TitleText = "BenchLine Benchmark";
                    logo = BenchLogo[11];
                    eventType = 1;
                    break;
                case 9:
                    Opponents = 5;
                    BudgetLimit = 300;
                    Reward[1] = 9;
                    Reward[2] = 5;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "This is your weekly local town benchmark. It has extremely tight budget and because of that it is very popular with people who are starting out their benchmark career. You won't see fancy parts in here, just old and cheap PC's. Unfortunately you won't find great rewards in here either.";
                    TitleText = "G Bench";
                    logo = BenchLogo[3];
                    eventType = 0;
                    break;
                case 10:
                    Opponents = 5;
                    BudgetLimit = 400;
                    Reward[1] = 12;
                    Reward[2] = 4;
                    Reward[3] = 2;
                    Reward[4] = 0;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "Great for people who have some money. It takes more to win here than in Beginner Bench. You will see all kinds of parts and PC's ind here. The rewards are pretty decent.";
                    TitleText = "BM Bench";
                    logo = BenchLogo[2];
                    eventType = 0;
                    break;
                case 11:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 16;
                    Reward[2] = 8;
                    Reward[3] = 4;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "In this benchmark there is no budget limit. The winner is the one who can score the highest on the benchmark, it doesn't matter how much your PC costs. You will compete with professionals from your country, so it will be really tough, but the the rewards are worth fighting for.";
                    TitleText = "Feel The Force Bench";
                    logo = BenchLogo[10];
                    eventType = 1;
                    break;
                case 101:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 20;
                    Reward[2] = 9;
                    Reward[3] = 6;
                    Reward[4] = 2;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "This is a big deal. Best enthusiasts gather here to prove that their PC is the one to beat them all. Good luck";
                    TitleText = "City Bench";
                    logo = BenchLogo[12];
                    eventType = 1;
                    break;

                case 102:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 40;
                    Reward[2] = 12;
                    Reward[3] = 8;
                    Reward[4] = 5;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "National bench is no joke. Winning it will take a lot, but the rewards are worth it";
                    TitleText = "National Bench";
                    logo = BenchLogo[4];
                    eventType = 2;
                    break;
                case 103:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 60;
                    Reward[2] = 32;
                    Reward[3] = 15;
                    Reward[4] = 5;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 0;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "Prove that you are the best in the world. This is every enthusiasts dream. Try to be the one who can be officialy called the best in the world";
                    TitleText = "WorldWide Bench";
                    logo = BenchLogo[13];
                    eventType = 2;
                    break;
                case 104:
                    Opponents = 5;
                    BudgetLimit = 0;
                    Reward[1] = 100;
                    Reward[2] = 50;
                    Reward[3] = 30;
                    Reward[4] = 10;
                    Reward[5] = 0;
                    RewardBitcoin[1] = 1;
                    RewardBitcoin[2] = 0;
                    RewardBitcoin[3] = 0;
                    RewardBitcoin[4] = 0;
                    RewardBitcoin[5] = 0;
                    InfoText = "As if WorldWide Bench wasn't enough. The next step from being the best in the world is to become the best in the entire universe. Not a lot of people have heard about it but it's prizes speak for themselves";
                    TitleText = "Space Bench";
                    logo = BenchLogo[8];
                    eventType = 2;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// One rival's parts, prices and scores. Budget is the running sum of aged part prices and, in
    /// mode 4, the divisor of the score.
    /// </summary>
    public class Opponent
    {
        public string name;
        public int ScoreRAM;
        public int ScoreCPU;
        public int ScoreGPU;
        public int ScoreDATA;
        /// <summary>
        /// Number of sticks in the build, the main one included. AdditionalRAM holds the others
        /// from index 1 up to this count minus 1.
        /// </summary>
        public int InsertedRAMCount;
        public float Score;
        public GraphicsCardInfo GPU;
        public MotherboardInfo Motherboard;
        public RAMInfo RAM;
        public RAMInfo[] AdditionalRAM;
        public DATAInfo DATA;
        public PSUInfo PSU;
        public ProcessorInfo CPU;
        public double Budget;
        public double GPUPrice;
        public double CPUPrice;
        public double RAMPrice;
        public double DATAPrice;
        public double MOBOPrice;
        public double PSUPrice;
        public double[] AdditionalRAMPrice;

        /// <summary>
        /// The ID picks a fixed display name for 0 to 4; other IDs leave name null.
        /// </summary>
        public Opponent(int id)
        {
            switch (id)
            {
                case 0:
                    name = "LinusTechTips";
                    break;
                case 1:
                    name = "RandomBenchGuy";
                    break;
                case 2:
                    name = "UltraGamerHD4886";
                    break;
                case 3:
                    name = "MarkBench";
                    break;
                case 4:
                    name = "Senchro";
                    break;
                default:
                    break;
            }

            // Seven entries cover DIMM slot indices 0 to 6. Index 0 stays empty because the main
            // stick lives in RAM.
            AdditionalRAM = new RAMInfo[7];
            AdditionalRAMPrice = new double[7];
        }
    }
}
