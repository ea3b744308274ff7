/*
 * Drives the PC-building screen. It tracks which parts sit in slots 1–12 of the chosen PC, decides
 * which slots may take or give up a part, and fills the spec, price, power and comparison panels.
 * Slot contents are read from the scene hierarchy, where a filled slot has three children and the
 * part is child 1. Catalogue indices are saved to PlayerPrefs per PC, while InventoryLoader holds
 * the prices, overclock values and inventory arrays. Tapping a slot opens the inserted-part panel,
 * which leads on to replacement, selling or overclocking. Shipped boxes are opened newest-first
 * into the inventory, and a final group of methods mirrors inserted parts onto the animated PC
 * models.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// MonoBehaviour whose public fields are assigned in the scene inspector. Slot numbers used
/// throughout: 1 graphics card, 2 first RAM, 3 motherboard, 4 storage, 5 power supply, 6 processor,
/// 7–11 extra RAM, 12 case. Every loop over Slot starts at 1. Index 0 of PartSelectionAnim is the
/// inserted-part panel rather than a slot.
/// </summary>
public class UiManager : MonoBehaviour
{
    //General things
    public Text CrateCountTxt;

    //Part UI info
    public GameObject SpecsPart1, SpecsPart2; //Specs of inserted parts
    /// <summary>
    /// Filled from the inspector at start and rebound to the active PC's hierarchy by
    /// ChangedPCBuild. A slot counts as filled once it has emptySlotChildCount children, and the
    /// part object is then child 1.
    /// </summary>
    public GameObject[] Slot; //inserted parts
    public GameObject[] PartRemoveButton;
    /// <summary>
    /// Slot open in the part panels. 0 means nothing has been selected yet, which SelectSlot and
    /// BackFromPartSelection check before touching slot-specific animations.
    /// </summary>
    public int SelectedSlot;

    //Part comparison
    public GameObject PRCItemFrame; //Part Replace Confirmation item image
    /// <summary>
    /// Besides closing dropdowns, its transform parents the hidden case copy made while opening a
    /// case box.
    /// </summary>
    public Dropdown1 DropdownScript; //To close the dropdowns
    /// <summary>
    /// Info components of the parts currently in the slots, cached by GetPartsInSlots. PartSpecs
    /// and PartToReplace read them, so they only describe the current build after that method has
    /// run for it.
    /// </summary>
    private GraphicsCardInfo GPUInfo;
    private ProcessorInfo CPUInfo;
    /// <summary>
    /// RAMInfo belongs to slot 2, and RAM2Info to RAM6Info belong to slots 7–11 in that order.
    /// </summary>
    private RAMInfo RAMInfo, RAM2Info, RAM3Info, RAM4Info, RAM5Info, RAM6Info;
    private MotherboardInfo MoboInfo;
    private PSUInfo PSUInfo;
    private DATAInfo DATAInfo;
    /// <summary>
    /// Case component for slot 12. It keeps its catalogue index in the lowercase field named index.
    /// </summary>
    private Index CaseInfo;    

    //Animations
    public xyScaleAnim AdditionalRamSlotsAnim; //Additional Ram slots move right
    /// <summary>
    /// Only its monthExample array is read here, indexed by a purchase month inside the sell-price
    /// rules.
    /// </summary>
    public Date DateScript;
    /// <summary>
    /// Told to re-evaluate which parts and motherboards can be used whenever the slot layout or the
    /// motherboard changes.
    /// </summary>
    public BuildRestrictions BuildRestrictionsScript;
    /// <summary>
    /// Indexed by slot number. Entry 0 is the inserted-part panel; every other entry is the part
    /// list for that slot.
    /// </summary>
    public MoveTowards[] PartSelectionAnim;
    public MoveTowards ReplaceConfirmAnim;
    /// <summary>
    /// The plain-named pair animates the label and candidate columns of the comparison window, and
    /// AdditionalInfoAnim holds its installed column. The pair ending in 2 is replayed by
    /// PartSpecs, and the pair ending in 3 belongs to the unable-to-insert window.
    /// </summary>
    public InfoTextAnim GeneralInfoAnim, SelectedInfoAnim, AdditionalInfoAnim, GeneralInfoAnim2, SelectedInfoAnim2, GeneralInfoAnim3, SelectedInfoAnim3, SellWindowAnim, OverclockAnim;
    public MoveTowards PartUnableToInsertAnim;

    //Item to replace
    public GameObject PUTIItemFrame;
    /// <summary>
    /// Set by PartToReplace or UnableToInsertPart. ConfirmReplacingPart later acts on whichever
    /// item box was shown last.
    /// </summary>
    private ItemBox ItemBoxScript; //Display of selected part when you open Part's unable to insert window
    
    //Inventory
    public InventoryLoader InventoryScript;

    //Part Prices
    public Text moneyYouGetForSelling;
    public Text marketPricetxt;

    //Colors
    public Color GreenColor, RedColor, NeutralColor, BlackColor, OrangeColor;

    //Buttons Enable/disable
    public GameObject confirmReplaceButton, ReplaceButton, SellButton, RemoveButton;

    //Build slots
    public GameObject PCSlots;

    /// <summary>
    /// Child count that marks a slot as filled: a filled slot has exactly this many children with
    /// the part at child 1, and an empty slot has fewer. ResetBuildBudget, RescanTDP and
    /// ChangedPCBuild test a literal 3 instead, so changing this value alone would make those
    /// methods disagree with the rest.
    /// </summary>
    public int emptySlotChildCount = 3;

    /// <summary>
    /// Indexed by slot number, with index 0 unused. GetPartsInSlots sets it, and PartSpecs checks
    /// it before reading the cached info components.
    /// </summary>
    private bool[] PartInserted = new bool[13];
    /// <summary>
    /// OC is the overclock offset in MHz above the base clock, OCLimit is the largest offset
    /// allowed for the current part and board, and chance is the success percentage derived from
    /// both in CountOverclockChance.
    /// </summary>
    private int chance, OC, OCLimit;

    /// <summary>
    /// Result banners for the overclock roll. They are hidden again whenever the chance is
    /// recomputed or the panels close.
    /// </summary>
    public GameObject WonOverclock, LostOverclock;

    /// <summary>
    /// Disabled after a failed roll so the removed part cannot be rolled on again;
    /// BackFromPartSelection enables it again.
    /// </summary>
    public Button OCConfirmButton;

    //Add power spec
    public Text PowerSpectxt, AdditionalPowerTxt, PUTIPowerTxt;

    //Part in the slot
    private GameObject Part;

    //Different buttons compatible/incompatible with overclock
    public GameObject OverclockCompatibleButtons,
           OverclockIncompatibleButtons;
    
    //Overclock OC information 
    public Text OCPartNametxt, OCInfotxt, OCChancetxt, OCTDPtxt;
    /// <summary>
    /// Shows and accepts the absolute target clock, which is the base plus OC, not the offset
    /// itself.
    /// </summary>
    public InputField OCAmmount;
    /// <summary>
    /// Works in offset units from 0 up to OCLimit.
    /// </summary>
    public Slider OCSlider;

    /// <summary>
    /// Base clock in MHz that OC is added to. Overclock sets it from the part's catalogue clock
    /// plus any enhancement bonus, not from the clock the part has now.
    /// </summary>
    private int infoBeforeOC;

    //Prices of buyable and inserted parts
    public Text PriceTxt, AdditionalPriceTxt, PUTIPriceTxt;

    //Balance text
    public Text BudgetTxt;
    /// <summary>
    /// Colored by RescanTDP according to how much output the power supply has left.
    /// </summary>
    public Text PowerTxt;

    //Unopened box warning and result
    public GameObject OpenBoxConfirm, ShippmentButton, PartFromBox;
    /// <summary>
    /// Backgrounds for the two unboxing styles: 1 goes with the large-box sequence and 2 with the
    /// small-box one.
    /// </summary>
    public GameObject BoxAnimBackground2, BoxAnimBackground1;

    //Unboxing animator
    public Animator BoxAnim;
    /// <summary>
    /// Animates the part image rising out of either box. Its child 0 and 1 images are only shown
    /// for cases.
    /// </summary>
    public Animator Box1PartAnim;
    /// <summary>
    /// Counts screen taps during an unboxing: tap 1 opens the box and tap 2 closes the window. Both
    /// close methods reset it to 0.
    /// </summary>
    private int unboxPhase;
    /// <summary>
    /// 1 for the large-box sequence and 2 for the small-box one, set when the box window opens.
    /// </summary>
    private int unboxType;

    /// <summary>
    /// One slot hierarchy per PC, three in all. Only the selected PC's hierarchy is active, and
    /// Slot is rebuilt from it.
    /// </summary>
    public GameObject[] BuildSlots;
    //PC Build
    public GameObject OverclockBoostTxt;
    /// <summary>
    /// Dims the screen behind the unboxing window.
    /// </summary>
    public GameObject ScreenTint;

    public MoveTowards UISlotsAnim; //Components to the right disappear during a build
    /// <summary>
    /// One animator per PC model, indexed by PC id. Clip names are built by appending that id.
    /// </summary>
    public Animator[] PCAnim;

    /// <summary>
    /// True once a PC model has been zoomed in by ChosenPC. ClosePC clears it.
    /// </summary>
    private bool PCSelected;
    /// <summary>
    /// True after a second ChosenPC call has played the open clip. ClosePC uses it to decide
    /// whether to play the matching close clip first.
    /// </summary>
    private bool caseOpened;

    //InstantiatedPC
    public GameObject[] PCOneParts, PCTwoParts, PCThreeParts;
    /// <summary>
    /// Visual variants on each PC model; the number in the name is the PC (1–3 for ids 0–2).
    /// AddedPartToPC picks one variant per part type from the saved motherboard or case and stores
    /// it in that PC's parts array. Those arrays are indexed by slot number.
    /// </summary>
    public GameObject[] InsertedCPUs1, InsertedSockets1, InsertedRAMs1, InsertedGPUs1, InsertedCPUs2, InsertedSockets2, InsertedRAMs2, InsertedGPUs2, InsertedCPUs3, InsertedSockets3, InsertedRAMs3, InsertedGPUs3, InsertedDATAs1, InsertedDATAs2, InsertedDATAs3;

    /// <summary>
    /// Build info panel and back button that slide in when a PC model is chosen and out when it
    /// closes.
    /// </summary>
    public xyScaleAnim BuildInfo, BackFromPC;
    public AudioSource ClickSound2, ClickSound, UnboxingSound1a, UnboxingSound1b, UnboxingSound2b;

    /// <summary>
    /// Windows opened from the options menu; BackFromPartSelection closes both.
    /// </summary>
    public xyScaleAnim MoreInfoWindow, CreditsWindow;
    public GameObject RateWindow;

    /// <summary>
    /// Active PC, 0–2 once PCChanged runs. The starting value 10 is what BackFromPartSelection
    /// reads as "no PC model to close". It is also the suffix of the PlayerPrefs keys written by
    /// GetPartsInSlots, ResetBuildBudget and RescanTDP, so writes made before PCChanged go to keys
    /// ending in 10.
    /// </summary>
    private int SelectedPC = 10;


    /// <summary>
    /// Start-up order: slots are scanned and their part indices saved first, then the inventory
    /// rebuilds for the current build, and budget, power and the box counter come last. Slot is
    /// used here as assigned in the inspector.
    /// </summary>
    private void Start()
    {
        RescanSlots();
        GetPartsInSlots();

        InventoryScript.ChangedPCBuild();
        InventoryScript.RefreshInventory();

        ResetBuildBudget();
        RescanTDP();
        RecheckPackages();
    }

    /// <summary>
    /// Sets which slots can take a part. The motherboard can only go in once a case is in, and then
    /// only the case and board slots are open. Once a board is in, the case is locked and the board
    /// can only be swapped while no other part is inserted.
    /// </summary>
    public void RescanSlots()
    {
        // Show RAM slots 7–11 and the case slot again first. Slots hidden by an earlier
        // motherboard's DIMM count return here, and the switch further down hides them again for
        // the current board.
        for (int i = 7; i < 13; i++)
        {
            Slot[i].SetActive(true);
        }

        // No case yet, so the motherboard slot is locked.
        if(Slot[12].transform.childCount != emptySlotChildCount)
        {
            // Only the case slot is usable and the board slot stays locked. Other slots keep
            // whatever interactable state they already had in this branch.
            Slot[12].GetComponent<SlotInfo>().interactable = true;
            Slot[3].GetComponent<SlotInfo>().interactable = false;
        }
        else if(Slot[3].transform.childCount != emptySlotChildCount)
        {
            // Case present but no board: the case may still be swapped, every other slot is
            // locked, and only the board and case slots remain usable.
            Slot[12].transform.GetChild(1).GetComponent<Index>().Insertable = true;

            for (int i = 1; i < Slot.Length; i++)
            {
                Slot[i].GetComponent<SlotInfo>().interactable = false;
            }

            Slot[3].GetComponent<SlotInfo>().interactable = true;
            Slot[12].GetComponent<SlotInfo>().interactable = true;

            // The board-less state is handed to the restriction script.
            BuildRestrictionsScript.DisableParts();
        }
        else
        {
            // Case and board both present: the board starts out insertable, and the case is locked
            // because a board sits in it.
            Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>().Insertable = true;
            Slot[12].transform.GetChild(1).GetComponent<Index>().Insertable = false;
            Slot[12].GetComponent<SlotInfo>().interactable = false;
            
            // Open every slot except the board and the case.
            for (int i = 1; i < Slot.Length; i++)
            {
                if ((i != 3) && (i != 12))
                {
                    Slot[i].GetComponent<SlotInfo>().interactable = true;
                }
            }

            // The board may only be swapped while no other slot is filled. The loop breaks at the
            // first filled slot with the board locked; if none is found, the last pass leaves it
            // unlocked. Example: with only a processor in slot 6, the pass at i = 6 locks the
            // board and the loop stops.
            for (int i = 1; i < Slot.Length; i++)
            {
                if (Slot[i].transform.childCount >= emptySlotChildCount && i != 3 && i != 12)
                {
                    Slot[3].GetComponentInChildren<MotherboardInfo>().Insertable = false;
                    Slot[3].GetComponent<SlotInfo>().interactable = false;
                    break;
                }
                else
                {
                    Slot[3].GetComponentInChildren<MotherboardInfo>().Insertable = true;
                    Slot[3].GetComponent<SlotInfo>().interactable = true;
                }
            }

            // Refresh every slot's visuals after the flags above and before the DIMM count hides
            // slots.
            for (int i = 1; i < Slot.Length; i++)
            {
                Slot[i].GetComponent<SlotInfo>().RefreshSlotStatus();//Beware: if the size of the slots is changed, fix this!
            }
            

            // DIMMs sets how many RAM slots stay visible: slot 2 plus the first DIMMs − 1 of slots
            // 7–11. Example: DIMMs 3 hides 9, 10 and 11, leaving 2, 7 and 8. Any value of 6 or
            // more, or below 1, hides nothing.
            switch (Slot[3].transform.GetChild(1).gameObject.GetComponent<MotherboardInfo>().DIMMs)
            {
                case 1:
                    Slot[11].SetActive(false);
                    Slot[10].SetActive(false);
                    Slot[9].SetActive(false);
                    Slot[8].SetActive(false);
                    Slot[7].SetActive(false);
                    break;
                case 2:
                    Slot[11].SetActive(false);
                    Slot[10].SetActive(false);
                    Slot[9].SetActive(false);
                    Slot[8].SetActive(false);
                    break;
                case 3:
                    Slot[11].SetActive(false);
                    Slot[10].SetActive(false);
                    Slot[9].SetActive(false);
                    break;
                case 4:
                    Slot[11].SetActive(false);
                    Slot[10].SetActive(false);
                    break;
                case 5:
                    Slot[11].SetActive(false);
                    break;
                default:
                    break;
            }            
        }


        // Runs in every branch, after the slot flags are final.
        BuildRestrictionsScript.CheckAvailableMobos();

        // Second refresh pass, so each slot reflects the restriction check above.
        for (int i = 1; i < Slot.Length; i++)
        {
            Slot[i].GetComponent<SlotInfo>().RefreshSlotStatus();//Beware: if the size of the slots is changed, fix this!
        }

        // Budget and power depend on which slots are filled, so they are recomputed after every
        // rescan.
        ResetBuildBudget();
        RescanTDP();
    }

    //This refreshes the info inside of the slot
    public void GetPartsInSlots()
    {
        // Walks slots 1 to Slot.Length − 1. For each filled slot it caches the part's info
        // component and saves the part's catalogue index under "Slot[i]Part" followed by
        // SelectedPC. An empty slot gets PartInserted false and a saved 0. AddedPartToPC later
        // reads the board and case entries of these keys.
        for (int i = 1; i < Slot.Length; i++)
        {
            if (Slot[i].transform.childCount >= emptySlotChildCount)
            {
                PartInserted[i] = true;

                // Each RAM slot keeps its own cached component, so spec panels and comparisons use
                // the stick in the slot that was selected.
                switch (i)
                {
                    case 1:
                        GPUInfo = Slot[i].transform.GetChild(1).GetComponent<GraphicsCardInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, GPUInfo.Index);
                        break;
                    case 2:
                        RAMInfo = Slot[i].transform.GetChild(1).GetComponent<RAMInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, RAMInfo.Index);
                        break;
                    case 3:
                        MoboInfo = Slot[i].transform.GetChild(1).GetComponent<MotherboardInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, MoboInfo.Index);
                        break;
                    case 4:
                        DATAInfo = Slot[i].transform.GetChild(1).GetComponent<DATAInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, DATAInfo.Index);
                        break;
                    case 5:
                        PSUInfo = Slot[i].transform.GetChild(1).GetComponent<PSUInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, PSUInfo.Index);
                        break;
                    case 6:
                        CPUInfo = Slot[i].transform.GetChild(1).GetComponent<ProcessorInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, CPUInfo.Index);
                        break;
                    case 7:
                        RAM2Info = Slot[i].transform.GetChild(1).GetComponent<RAMInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, RAM2Info.Index);
                        break;
                    case 8:
                        RAM3Info = Slot[i].transform.GetChild(1).GetComponent<RAMInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, RAM3Info.Index);
                        break;
                    case 9:
                        RAM4Info = Slot[i].transform.GetChild(1).GetComponent<RAMInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, RAM4Info.Index);
                        break;
                    case 10:
                        RAM5Info = Slot[i].transform.GetChild(1).GetComponent<RAMInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, RAM5Info.Index);
                        break;
                    case 11:
                        RAM6Info = Slot[i].transform.GetChild(1).GetComponent<RAMInfo>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, RAM6Info.Index);
                        break;
                    case 12:
                        // The case is read through Index and its lowercase index field, unlike the
                        // Index properties of the other part types.
                        CaseInfo = Slot[i].transform.GetChild(1).GetComponent<Index>();
                        PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, CaseInfo.index);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                PartInserted[i] = false;
                // 0 marks the slot as empty in the saved build.
                PlayerPrefs.SetInt("Slot[" + i + "]Part" + SelectedPC, 0);
            }
        }
    }

    /// <summary>
    /// Entry point when the player taps a slot. It re-enables the action buttons, closes open
    /// windows and moves the extra-RAM panel. Then it shows the inserted-part panel for a filled
    /// slot or the part list for an empty one, and finally writes the spec text through PartSpecs.
    /// </summary>
    public void SelectSlot(GameObject Slot)
    {
        //Make buttons interactible again;
        ReplaceButton.GetComponent<Button>().interactable = true;
        SellButton.GetComponent<Button>().interactable = true;
        RemoveButton.GetComponent<Button>().interactable = true;

        int selectedIndex = Slot.GetComponent<SlotInfo>().SlotIndex;

        // The extra-RAM panel stays out when nothing was selected before or the new slot is itself
        // a RAM slot; choosing any other slot pulls it back. Both paths close the other windows
        // without counting as a real back press.
        if (SelectedSlot == 0 || selectedIndex == 2 || selectedIndex == 7 || selectedIndex == 8 || selectedIndex == 9 || selectedIndex == 10 || selectedIndex == 11)
        {
            BackFromPartSelection(false);
        }
        else
        {
            BackFromPartSelection(false);
            AdditionalRamSlotsAnim.GoBack();
        }

        // SelectedSlot only changes after BackFromPartSelection has used the old value to close
        // the old slot's list.
        SelectedSlot = Slot.GetComponent<SlotInfo>().SlotIndex;

        if (SelectedSlot == 2)
        {
            // Selecting the first RAM slot slides out slots 7–11.
            AdditionalRamSlotsAnim.GoForward();
        }

        // Filled slot: refresh the cached components so PartSpecs and any later comparison read
        // the part that is actually there.
        if (Slot.transform.childCount >= emptySlotChildCount)
        {
            GetPartsInSlots();
            TurnOnPartSelection(0);
            
            // A board that RescanSlots marked not insertable, because other parts are present,
            // cannot be replaced, sold or removed. The same applies to a case while a board sits
            // in it.
            if(SelectedSlot == 3 && !Slot.GetComponentInChildren<MotherboardInfo>().Insertable)
            {
                ReplaceButton.GetComponent<Button>().interactable = false;
                SellButton.GetComponent<Button>().interactable = false;
                RemoveButton.GetComponent<Button>().interactable = false;
            }

            if (SelectedSlot == 12 && !Slot.GetComponentInChildren<Index>().Insertable)
            {
                ReplaceButton.GetComponent<Button>().interactable = false;
                SellButton.GetComponent<Button>().interactable = false;
                RemoveButton.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            // Empty slot: open the list of parts for this slot and make sure the inserted-part
            // panel is hidden.
            TurnOnPartSelection(SelectedSlot);
            PartSelectionAnim[0].MoveBackward();
        }

        //Check if current part has overclock button
        if (SelectedSlot == 1 || SelectedSlot == 2 || SelectedSlot == 6 || SelectedSlot == 7 || SelectedSlot == 8 || SelectedSlot == 9 || SelectedSlot == 10 || SelectedSlot == 11)
        {
            OverclockCompatibleButtons.SetActive(true);
            OverclockIncompatibleButtons.SetActive(false);
        }
        else
        {
            OverclockCompatibleButtons.SetActive(false);
            OverclockIncompatibleButtons.SetActive(true);
        }

        // Also runs for an empty slot. PartSpecs then only hides the rows that slot type does not
        // use.
        PartSpecs(SelectedSlot);
    }

    /// <summary>
    /// Fills the inserted-part panel for one slot from the cached info components. Rows are
    /// label/value pairs: row i of SpecsPart1 holds the label at its child 1, and row i of
    /// SpecsPart2 holds the value at its child 0. Each call first re-shows the rows, because
    /// earlier calls hide the ones a part type does not use. Texts are only written when
    /// PartInserted says the slot is filled.
    /// </summary>
    public void PartSpecs(int SelectedSlot_temp)
    {
        // Written back to the field, because the sell, replace and overclock code all read
        // SelectedSlot.
        SelectedSlot = SelectedSlot_temp;

        Text[] PartSpec1 = new Text[6];
        Text[] PartSpec2 = new Text[6];

        GeneralInfoAnim2.GoBackForward();
        SelectedInfoAnim2.GoBackForward();

        // Collects up to six rows and stops as soon as SpecsPart2 runs out, so a label row without
        // a value row is not collected. The cases below use rows 0–4, so both panels need at least
        // five rows.
        for (int i = 0; i < PartSpec1.Length; i++)
        {
            if (SpecsPart1.transform.childCount > i)
            {
                PartSpec1[i] = SpecsPart1.transform.GetChild(i).GetChild(1).GetComponent<Text>();
                PartSpec1[i].transform.parent.gameObject.SetActive(true);
            }

            if (SpecsPart2.transform.childCount > i)
            {
                PartSpec2[i] = SpecsPart2.transform.GetChild(i).GetChild(0).GetComponent<Text>();
                PartSpec2[i].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }

        switch (SelectedSlot)
        {
            case 1:

                // Values get units appended here; the comparison window shows the same values as
                // bare numbers.
                if (PartInserted[1] == true)
                {
                    PartSpec1[0].text = "VRAM: ";
                    PartSpec2[0].text = GPUInfo.VRAM + " MB";
                    PartSpec1[1].text = "Clock speed: ";
                    PartSpec2[1].text = GPUInfo.ClockSpeed + " MHz";
                    PartSpec1[2].text = "Shader cores: ";
                    PartSpec2[2].text = "" + GPUInfo.ShaderCores;
                    PartSpec1[3].text = "Bandwith: ";
                    PartSpec2[3].text = GPUInfo.Bandwidth + " GB/s";
                    PartSpec1[4].text = "Memory type: ";
                    PartSpec2[4].text = "" + GPUInfo.MemoryType;

                    PriceTxt.text = "Price: " + GPUInfo.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + GPUInfo.GetComponent<PowerInfo>().Power + " W";
                }

                break;
            case 2:
                // RAM uses three rows, so rows 3 and 4 are hidden before the filled check. That
                // also happens for an empty RAM slot.
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                if (PartInserted[2] == true)
                {
                    PartSpec1[0].text = "Type: ";
                    PartSpec2[0].text = "" + RAMInfo.Type;
                    PartSpec1[1].text = "Capacity: ";
                    PartSpec2[1].text = RAMInfo.Capacity + " GB";
                    PartSpec1[2].text = "Frequency: ";
                    PartSpec2[2].text = RAMInfo.Frequency + " MHz";


                    PriceTxt.text = "Price: " + RAMInfo.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + RAMInfo.GetComponent<PowerInfo>().Power + " W";
                }
                break;
            case 3:

                if (PartInserted[3] == true)
                {
                    // Yes/no specs are shown as "+" or "-".
                    PartSpec1[0].text = "Overclock Boost: ";
                    if (MoboInfo.CPUOverclocking)
                    {
                        PartSpec2[0].text = "+";
                    }
                    else
                    {
                        PartSpec2[0].text = "-";
                    }
                    PartSpec1[1].text = "CPU Socket: ";
                    PartSpec2[1].text = "" + MoboInfo.CPUSocket;
                    PartSpec1[2].text = "DIMMs: ";
                    PartSpec2[2].text = "" + MoboInfo.DIMMs;
                    PartSpec1[3].text = "DIMM type: ";
                    PartSpec2[3].text = "" + MoboInfo.DIMMType;
                    PartSpec1[4].text = "SATA: ";
                    PartSpec2[4].text = "" + MoboInfo.SATA;

                    PriceTxt.text = "Price: " + MoboInfo.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + MoboInfo.GetComponent<PowerInfo>().Power + " W";
                }

                break;
            case 4:
                if (PartInserted[4] == true)
                {
                    PartSpec1[0].text = "Type: ";
                    PartSpec2[0].text = DATAInfo.Type + " ";
                    PartSpec1[1].text = "Storage: ";
                    // Capacity is kept either in GB or in TB, depending on StorageInGB. Speed is
                    // shown in RPM for an HDD and in Mb/s for any other type.
                    if (DATAInfo.StorageInGB == true)
                    {
                        PartSpec2[1].text = DATAInfo.Storage + " GB";
                    }
                    else
                    {
                        PartSpec2[1].text = DATAInfo.Storage + " TB";
                    }
                    PartSpec1[2].text = "Speed: ";
                    if (DATAInfo.Type == "HDD")
                    {
                        PartSpec2[2].text = DATAInfo.Speed + " RPM";
                    }
                    else
                    {
                        PartSpec2[2].text = DATAInfo.Speed + " Mb/s";
                    }
                    PartSpec1[3].transform.parent.gameObject.SetActive(false);
                    PartSpec2[3].transform.parent.gameObject.SetActive(false);
                    PartSpec1[4].transform.parent.gameObject.SetActive(false);
                    PartSpec2[4].transform.parent.gameObject.SetActive(false);

                    PriceTxt.text = "Price: " + DATAInfo.GetComponent<Price>().boughtPrice;
                    PowerSpectxt.text = "Power: " + DATAInfo.GetComponent<PowerInfo>().Power + " W";
                }
                break;
            case 5:
                if (PartInserted[5] == true)
                {
                    // A power supply only shows its maximum output. Its power-draw line is
                    // blanked, matching RescanTDP, which does not count slot 5.
                    PartSpec1[0].text = "Power: ";
                    PartSpec2[0].text = PSUInfo.MaximumPower + " W";

                    PartSpec1[1].transform.parent.gameObject.SetActive(false);
                    PartSpec2[1].transform.parent.gameObject.SetActive(false);
                    PartSpec1[2].transform.parent.gameObject.SetActive(false);
                    PartSpec2[2].transform.parent.gameObject.SetActive(false);
                    PartSpec1[3].transform.parent.gameObject.SetActive(false);
                    PartSpec2[3].transform.parent.gameObject.SetActive(false);
                    PartSpec1[4].transform.parent.gameObject.SetActive(false);
                    PartSpec2[4].transform.parent.gameObject.SetActive(false);

                    PriceTxt.text = "Price: " + PSUInfo.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "";
                }
                break;
            case 6:

                if (PartInserted[6] == true)
                {
                    PartSpec1[0].text = "Hyperthreading: ";
                    if (CPUInfo.Hyperthreading == true)
                    {
                        PartSpec2[0].text = "+";
                    }
                    else
                    {
                        PartSpec2[0].text = "-";
                    }
                    PartSpec1[1].text = "Turbo boost: ";
                    if (CPUInfo.TurboBoost == true)
                    {
                        PartSpec2[1].text = "+";
                    }
                    else
                    {
                        PartSpec2[1].text = "-";
                    }
                    PartSpec1[2].text = "Cores: ";
                    PartSpec2[2].text = "" + CPUInfo.Cores;
                    PartSpec1[3].text = "Clock speed: ";
                    PartSpec2[3].text = CPUInfo.ClockSpeed + " GHz";
                    PartSpec1[4].text = "Socket: ";
                    PartSpec2[4].text = "" + CPUInfo.Socket;

                    PriceTxt.text = "Price: " + CPUInfo.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + CPUInfo.GetComponent<PowerInfo>().Power + " W";
                }

                break;

            case 7:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                if (PartInserted[7] == true)
                {
                    PartSpec1[0].text = "Type: ";
                    PartSpec2[0].text = "" + RAM2Info.Type;
                    PartSpec1[1].text = "Capacity: ";
                    PartSpec2[1].text = RAM2Info.Capacity + " GB";
                    PartSpec1[2].text = "Frequency: ";
                    PartSpec2[2].text = RAM2Info.Frequency + " MHz";

                    PriceTxt.text = "Price: " + RAM2Info.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + RAM2Info.GetComponent<PowerInfo>().Power + " W";
                }

                break;
            case 8:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                if (PartInserted[8] == true)
                {
                    PartSpec1[0].text = "Type: ";
                    PartSpec2[0].text = "" + RAM3Info.Type;
                    PartSpec1[1].text = "Capacity: ";
                    PartSpec2[1].text = RAM3Info.Capacity + " GB";
                    PartSpec1[2].text = "Frequency: ";
                    PartSpec2[2].text = RAM3Info.Frequency + " MHz";

                    PriceTxt.text = "Price: " + RAM3Info.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + RAM3Info.GetComponent<PowerInfo>().Power + " W";
                }
                break;
            case 9:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                if (PartInserted[9] == true)
                {
                    PartSpec1[0].text = "Type: ";
                    PartSpec2[0].text = "" + RAM4Info.Type;
                    PartSpec1[1].text = "Capacity: ";
                    PartSpec2[1].text = RAM4Info.Capacity + " GB";
                    PartSpec1[2].text = "Frequency: ";
                    PartSpec2[2].text = RAM4Info.Frequency + " MHz";

                    PriceTxt.text = "Price: " + RAM4Info.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + RAM4Info.GetComponent<PowerInfo>().Power + " W";
                }
                break;
            case 10:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                if (PartInserted[10] == true)
                {
                    PartSpec1[0].text = "Type: ";
                    PartSpec2[0].text = "" + RAM5Info.Type;
                    PartSpec1[1].text = "Capacity: ";
                    PartSpec2[1].text = RAM5Info.Capacity + " GB";
                    PartSpec1[2].text = "Frequency: ";
                    PartSpec2[2].text = RAM5Info.Frequency + " MHz";

                    PriceTxt.text = "Price: " + RAM5Info.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + RAM5Info.GetComponent<PowerInfo>().Power + " W";
                }
                break;
            case 11:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                if (PartInserted[11] == true)
                {
                    PartSpec1[0].text = "Type: ";
                    PartSpec2[0].text = "" + RAM6Info.Type;
                    PartSpec1[1].text = "Capacity: ";
                    PartSpec2[1].text = RAM6Info.Capacity + " GB";
                    PartSpec1[2].text = "Frequency: ";
                    PartSpec2[2].text = RAM6Info.Frequency + " MHz";

                    PriceTxt.text = "Price: " + RAM6Info.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "Power: " + RAM6Info.GetComponent<PowerInfo>().Power + " W";
                }
                break;
            case 12:
                // A case has no spec rows; only its price is shown.
                PartSpec1[0].transform.parent.gameObject.SetActive(false);
                PartSpec2[0].transform.parent.gameObject.SetActive(false);
                PartSpec1[1].transform.parent.gameObject.SetActive(false);
                PartSpec2[1].transform.parent.gameObject.SetActive(false);
                PartSpec1[2].transform.parent.gameObject.SetActive(false);
                PartSpec2[2].transform.parent.gameObject.SetActive(false);
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                if (PartInserted[12] == true)
                {
                    PriceTxt.text = "Price: " + CaseInfo.GetComponent<Price>().boughtPrice + " $";
                    PowerSpectxt.text = "";
                }
                break;

        }

        // Clears any green or red coloring left on the spec texts.
        ResetTextColor();

    }

    /// <summary>
    /// Slides in PartSelectionAnim[index]. Index 0 is the inserted-part panel: its child 2 image
    /// copies the sprite of the part in the selected slot, so that slot must be filled. For a case,
    /// the panel's two extra images copy the case's child 1 and 2 sprites; other part types hide
    /// them. Any other index just opens that slot's part list.
    /// </summary>
    public void TurnOnPartSelection(int index)
    {
        PartSelectionAnim[index].MoveForward();

        if (index == 0)
        {
            GameObject part = PartSelectionAnim[0].gameObject.transform.GetChild(2).gameObject;

            GameObject slot = part.transform.GetChild(0).gameObject;
            GameObject card = part.transform.GetChild(1).gameObject;

            if (SelectedSlot != 12)
            {
                slot.SetActive(false);
                card.SetActive(false);

                part.GetComponent<Image>().sprite = Slot[SelectedSlot].transform.GetChild(1).GetComponent<Image>().sprite;
            }
            else
            {
                slot.SetActive(true);
                card.SetActive(true);

                part.GetComponent<Image>().sprite = Slot[SelectedSlot].transform.GetChild(1).GetComponent<Image>().sprite;

                slot.GetComponent<Image>().sprite = Slot[SelectedSlot].transform.GetChild(1).GetChild(1).GetComponent<Image>().sprite;
                card.GetComponent<Image>().sprite = Slot[SelectedSlot].transform.GetChild(1).GetChild(2).GetComponent<Image>().sprite;
            }

        }
    }

    /// <summary>
    /// Closes every part-related window and resets the dropdowns and overclock state. reallyPressed
    /// is true for a real back press: then the slot panel and the extra-RAM panel also retract, and
    /// a chosen PC model is closed. SelectSlot and ConfirmReplacingPart pass false to clear windows
    /// while staying in the slot view.
    /// </summary>
    public void BackFromPartSelection(bool reallyPressed)
    {
        // Slot 0 has no part list of its own; panel 0 is closed below in every case.
        if (SelectedSlot != 0)
        {
            PartSelectionAnim[SelectedSlot].MoveBackward();
        }

        PartSelectionAnim[0].MoveBackward();
        ReplaceConfirmAnim.MoveBackward();
        PartUnableToInsertAnim.MoveBackward();
        SellWindowAnim.GoBack();
        OverclockAnim.GoBack();

        WonOverclock.gameObject.SetActive(false);
        LostOverclock.gameObject.SetActive(false);

        DropdownScript.Close();

        // Undoes the lock that ConfirmOverclock applies after a failed roll.
        OCConfirmButton.interactable = true;
        if (reallyPressed)
        {
            UISlotsAnim.MoveBackward();
            AdditionalRamSlotsAnim.GoBack();
            // 10 is the starting value of SelectedPC, before any PC has been picked, so there is
            // no model to close.
            if(SelectedPC != 10)
            {
                ClosePC(SelectedPC);
            }
        }

        RateWindow.SetActive(false);
        // Replace and PartToReplace move panel 0 to a second position; this puts it back at its
        // resting position.
        PartSelectionAnim[0].movePosition = new Vector2(1701, 540);

        MoreInfoWindow.GoBack();
        CreditsWindow.GoBack();
    }

    public void ResetProgress() //Deletes all data, including money, purchased and opened parts
    {
        // Each of the ten passes zeroes, then deletes, the inventory count and index keys and the
        // per-slot keys for PCs 0–2 with slot numbers 0–13. Each pass then calls
        // PlayerPrefs.DeleteAll, which removes every remaining key as well, including ones not
        // listed here.
        for (int i = 0; i < 10; i++)
        {
            PlayerPrefs.SetInt("GPUCount", 0);
            PlayerPrefsX.SetIntArray("GPUIndex", new int[0]);
            
            PlayerPrefs.SetInt("RAMCount", 0);
            PlayerPrefsX.SetIntArray("RAMIndex", new int[0]);

            PlayerPrefs.SetInt("MoboCount", 0);
            PlayerPrefsX.SetIntArray("MoboIndex", new int[0]);

            PlayerPrefs.SetInt("DATACount", 0);
            PlayerPrefsX.SetIntArray("DATAIndex", new int[0]);

            PlayerPrefs.SetInt("PSUCount", 0);
            PlayerPrefsX.SetIntArray("PSUIndex", new int[0]);

            PlayerPrefs.SetInt("CPUCount", 0);
            PlayerPrefsX.SetIntArray("CPUIndex", new int[0]);

            PlayerPrefs.SetInt("CPUCount", 0);
            PlayerPrefsX.SetBool("GenerateNewParts", true);

            PlayerPrefs.SetInt("CPUCount", 0);
            PlayerPrefsX.SetBool("GenerateNewParts", true);

            PlayerPrefs.DeleteKey("GPUCount");
            PlayerPrefs.DeleteKey("GPUIndex");

            PlayerPrefs.DeleteKey("RAMCount");
            PlayerPrefs.DeleteKey("RAMIndex");

            PlayerPrefs.DeleteKey("MoboCount");
            PlayerPrefs.DeleteKey("MoboIndex");

            PlayerPrefs.DeleteKey("DATACount");
            PlayerPrefs.DeleteKey("DATAIndex");

            PlayerPrefs.DeleteKey("PSUCount");
            PlayerPrefs.DeleteKey("PSUIndex");

            PlayerPrefs.DeleteKey("CPUCount");
            PlayerPrefs.DeleteKey("CPUIndex");

            PlayerPrefs.DeleteKey("CaseCount");

            PlayerPrefs.DeleteKey("GenerateNewParts");

            for (int j = 0; j < 14; j++)
            {
                PlayerPrefs.DeleteKey("Slot[" + j + "]Part0");
                PlayerPrefs.DeleteKey("Slot[" + j + "]Part1");
                PlayerPrefs.DeleteKey("Slot[" + j + "]Part2");
            }

            

            PlayerPrefs.DeleteAll();
            
        }

        // Reloading scene 0 makes every script start over from the emptied store.
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Flags the save as cheated and writes a fixed money balance and fixed in-game calendar
    /// values. Scene 0 is then reloaded so every script reads the new values.
    /// </summary>
    public void Cheat()
    {
        PlayerPrefsX.SetBool("Cheated", true);
        Debug.Log("moneymoney");
        PlayerPrefs.SetFloat("money", 5000);
        PlayerPrefs.SetInt("year", 2017);
        PlayerPrefs.SetInt("month", 7);
        PlayerPrefs.SetInt("day", 1);
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Opens an external rating page through Application.OpenURL.
    /// </summary>
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.pcarchitect");
    }

    /// <summary>
    /// Opens an external social page through Application.OpenURL.
    /// </summary>
    public void GoToFacebook()
    {
        Application.OpenURL("https://www.facebook.com/example.studio/");
    }

    /// <summary>
    /// Opens an external website through Application.OpenURL.
    /// </summary>
    public void GoToTALNEZOWebsite()
    {
        Application.OpenURL("http://studio.example/");
    }

    public void OpenMoreOptions()
    {
        MoreInfoWindow.GoForward();
    }

    /// <summary>
    /// Does a full back press first, so the credits open over a cleared screen with any PC model
    /// closed.
    /// </summary>
    public void OpenCredits()
    {
        BackFromPartSelection(true);
        CreditsWindow.GoForward();
    }

    /// <summary>
    /// Opens the license page for the music through Application.OpenURL.
    /// </summary>
    public void OpenSongLicense()
    {
        Application.OpenURL("https://creativecommons.org/licenses/by/3.0/");
    }

    /// <summary>
    /// Moves the inserted-part panel to its second position and opens the part list for the
    /// selected slot. The player can then pick a replacement while the current part stays in view.
    /// Both overclock button sets are hidden; SelectSlot shows one again on the next selection.
    /// </summary>
    public void Replace()//Confirm if you want to replace the part, or go back
    {
        PartSelectionAnim[0].movePosition = new Vector2(1263.5f, 540);
        PartSelectionAnim[0].MoveForward();

        OverclockCompatibleButtons.SetActive(false);
        OverclockIncompatibleButtons.SetActive(false);

        TurnOnPartSelection(SelectedSlot);
    }

    /// <summary>
    /// Leaves the comparison window and returns to the part list for the same slot.
    /// </summary>
    public void BackFromPartComparison()
    {
        ReplaceConfirmAnim.MoveBackward();
        TurnOnPartSelection(SelectedSlot);
    }

    /// <summary>
    /// Opens the comparison window for a candidate from the part list against the part in the
    /// selected slot. It copies the candidate's images, decides whether Confirm is allowed, and
    /// fills three columns: labels, candidate values and installed values. Compare colors the
    /// better value green. The installed side comes from the cached info components, so
    /// GetPartsInSlots must have run for this slot, as SelectSlot ensures for a filled slot.
    /// </summary>
    public void PartToReplace(ItemBox ItemBoxScript_temp)//Display selected part image when changing part
    {
        ItemBoxScript = ItemBoxScript_temp;// due to confusions with the naming we make a temporaty script

        PartSelectionAnim[0].movePosition = new Vector2(1263.5f, 540);
        PartSelectionAnim[0].MoveForward();

        // Close the part list and bring in the comparison window, leaving panel 0 forward at its
        // second position.
        PartSelectionAnim[SelectedSlot].MoveBackward();
        ReplaceConfirmAnim.MoveForward();

        GameObject slot = PRCItemFrame.transform.GetChild(0).gameObject;
        GameObject card = PRCItemFrame.transform.GetChild(1).gameObject;

        // Same image rule as TurnOnPartSelection: only a case shows its two extra child images.
        if (SelectedSlot != 12)
        {
            slot.SetActive(false);
            card.SetActive(false);

            PRCItemFrame.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetComponent<Image>().sprite;
        }
        else
        {
            slot.SetActive(true);
            card.SetActive(true);

            PRCItemFrame.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetComponent<Image>().sprite;

            slot.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetChild(1).GetComponent<Image>().sprite;
            card.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetChild(2).GetComponent<Image>().sprite;
        }


        // The candidate's info components sit on child 1 of the item box, in the same way as for
        // slot contents.
        GameObject ItemBox = ItemBoxScript.transform.GetChild(1).gameObject;

        // Confirm starts enabled and is only disabled for processor and RAM candidates marked not
        // insertable. Other part types are never blocked here.
        confirmReplaceButton.GetComponent<Button>().interactable = true;

        switch (SelectedSlot)
        {
            case 2:
                if (!ItemBox.GetComponent<RAMInfo>().Insertable)
                {
                    confirmReplaceButton.GetComponent<Button>().interactable = false;
                }
                break;
            case 6:
                if (!ItemBox.GetComponent<ProcessorInfo>().Insertable)
                {
                    confirmReplaceButton.GetComponent<Button>().interactable = false;
                }
                break;
            case 7:
                if (!ItemBox.GetComponent<RAMInfo>().Insertable)
                {
                    confirmReplaceButton.GetComponent<Button>().interactable = false;
                }
                break;
            case 8:
                if (!ItemBox.GetComponent<RAMInfo>().Insertable)
                {
                    confirmReplaceButton.GetComponent<Button>().interactable = false;
                }
                break;
            case 9:
                if (!ItemBox.GetComponent<RAMInfo>().Insertable)
                {
                    confirmReplaceButton.GetComponent<Button>().interactable = false;
                }
                break;
            case 10:
                if (!ItemBox.GetComponent<RAMInfo>().Insertable)
                {
                    confirmReplaceButton.GetComponent<Button>().interactable = false;
                }
                break;
            case 11:
                if (!ItemBox.GetComponent<RAMInfo>().Insertable)
                {
                    confirmReplaceButton.GetComponent<Button>().interactable = false;
                }
                break;
        }

        //Compare parts

        Text[] PartSpec1 = new Text[6];

        // Each column is collected as in PartSpecs: rows are re-shown and the loop stops at the
        // first missing row. The label column reads child 1 of each row, and the two value columns
        // read child 0.
        GeneralInfoAnim.GoBackForward();
        GameObject AnimFrame = GeneralInfoAnim.gameObject;

        for (int x = 0; x < PartSpec1.Length; x++)
        {
            if (AnimFrame.transform.childCount > x)
            {
                PartSpec1[x] = AnimFrame.transform.GetChild(x).GetChild(1).GetComponent<Text>();
                PartSpec1[x].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }


        Text[] PartSpec2 = new Text[6];

        SelectedInfoAnim.GoBackForward();
        GameObject AnimFrame2 = SelectedInfoAnim.gameObject;

        for (int x = 0; x < PartSpec2.Length; x++)
        {
            if (AnimFrame2.transform.childCount > x)
            {
                PartSpec2[x] = AnimFrame2.transform.GetChild(x).GetChild(0).GetComponent<Text>();
                PartSpec2[x].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }

        Text[] PartSpec3 = new Text[6];

        // Unlike the other two columns, the installed column is not replayed with GoBackForward.
        GameObject AnimFrame3 = AdditionalInfoAnim.gameObject;

        for (int x = 0; x < PartSpec3.Length; x++)
        {
            if (AnimFrame3.transform.childCount > x)
            {
                PartSpec3[x] = AnimFrame3.transform.GetChild(x).GetChild(0).GetComponent<Text>();
                PartSpec3[x].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }


        // Only the component matching the slot type is fetched; the others stay null and are never
        // read for that slot.
        GraphicsCardInfo GPUInfo2 = null;
        ProcessorInfo CPUInfo2 = null;
        RAMInfo RAMInfo2 = null;
        MotherboardInfo MoboInfo2 = null;
        DATAInfo DATAInfo2 = null;
        PSUInfo PSUInfo2 = null;

        switch (SelectedSlot)
        {
            case 1:
                GPUInfo2 = ItemBox.GetComponent<GraphicsCardInfo>();
                break;
            case 2:
                RAMInfo2 = ItemBox.GetComponent<RAMInfo>();
                break;
            case 3:
                MoboInfo2 = ItemBox.GetComponent<MotherboardInfo>();
                break;
            case 4:
                DATAInfo2 = ItemBox.GetComponent<DATAInfo>();
                break;
            case 5:
                PSUInfo2 = ItemBox.GetComponent<PSUInfo>();
                break;
            case 6:
                CPUInfo2 = ItemBox.GetComponent<ProcessorInfo>();
                break;
            case 7:
                RAMInfo2 = ItemBox.GetComponent<RAMInfo>();
                break;
            case 8:
                RAMInfo2 = ItemBox.GetComponent<RAMInfo>();
                break;
            case 9:
                RAMInfo2 = ItemBox.GetComponent<RAMInfo>();
                break;
            case 10:
                RAMInfo2 = ItemBox.GetComponent<RAMInfo>();
                break;
            case 11:
                RAMInfo2 = ItemBox.GetComponent<RAMInfo>();
                break;
            default:
                break;

        }

        // index1 and index2 hold ranks for specs stored as text (memory type, socket, interface),
        // so these specs can go through the integer Compare.
        int index1 = 0, index2 = 0;

        switch (SelectedSlot)
        {
            case 1:
                PartSpec1[0].text = "VRAM: ";
                PartSpec2[0].text = ""+GPUInfo2.VRAM;
                PartSpec3[0].text = "" + GPUInfo.VRAM;

                PartSpec1[1].text = "Clock speed: ";
                PartSpec2[1].text = "" + GPUInfo2.ClockSpeed;
                PartSpec3[1].text = "" + GPUInfo.ClockSpeed;

                PartSpec1[2].text = "Shader cores: ";
                PartSpec2[2].text = "" + GPUInfo2.ShaderCores;
                PartSpec3[2].text = "" + GPUInfo.ShaderCores;

                PartSpec1[3].text = "Bandwith: ";
                PartSpec2[3].text = "" + GPUInfo2.Bandwidth;
                PartSpec3[3].text = "" + GPUInfo.Bandwidth;

                PartSpec1[4].text = "Memory type: ";
                PartSpec2[4].text = "" + GPUInfo2.MemoryType;
                PartSpec3[4].text = "" + GPUInfo.MemoryType;

                // Compare takes the candidate first: a larger candidate value turns it green and
                // the installed one red. Memory type is ranked by MemoryTypeIntReturn. Example: a
                // GDDR5 candidate (11) against installed GDDR3 (9) is green.
                Compare(GPUInfo2.VRAM, GPUInfo.VRAM, PartSpec2[0], PartSpec3[0]);
                Compare(GPUInfo2.ClockSpeed, GPUInfo.ClockSpeed, PartSpec2[1], PartSpec3[1]);
                Compare(GPUInfo2.ShaderCores, GPUInfo.ShaderCores, PartSpec2[2], PartSpec3[2]);
                Compare(GPUInfo2.Bandwidth, GPUInfo.Bandwidth, PartSpec2[3], PartSpec3[3]);
                
                index1 = MemoryTypeIntReturn(GPUInfo2.MemoryType);

                index2 = MemoryTypeIntReturn(GPUInfo.MemoryType);

                Compare(index1, index2, PartSpec2[4], PartSpec3[4]);
                    break;
            // The RAM cases for slots 2 and 7–11 differ only in which cached stick is the
            // installed side. Type is ranked, capacity and frequency are compared directly, and
            // rows 3–4 are hidden.
            case 7:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + RAMInfo2.Type;
                PartSpec3[0].text = "" + RAM2Info.Type;

                PartSpec1[1].text = "Capacity: ";
                PartSpec2[1].text = "" + RAMInfo2.Capacity;
                PartSpec3[1].text = "" + RAM2Info.Capacity;

                PartSpec1[2].text = "Frequency: ";
                PartSpec2[2].text = "" + RAMInfo2.Frequency;
                PartSpec3[2].text = "" + RAM2Info.Frequency;

                Compare(RAMInfo2.Capacity, RAM2Info.Capacity, PartSpec2[1], PartSpec3[1]);
                Compare(RAMInfo2.Frequency, RAM2Info.Frequency, PartSpec2[2], PartSpec3[2]);

                index1 = MemoryTypeIntReturn(RAMInfo2.Type);

                index2 = MemoryTypeIntReturn(RAM2Info.Type);

                Compare(index1, index2, PartSpec2[0], PartSpec3[0]);
                break;
            case 8:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + RAMInfo2.Type;
                PartSpec3[0].text = "" + RAM3Info.Type;

                PartSpec1[1].text = "Capacity: ";
                PartSpec2[1].text = "" + RAMInfo2.Capacity;
                PartSpec3[1].text = "" + RAM3Info.Capacity;

                PartSpec1[2].text = "Frequency: ";
                PartSpec2[2].text = "" + RAMInfo2.Frequency;
                PartSpec3[2].text = "" + RAM3Info.Frequency;

                Compare(RAMInfo2.Capacity, RAM3Info.Capacity, PartSpec2[1], PartSpec3[1]);
                Compare(RAMInfo2.Frequency, RAM3Info.Frequency, PartSpec2[2], PartSpec3[2]);

                index1 = MemoryTypeIntReturn(RAMInfo2.Type);

                index2 = MemoryTypeIntReturn(RAM3Info.Type);

                Compare(index1, index2, PartSpec2[0], PartSpec3[0]);
                break;
            case 9:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + RAMInfo2.Type;
                PartSpec3[0].text = "" + RAM4Info.Type;

                PartSpec1[1].text = "Capacity: ";
                PartSpec2[1].text = "" + RAMInfo2.Capacity;
                PartSpec3[1].text = "" + RAM4Info.Capacity;

                PartSpec1[2].text = "Frequency: ";
                PartSpec2[2].text = "" + RAMInfo2.Frequency;
                PartSpec3[2].text = "" + RAM4Info.Frequency;

                Compare(RAMInfo2.Capacity, RAM4Info.Capacity, PartSpec2[1], PartSpec3[1]);
                Compare(RAMInfo2.Frequency, RAM4Info.Frequency, PartSpec2[2], PartSpec3[2]);

                index1 = MemoryTypeIntReturn(RAMInfo2.Type);

                index2 = MemoryTypeIntReturn(RAM4Info.Type);

                Compare(index1, index2, PartSpec2[0], PartSpec3[0]);
                break;
            case 10:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + RAMInfo2.Type;
                PartSpec3[0].text = "" + RAM5Info.Type;

                PartSpec1[1].text = "Capacity: ";
                PartSpec2[1].text = "" + RAMInfo2.Capacity;
                PartSpec3[1].text = "" + RAM5Info.Capacity;

                PartSpec1[2].text = "Frequency: ";
                PartSpec2[2].text = "" + RAMInfo2.Frequency;
                PartSpec3[2].text = "" + RAM5Info.Frequency;

                Compare(RAMInfo2.Capacity, RAM5Info.Capacity, PartSpec2[1], PartSpec3[1]);
                Compare(RAMInfo2.Frequency, RAM5Info.Frequency, PartSpec2[2], PartSpec3[2]);

                index1 = MemoryTypeIntReturn(RAMInfo2.Type);

                index2 = MemoryTypeIntReturn(RAM5Info.Type);

                Compare(index1, index2, PartSpec2[0], PartSpec3[0]);
                break;
            case 11:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + RAMInfo2.Type;
                PartSpec3[0].text = "" + RAM6Info.Type;

                PartSpec1[1].text = "Capacity: ";
                PartSpec2[1].text = "" + RAMInfo2.Capacity;
                PartSpec3[1].text = "" + RAM6Info.Capacity;

                PartSpec1[2].text = "Frequency: ";
                PartSpec2[2].text = "" + RAMInfo2.Frequency;
                PartSpec3[2].text = "" + RAM6Info.Frequency;

                Compare(RAMInfo2.Capacity, RAM6Info.Capacity, PartSpec2[1], PartSpec3[1]);
                Compare(RAMInfo2.Frequency, RAM6Info.Frequency, PartSpec2[2], PartSpec3[2]);
                
                index1 = MemoryTypeIntReturn(RAMInfo2.Type);

                index2 = MemoryTypeIntReturn(RAM6Info.Type);

                Compare(index1, index2, PartSpec2[0], PartSpec3[0]);
                break;
            case 2:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + RAMInfo2.Type;
                PartSpec3[0].text = "" + RAMInfo.Type;

                PartSpec1[1].text = "Capacity: ";
                PartSpec2[1].text = "" + RAMInfo2.Capacity;
                PartSpec3[1].text = "" + RAMInfo.Capacity;

                PartSpec1[2].text = "Frequency: ";
                PartSpec2[2].text = "" + RAMInfo2.Frequency;
                PartSpec3[2].text = "" + RAMInfo.Frequency;

                Compare(RAMInfo2.Capacity, RAMInfo.Capacity, PartSpec2[1], PartSpec3[1]);
                Compare(RAMInfo2.Frequency, RAMInfo.Frequency, PartSpec2[2], PartSpec3[2]);

                index1 = MemoryTypeIntReturn(RAMInfo2.Type);

                index2 = MemoryTypeIntReturn(RAMInfo.Type);

                Compare(index1, index2, PartSpec2[0], PartSpec3[0]);
                break;
            // Overclocking support is compared as a yes/no value, and DIMM count is compared
            // directly. Socket, DIMM type and SATA are ranked, so the entry that comes later in
            // the rank tables is colored green.
            case 3:
                PartSpec1[0].text = "Overclock Boost: ";
                if (MoboInfo2.CPUOverclocking == true)
                {
                    PartSpec2[0].text = "+";
                }
                else
                {
                    PartSpec2[0].text = "-";
                }
                if (MoboInfo.CPUOverclocking == true)
                {
                    PartSpec3[0].text = "+";
                }
                else
                {
                    PartSpec3[0].text = "-";
                }

                PartSpec1[1].text = "CPU Socket: ";
                PartSpec2[1].text = "" + MoboInfo2.CPUSocket;
                PartSpec3[1].text = "" + MoboInfo.CPUSocket;

                PartSpec1[2].text = "DIMMs: ";
                PartSpec2[2].text = "" + MoboInfo2.DIMMs;
                PartSpec3[2].text = "" + MoboInfo.DIMMs;

                PartSpec1[3].text = "DIMM type: ";
                PartSpec2[3].text = "" + MoboInfo2.DIMMType;
                PartSpec3[3].text = "" + MoboInfo.DIMMType;

                PartSpec1[4].text = "SATA: ";
                PartSpec2[4].text = "" + MoboInfo2.SATA;
                PartSpec3[4].text = "" + MoboInfo.SATA;

                Compare(MoboInfo2.DIMMs, MoboInfo.DIMMs, PartSpec2[2], PartSpec3[2]);
                Compare(MoboInfo2.CPUOverclocking, MoboInfo.CPUOverclocking, PartSpec2[0], PartSpec3[0]);

                index1 = SocketIntReturn(MoboInfo2.CPUSocket);

                index2 = SocketIntReturn(MoboInfo.CPUSocket);

                Compare(index1, index2, PartSpec2[1], PartSpec3[1]);

                index1 = MemoryTypeIntReturn(MoboInfo2.DIMMType);

                index2 = MemoryTypeIntReturn(MoboInfo.DIMMType);

                Compare(index1, index2, PartSpec2[3], PartSpec3[3]);

                // The board's SATA text goes through the same ranking as storage types, so it has
                // to be one of the names SATAIntReturn knows. Any other text ranks 0 and logs an
                // error.
                index1 = SATAIntReturn(MoboInfo2.SATA);

                index2 = SATAIntReturn(MoboInfo.SATA);

                Compare(index1, index2, PartSpec2[4], PartSpec3[4]);
                break;
            case 4:
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + DATAInfo2.Type;
                PartSpec3[0].text = "" + DATAInfo.Type;

                PartSpec1[1].text = "Storage: ";
                if (DATAInfo2.StorageInGB == true)
                {
                    PartSpec2[1].text = "" + DATAInfo2.Storage + " GB";
                }
                else
                {
                    PartSpec2[1].text = "" + DATAInfo2.Storage + " TB";
                }
                if (DATAInfo.StorageInGB == true)
                {
                    PartSpec3[1].text = "" + DATAInfo.Storage + " GB";
                }
                else
                {
                    PartSpec3[1].text = "" + DATAInfo.Storage + " TB";
                }

                PartSpec1[2].text = "Speed: ";
                if (DATAInfo2.Type == "HDD")
                {
                    PartSpec2[2].text = "" + DATAInfo2.Speed + " Rpm";
                }
                else
                {
                    PartSpec2[2].text = "" + DATAInfo2.Speed + " Mb/s";
                }
                if (DATAInfo.Type == "HDD")
                {
                    PartSpec3[2].text = "" + DATAInfo.Speed + " Rpm";
                }
                else
                {
                    PartSpec3[2].text = "" + DATAInfo.Speed + " Mb/s";
                }

                // Storage type is ranked with the SATA table, where HDD ranks lowest.
                index1 = SATAIntReturn(DATAInfo2.Type);
                
                index2 = SATAIntReturn(DATAInfo.Type);

                Compare(index1, index2, PartSpec2[0], PartSpec3[0]);

                // Capacities are brought to GB before comparing, with TB values multiplied by
                // 1000. Example: a 2 TB candidate against a 500 GB installed drive compares 2000
                // with 500, so the candidate is green.
                if (DATAInfo2.StorageInGB == true)
                {
                    index1 = DATAInfo2.Storage;
                }
                else
                {
                    index1 = DATAInfo2.Storage * 1000;
                }
                if (DATAInfo.StorageInGB == true)
                {
                    index2 = DATAInfo.Storage;
                }
                else
                {
                    index2 = DATAInfo.Storage * 1000;
                }
                Compare(index1, index2, PartSpec2[1], PartSpec3[1]);

                //Speed
                if (DATAInfo2.Type == DATAInfo.Type)
                {
                    // RPM and Mb/s are different units, so raw speeds are compared only when both
                    // drives have the same type.
                    Compare((int)DATAInfo2.Speed, (int)DATAInfo.Speed, PartSpec2[2], PartSpec3[2]);
                }
                else if (DATAInfo2.Type != "HDD" && DATAInfo.Type != "HDD")
                {
                    // Neither drive is an HDD: speeds in Mb/s are compared directly.
                    Compare((int)DATAInfo2.Speed, (int)DATAInfo.Speed, PartSpec2[2], PartSpec3[2]);
                }
                else if (DATAInfo2.Type == "HDD")
                {
                    // Only the candidate is an HDD: comparing 0 with 1 turns the candidate red.
                    // The next branch is the mirror case, which makes a non-HDD candidate beating
                    // an installed HDD green.
                    Compare(0, 1, PartSpec2[2], PartSpec3[2]);
                }
                else if (DATAInfo.Type == "HDD")
                {
                    Compare(1, 0, PartSpec2[2], PartSpec3[2]);
                }

                break;
            case 5:
                PartSpec1[1].transform.parent.gameObject.SetActive(false);
                PartSpec2[1].transform.parent.gameObject.SetActive(false);
                PartSpec3[1].transform.parent.gameObject.SetActive(false);

                PartSpec1[2].transform.parent.gameObject.SetActive(false);
                PartSpec2[2].transform.parent.gameObject.SetActive(false);
                PartSpec3[2].transform.parent.gameObject.SetActive(false);

                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);

                // A power supply is compared only on maximum output.
                PartSpec1[0].text = "Power: ";
                PartSpec2[0].text = "" + PSUInfo2.MaximumPower;
                PartSpec3[0].text = "" + PSUInfo.MaximumPower;

                Compare(PSUInfo2.MaximumPower, PSUInfo.MaximumPower, PartSpec2[0], PartSpec3[0]);

                break;
            case 6:
                PartSpec1[0].text = "Hyperthreading: ";
                if (CPUInfo2.Hyperthreading == true)
                {
                    PartSpec2[0].text = "+";
                }
                else
                {
                    PartSpec2[0].text = "-";
                }
                if (CPUInfo.Hyperthreading == true)
                {
                    PartSpec3[0].text = "+";
                }
                else
                {
                    PartSpec3[0].text = "-";
                }

                PartSpec1[1].text = "Turbo boost: ";
                if (CPUInfo2.TurboBoost == true)
                {
                    PartSpec2[1].text = "+";
                }
                else
                {
                    PartSpec2[1].text = "-";
                }
                if (CPUInfo.TurboBoost == true)
                {
                    PartSpec3[1].text = "+";
                }
                else
                {
                    PartSpec3[1].text = "-";
                }

                PartSpec1[2].text = "Cores: ";
                PartSpec2[2].text = "" + CPUInfo2.Cores;
                PartSpec3[2].text = "" + CPUInfo.Cores;

                PartSpec1[3].text = "Clock speed: ";
                PartSpec2[3].text = "" + CPUInfo2.ClockSpeed;
                PartSpec3[3].text = "" + CPUInfo.ClockSpeed;

                PartSpec1[4].text = "Socket: ";
                PartSpec2[4].text = "" + CPUInfo2.Socket;
                PartSpec3[4].text = "" + CPUInfo.Socket;

                // Hyperthreading and turbo boost use the yes/no overload, where having the feature
                // wins. Clock speed in GHz uses the double overload, and the socket is compared by
                // rank.
                Compare(CPUInfo2.Hyperthreading, CPUInfo.Hyperthreading, PartSpec2[0], PartSpec3[0]);

                Compare(CPUInfo2.TurboBoost, CPUInfo.TurboBoost, PartSpec2[1], PartSpec3[1]);

                Compare(CPUInfo2.Cores, CPUInfo.Cores, PartSpec2[2], PartSpec3[2]);

                Compare(CPUInfo2.ClockSpeed, CPUInfo.ClockSpeed, PartSpec2[3], PartSpec3[3]);

                index1 = SocketIntReturn(CPUInfo2.Socket);

                index2 = SocketIntReturn(CPUInfo.Socket);

                Compare(index1, index2, PartSpec2[4], PartSpec3[4]);
                break;

            // A case has no comparable specs; every row is hidden and only the prices below are
            // shown.
            case 12:
                PartSpec1[0].transform.parent.gameObject.SetActive(false);
                PartSpec2[0].transform.parent.gameObject.SetActive(false);
                PartSpec3[0].transform.parent.gameObject.SetActive(false);

                PartSpec1[1].transform.parent.gameObject.SetActive(false);
                PartSpec2[1].transform.parent.gameObject.SetActive(false);
                PartSpec3[1].transform.parent.gameObject.SetActive(false);

                PartSpec1[2].transform.parent.gameObject.SetActive(false);
                PartSpec2[2].transform.parent.gameObject.SetActive(false);
                PartSpec3[2].transform.parent.gameObject.SetActive(false);

                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec3[3].transform.parent.gameObject.SetActive(false);

                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                PartSpec3[4].transform.parent.gameObject.SetActive(false);
                break;


        }

        // No power-draw line is shown for a power supply or case candidate.
        if (SelectedSlot != 5 && SelectedSlot != 12)
        {
            AdditionalPowerTxt.text = "Power: " + ItemBox.GetComponent<PowerInfo>().Power + " W";
        }

        AdditionalPriceTxt.text = "Price: " + ItemBox.GetComponent<Price>().boughtPrice + " $";

    }

    /// <summary>
    /// Sets the first five label and value texts of the inserted-part panel back to NeutralColor.
    /// The arrays are filled with the same stop rule as in PartSpecs, and every entry is then
    /// colored, so both panels need at least five rows.
    /// </summary>
    public void ResetTextColor()
    {
        Text[] text1 = new Text[5];

        Text[] text2 = new Text[5];

        for (int x = 0; x < text1.Length; x++)
        {
            if (SpecsPart1.transform.childCount > x)
            {
                text1[x] = SpecsPart1.transform.GetChild(x).GetChild(1).GetComponent<Text>();
            }

            if (SpecsPart2.transform.childCount > x)
            {
                text2[x] = SpecsPart2.transform.GetChild(x).GetChild(0).GetComponent<Text>();
            }
            else
            {
                break;
            }
        }

        foreach (Text txt in text1)
        {
            txt.color = NeutralColor;
        }
        foreach (Text txt in text2)
        {
            txt.color = NeutralColor;
        }

    }

    /// <summary>
    /// Colors a candidate/installed pair: the larger value green and the smaller red, or both
    /// neutral when they are equal. Example: candidate 2048 against installed 4096 makes the
    /// candidate red and the installed value green.
    /// </summary>
    private void Compare(int selected, int inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected < inserted)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else if (selected > inserted)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }
        /// <summary>
        /// Same rule for fractional values such as processor clock speed in GHz.
        /// </summary>
        private void Compare (double selected, double inserted, Text selectedTxt, Text insertedTxt)
        {
            if (selected < inserted)
            {
                selectedTxt.color = RedColor;
                insertedTxt.color = GreenColor;
            }
            else if (selected > inserted)
            {
                selectedTxt.color = GreenColor;
                insertedTxt.color = RedColor;
            }
            else
            {
                selectedTxt.color = NeutralColor;
                insertedTxt.color = NeutralColor;
            }
        }

    /// <summary>
    /// A feature that only one side has makes that side green and the other red. Both sides with
    /// it, or both without it, leaves both neutral.
    /// </summary>
    private void Compare(bool selected, bool inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected == true && inserted == false)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else if (inserted == true && selected == false)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// Turns a socket name into a rank for Compare. Ranks run from 10 to 23 in the order listed,
    /// and only their order matters because they are only compared with each other. An unknown
    /// name, null included, logs an error and gives 0.
    /// </summary>
    private int SocketIntReturn(string type)
    {
        int index = 0;
        switch (type)
        {
            case "A":
                index = 10;
                break;
            case "754":
                index = 11;
                break;
            case "939":
                index = 12;
                break;
            case "LGA775":
                index = 13;
                break;
            case "AM2":
                index = 14;
                break;
            case "AM2+":
                index = 15;
                break;
            case "LGA1366":
                index = 16;
                break;
            case "AM3":
                index = 17;
                break;
            case "LGA1156":
                index = 18;
                break;
            case "AM3+":
                index = 19;
                break;
            case "LGA1157":
                index = 20;
                break;
            case "LGA2011":
                index = 21;
                break;
            case "LGA1151":
                index = 22;
                break;
            case "AM4":
                index = 23;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Slot tipais");
                break;
        }
        return index;
    }

    /// <summary>
    /// Ranks memory types from 5 to 12 in the listed order, with DDR and GDDR names on one scale.
    /// Unknown text logs an error and gives 0.
    /// </summary>
    private int MemoryTypeIntReturn(string type)
    {
        int index = 0;
        switch (type)
        {
            case "DDR2":
                index = 5;
                break;
            case "DDR3":
                index = 6;
                break;
            case "DDR4":
                index = 7;
                break;
            case "GDDR2":
                index = 8;
                break;
            case "GDDR3":
                index = 9;
                break;
            case "GDDR4":
                index = 10;
                break;
            case "GDDR5":
                index = 11;
                break;
            case "GDDR5X":
                index = 12;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }
        return index;
    }

    /// <summary>
    /// Ranks HDD (5) below SATA 1–3 (6–8). Used for both storage types and a motherboard's SATA
    /// text; unknown text logs an error and gives 0.
    /// </summary>
    private int SATAIntReturn(string type)
    {
        int index = 0;
        switch (type)
        {
            case "HDD":
                index = 5;
                break;
            case "SATA 1":
                index = 6;
                break;
            case "SATA 2":
                index = 7;
                break;
            case "SATA 3":
                index = 8;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }
        return index;
    }
    
    /// <summary>
    /// Hands the confirmed replacement to the item box remembered by PartToReplace. Then it closes
    /// the windows without a real back press, so the slot view stays open.
    /// </summary>
    public void ConfirmReplacingPart()//Actually replace the part
    {
        ItemBoxScript.ConfirmReplacingPart(true);
        BackFromPartSelection(false);
    }

    /// <summary>
    /// Backs out of the comparison: the part list closes and the inserted-part panel returns.
    /// </summary>
    public void CancelReplacingParts()
    {
        PartSelectionAnim[SelectedSlot].MoveBackward();
        PartSelectionAnim[0].MoveForward();
        
        ReplaceConfirmAnim.MoveBackward();
    }

    /// <summary>
    /// Opens the window shown when a chosen part cannot go into the selected slot. It remembers the
    /// item box and copies its images as PartToReplace does. It then lists the part's own specs,
    /// with units, in two columns: labels from GeneralInfoAnim3 and values from SelectedInfoAnim3.
    /// Nothing is compared with the installed part.
    /// </summary>
    public void UnableToInsertPart(ItemBox ItemBoxScript_temp)
    {
        ItemBoxScript = ItemBoxScript_temp;

        PartUnableToInsertAnim.MoveForward();

        GameObject slot = PUTIItemFrame.transform.GetChild(0).gameObject;
        GameObject card = PUTIItemFrame.transform.GetChild(1).gameObject;

        if (SelectedSlot != 12)
        {
            slot.SetActive(false);
            card.SetActive(false);

            PUTIItemFrame.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetComponent<Image>().sprite;
        }
        else
        {
            slot.SetActive(true);
            card.SetActive(true);

            PUTIItemFrame.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetComponent<Image>().sprite;

            slot.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetChild(1).GetComponent<Image>().sprite;
            card.GetComponent<Image>().sprite = ItemBoxScript.gameObject.transform.GetChild(1).GetChild(2).GetComponent<Image>().sprite;
        }


        //Compare parts

        Text[] PartSpec1 = new Text[6];

        GeneralInfoAnim3.GoBackForward();
        GameObject AnimFrame = GeneralInfoAnim3.gameObject;
        GeneralInfoAnim3.GoBackForward();

        for (int x = 0; x < PartSpec1.Length; x++)
        {
            if (AnimFrame.transform.childCount > x)
            {
                PartSpec1[x] = AnimFrame.transform.GetChild(x).GetChild(1).GetComponent<Text>();
                PartSpec1[x].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }


        Text[] PartSpec2 = new Text[6];

        SelectedInfoAnim3.GoBackForward();
        GameObject AnimFrame2 = SelectedInfoAnim3.gameObject;

        for (int x = 0; x < PartSpec2.Length; x++)
        {
            if (AnimFrame2.transform.childCount > x)
            {
                PartSpec2[x] = AnimFrame2.transform.GetChild(x).GetChild(0).GetComponent<Text>();
                PartSpec2[x].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }


        switch (SelectedSlot)
        {
            case 1:
                GraphicsCardInfo GPUInfo2 = ItemBoxScript_temp.transform.GetChild(1).GetComponent<GraphicsCardInfo>();
                PartSpec1[0].text = "VRAM: ";
                PartSpec2[0].text = "" + GPUInfo2.VRAM + " MB";
                PartSpec1[1].text = "Clock speed: ";
                PartSpec2[1].text = GPUInfo2.ClockSpeed + " MHz";
                PartSpec1[2].text = "Shader cores: ";
                PartSpec2[2].text = "" + GPUInfo2.ShaderCores;
                PartSpec1[3].text = "Bandwith: ";
                PartSpec2[3].text = GPUInfo2.Bandwidth + " GB/s";
                PartSpec1[4].text = "Memory type: ";
                PartSpec2[4].text = "" + GPUInfo2.MemoryType;

                break;
            case 2:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                // All RAM slots share one layout of three rows, with rows 3–4 hidden.
                RAMInfo RAMInfo2 = ItemBoxScript_temp.transform.GetChild(1).GetComponent<RAMInfo>();

                RAMInfo2 = ItemBoxScript.transform.GetChild(1).GetComponent<RAMInfo>();

                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = "" + RAMInfo2.Type;
                PartSpec1[1].text = "Capacity: ";
                PartSpec2[1].text = RAMInfo2.Capacity + " GB";
                PartSpec1[2].text = "Frequency: ";
                PartSpec2[2].text = RAMInfo2.Frequency + " MHz";

                break;
            case 3:
                MotherboardInfo MoboInfo2 = ItemBoxScript_temp.transform.GetChild(1).GetComponent<MotherboardInfo>();

                PartSpec1[0].text = "Overclock Boost: ";

                if (MoboInfo2.CPUOverclocking == true)
                {
                    PartSpec2[0].text = "+";

                }
                else
                {
                    PartSpec2[0].text = "-";
                }
                PartSpec1[1].text = "CPU Socket: ";
                PartSpec2[1].text = "" + MoboInfo2.CPUSocket;
                PartSpec1[2].text = "DIMMs: ";
                PartSpec2[2].text = "" + MoboInfo2.DIMMs;
                PartSpec1[3].text = "DIMM type: ";
                PartSpec2[3].text = "" + MoboInfo2.DIMMType;
                PartSpec1[4].text = "SATA: ";
                PartSpec2[4].text = "" + MoboInfo2.SATA;
                break;
            case 4:
                DATAInfo DATAInfo2 = ItemBoxScript_temp.transform.GetChild(1).GetComponent<DATAInfo>();
                PartSpec1[0].text = "Type: ";
                PartSpec2[0].text = DATAInfo2.Type + " ";
                PartSpec1[1].text = "Storage: ";
                if (DATAInfo2.StorageInGB == true)
                {
                    PartSpec2[1].text = DATAInfo2.Storage + " GB";
                }
                else
                {
                    PartSpec2[1].text = DATAInfo2.Storage + " TB";
                }
                PartSpec1[2].text = "Speed: ";
                if (DATAInfo2.Type == "HDD")
                {
                    PartSpec2[2].text = DATAInfo2.Speed + " RPM";
                }
                else
                {
                    PartSpec2[2].text = DATAInfo2.Speed + " Mb/s";
                }
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);

                break;
            case 5:
                PSUInfo PSUInfo2 = ItemBoxScript_temp.transform.GetChild(1).GetComponent<PSUInfo>();
                PartSpec1[0].text = "Power: ";
                PartSpec2[0].text = "" + PSUInfo2.MaximumPower + " W";

                PartSpec1[1].transform.parent.gameObject.SetActive(false);
                PartSpec2[1].transform.parent.gameObject.SetActive(false);
                PartSpec1[2].transform.parent.gameObject.SetActive(false);
                PartSpec2[2].transform.parent.gameObject.SetActive(false);
                PartSpec1[3].transform.parent.gameObject.SetActive(false);
                PartSpec2[3].transform.parent.gameObject.SetActive(false);
                PartSpec1[4].transform.parent.gameObject.SetActive(false);
                PartSpec2[4].transform.parent.gameObject.SetActive(false);
                break;
            case 6:
                CPUInfo = ItemBoxScript.transform.GetChild(1).GetComponent<ProcessorInfo>();


                PartSpec1[0].text = "Hyperthreading: " + CPUInfo.Hyperthreading;
                PartSpec1[1].text = "Turbo boost: " + CPUInfo.TurboBoost;
                PartSpec1[2].text = "Cores: " + CPUInfo.Cores;
                PartSpec1[3].text = "Clock speed: " + CPUInfo.ClockSpeed + " GHz";
                PartSpec1[4].text = "Socket: " + CPUInfo.Socket;

                PartSpec1[0].text = "Hyperthreading: ";
                if (CPUInfo.Hyperthreading == true)
                {
                    PartSpec2[0].text = "+";
                }
                else
                {
                    PartSpec2[0].text = "-";
                }
                PartSpec1[1].text = "Turbo boost: ";
                if (CPUInfo.TurboBoost == true)
                {
                    PartSpec2[1].text = "+";
                }
                else
                {
                    PartSpec2[1].text = "-";
                }
                PartSpec1[2].text = "Cores: ";
                PartSpec2[2].text = "" + CPUInfo.Cores;
                PartSpec1[3].text = "Clock speed: ";
                PartSpec2[3].text = CPUInfo.ClockSpeed + " GHz";
                PartSpec1[4].text = "Socket: ";
                PartSpec2[4].text = "" + CPUInfo.Socket;
                // For a processor, the socket value is the one text colored red in this window.
                PartSpec2[4].color = RedColor;
                break;
        }
        

        // A power-draw line is written for every slot except the power supply.
        if (SelectedSlot != 5)
        {
            PUTIPowerTxt.text = "Power: " + ItemBoxScript.gameObject.transform.GetChild(1).GetComponent<PowerInfo>().Power + " W";
        }
        

        PUTIPriceTxt.text = "Price: " + ItemBoxScript.gameObject.transform.GetChild(1).GetComponent<Price>().boughtPrice + " $";

    }

    /// <summary>
    /// Opens the sell window for the part in the selected slot and shows the payout next to the
    /// market price. Buy dates are stored as one integer, year × 10000 + month × 100 + day, and
    /// compared with the in-game date held in PlayerPrefs. Within seven days of purchase the full
    /// bought price is paid back. Otherwise the payout is 30% of the current market price, rounded
    /// to cents.
    /// </summary>
    public void SellPartWindow()
    {
        int day = PlayerPrefs.GetInt("day");
        int month = PlayerPrefs.GetInt("month");
        int year = PlayerPrefs.GetInt("year");

        SellWindowAnim.GoForward();
        // The part is child 1 of the selected slot, so the slot must be filled.
        GameObject Part = Slot[SelectedSlot].transform.GetChild(1).gameObject;
        int day2 = 0, month2 = 0, year2 = 0;

        // A part with no recorded buy date gets a fixed fallback date, written back to its Price
        // component.
        if (Part.GetComponent<Price>().buyDate == 0)
        {
            Part.GetComponent<Price>().buyDate = 20090101;
        }

        // Decoding the integer: % 100 gives the day, / 100 % 100 the month, and / 10000 the year.
        day2 = (Part.GetComponent<Price>().buyDate % 100);
        month2 = (Part.GetComponent<Price>().buyDate / 100 % 100);
        year2 = (Part.GetComponent<Price>().buyDate / 10000);

        double em = 0;

        Price scr = Part.GetComponent<Price>();
        // Updates scr.price to the current market value before it is used below.
        scr.GetNewerPrice();

        if(year == year2)
        {
            if(month == month2)
            {
                // Same month: the gap is a plain day difference. Example: bought on day 3 and sold
                // on day 10 gives 7, still a full refund.
                if(day - day2 <= 7)
                {
                    em = scr.boughtPrice;
                }
                else
                {
                    // Example: a market price of 153.27 gives 45.981, and rounding after × 100
                    // then dividing by 100 gives 45.98.
                    em = scr.price * 0.3;
                    em = Mathf.Round((float)em * 100) / 100;
                }
            }
            else if(month - month2 < 2)
            {
                Debug.Log("--//--" + month2 + " ;" + scr.boughtPrice);
                // Previous month of the same year: the days remaining in the purchase month, taken
                // from DateScript.monthExample for that month, plus the days into the current
                // month. Example: with a value of 30, bought on day 27 and sold on day 3 gives 3 +
                // 3 = 6, a full refund.
                if(day + (DateScript.monthExample[month2] - day2) <= 7)
                {
                    em = scr.boughtPrice;
                }
                else
                {
                    em = scr.price * 0.3;
                    em = Mathf.Round((float)em * 100) / 100;
                }
            }
            else
            {
                // Two or more months apart in the same year always gives the reduced price.
                em = scr.price * 0.3;
                em = Mathf.Round((float)em * 100) / 100;
            }
        }
        else
        {
            // Across a year change, only December into January of the next year can still fall
            // inside the seven-day window, using the same day count as above.
            if (month == 1 && month2 == 12 && year - year2 == 1 && day + (DateScript.monthExample[month2] - day2) <= 7)
            {
                em = scr.boughtPrice;
            }
            else
            {
                em = scr.price * 0.3;
                em = Mathf.Round((float)em * 100) / 100;
            }
        }


        
        Debug.Log("OOOOOOOOOO " + Part.GetComponent<Price>().buyDate + " day: " + day2 + " month: " + month2+" year: "  + year2);

        moneyYouGetForSelling.text = "You will get: " + em + " $";

        marketPricetxt.text = "Market price: " + scr.price + " $";

    }

    /// <summary>
    /// Same payout rules as SellPartWindow, but for a part object passed in from the inventory
    /// rather than the selected slot.
    /// </summary>
    public void SellPartWindowFromInv(GameObject Part)
    {

        int day = PlayerPrefs.GetInt("day");
        int month = PlayerPrefs.GetInt("month");
        int year = PlayerPrefs.GetInt("year");
        
        int day2 = 0, month2 = 0, year2 = 0;

        if (Part.GetComponent<Price>().buyDate == 0)
        {
            Part.GetComponent<Price>().buyDate = 20090101;
        }

        day2 = (Part.GetComponent<Price>().buyDate % 100);
        month2 = (Part.GetComponent<Price>().buyDate / 100 % 100);
        year2 = (Part.GetComponent<Price>().buyDate / 10000);


        SellWindowAnim.GoForward();
        
        Price scr = Part.GetComponent<Price>();

        scr.GetNewerPrice();
        double em = 0;

        if (year == year2)
        {
            if (month == month2)
            {
                if (day - day2 <= 7)
                {
                    em = scr.boughtPrice;
                }
                else
                {
                    em = scr.price * 0.3;
                    em = Mathf.Round((float)em * 100) / 100;
                }
            }
            else if (month - month2 < 2)
            {
                Debug.Log("--//--" + month2 + " ;" + scr.boughtPrice);
                if (day + (DateScript.monthExample[month2] - day2) <= 7)
                {
                    em = scr.boughtPrice;
                }
                else
                {
                    em = scr.price * 0.3;
                    em = Mathf.Round((float)em * 100) / 100;
                }
            }
            else
            {
                em = scr.price * 0.3;
                em = Mathf.Round((float)em * 100) / 100;
            }
        }
        else
        {
            if (month == 1 && month2 == 12 && year - year2 == 1 && day + (DateScript.monthExample[month2] - day2) <= 7)
            {
                em = scr.boughtPrice;
            }
            else
            {
                em = scr.price * 0.3;
                em = Mathf.Round((float)em * 100) / 100;
            }
        }

        moneyYouGetForSelling.text = "You will get: " + em + " $";
        
        marketPricetxt.text = "Market price: " + scr.price + " $";

    }

    /// <summary>
    /// Prepares the overclock window for the part in the selected slot, which is a graphics card,
    /// RAM stick or processor. It records the base clock in MHz, sets OCLimit from the part type
    /// and the board's CPUOverclocking flag, resets the slider and shows the first chance.
    /// Processor clocks are kept in GHz on the part and multiplied by 1000 here.
    /// </summary>
    public void Overclock()
    {
        OverclockBoostTxt.SetActive(false);
        int referenceClock = 0;
        // The part is the slot child carrying a Price component. It stays in the Part field for
        // CountOverclockChance and ConfirmOverclock.
        Part = Slot[SelectedSlot].GetComponentInChildren<Price>().gameObject;
        OverclockAnim.GoForward();

        OCPartNametxt.text = Part.GetComponentInChildren<Text>().text;

        switch (SelectedSlot)
        {
            case 1:
                OCInfotxt.text = "Clock Speed: ";
                infoBeforeOC = Part.GetComponent<GraphicsCardInfo>().ClockSpeed;
                // The reference clock comes from the catalogue prefab at the part's Index, so an
                // earlier overclock on this part is not the starting point. Enhanced parts get a
                // fixed bonus: 150 MHz for graphics cards and processors, and 200 MHz for RAM.
                if(Part.GetComponent<PowerInfo>().Enhanced)
                {
                    referenceClock = InventoryScript.ItemPref.GPUPrefabs[Part.GetComponent<GraphicsCardInfo>().Index].GetComponent<GraphicsCardInfo>().ClockSpeed + 150; 
                }
                else
                {
                    referenceClock = InventoryScript.ItemPref.GPUPrefabs[Part.GetComponent<GraphicsCardInfo>().Index].GetComponent<GraphicsCardInfo>().ClockSpeed;
                }
                // A board with CPUOverclocking raises the limit (graphics card 140 to 160, RAM 350
                // to 400, processor 450 to 600) and shows the boost note. This reads slot 3, so a
                // board must be inserted.
                if (Slot[3].GetComponentInChildren<MotherboardInfo>().CPUOverclocking == true)
                {
                    OCLimit = 160;
                    OverclockBoostTxt.SetActive(true);
                }
                else
                {
                    OCLimit = 140;
                }
                break;
            case 2:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                OCInfotxt.text = "Frequency: ";
                infoBeforeOC = Part.GetComponent<RAMInfo>().Frequency;
                if (Part.GetComponent<PowerInfo>().Enhanced)
                {
                    referenceClock = InventoryScript.ItemPref.RAMPrefabs[Part.GetComponent<RAMInfo>().Index].GetComponent<RAMInfo>().Frequency + 200;
                }
                else
                {
                    referenceClock = InventoryScript.ItemPref.RAMPrefabs[Part.GetComponent<RAMInfo>().Index].GetComponent<RAMInfo>().Frequency;
                }

                if (Slot[3].GetComponentInChildren<MotherboardInfo>().CPUOverclocking == true)
                {
                    OCLimit = 400;
                    OverclockBoostTxt.SetActive(true);
                }
                else
                {
                    OCLimit = 350;
                }
                break;
            case 6:
                OCInfotxt.text = "Clock Speed: ";
                infoBeforeOC = (int)(Part.GetComponent<ProcessorInfo>().ClockSpeed * 1000);

                if (Part.GetComponent<PowerInfo>().Enhanced)
                {
                    // The GHz value is multiplied by 1000 and truncated to an int. Example: an
                    // enhanced processor with a catalogue clock of 3.2 GHz gets 3200 + 150 = 3350.
                    referenceClock = (int)(InventoryScript.ItemPref.CPUPrefabs[Part.GetComponent<ProcessorInfo>().Index].GetComponent<ProcessorInfo>().ClockSpeed * 1000) + 150;
                }
                else
                {
                    referenceClock = (int)(InventoryScript.ItemPref.CPUPrefabs[Part.GetComponent<ProcessorInfo>().Index].GetComponent<ProcessorInfo>().ClockSpeed * 1000);
                }
                
                if (Slot[3].GetComponentInChildren<MotherboardInfo>().CPUOverclocking == true)
                {
                    OCLimit = 600;
                    OverclockBoostTxt.SetActive(true);
                }
                else
                {
                    OCLimit = 450;
                }
                break;

        }
        // The slider starts back at zero offset each time the window opens.
        OCSlider.value = 0;

        // The base always ends up equal to the reference; the condition only skips an assignment
        // that would change nothing.
        if(referenceClock != infoBeforeOC)
        {
            infoBeforeOC = referenceClock;
        }

        OCAmmount.text = "" + infoBeforeOC;

        Debug.Log("Reference clock: " + referenceClock + "; infoBeforeOC: " + infoBeforeOC);

        // Needs Part and OCLimit, which are set just above.
        CountOverclockChance();
    }

    /// <summary>
    /// Recomputes the preview from OC: target clock text, success chance and its color, slider
    /// range, and projected power draw. It uses the Part and OCLimit set by Overclock, so Overclock
    /// must have run first.
    /// </summary>
    public void CountOverclockChance()
    {
        OCAmmount.text = "" + (OC + infoBeforeOC);

        // Integer arithmetic: chance = 100 − 100·OC / OCLimit. Example: OC 120 with a limit of 400
        // gives 100 − 30 = 70%. At 80% or more the text is green, from 50% to 79% black, and below
        // 50% red; OC equal to the limit gives 0%.
        chance = 100 - (100 * OC / OCLimit);
        OCChancetxt.text = chance + "%";

        if(chance >= 80)
        {
            OCChancetxt.color = GreenColor;
        }
        else if(chance >= 50)
        {
            OCChancetxt.color = Color.black;
        }
        else
        {
            OCChancetxt.color = RedColor;
        }

        // The slider works in offset units, so its maximum is the limit itself.
        OCSlider.maxValue =  OCLimit;

        // Banners from an earlier roll are hidden as soon as the value changes.
        WonOverclock.gameObject.SetActive(false);
        LostOverclock.gameObject.SetActive(false);

        int TDPincrement = 0;

        // Projected draw is the catalogue power plus a share of the offset, in integer steps: 22%
        // for processors, 40% for graphics cards and 3% for RAM. Example: a 95 W processor with OC
        // 300 gives 95 + 6600 / 100 = 161 W.
        if(SelectedSlot == 6)
        {
            TDPincrement = InventoryScript.ItemPref.CPUPrefabs[Part.GetComponent<ProcessorInfo>().Index].GetComponent<PowerInfo>().Power + OC * 22/100;
        }
        else if(SelectedSlot ==1)
        {
            TDPincrement = InventoryScript.ItemPref.GPUPrefabs[Part.GetComponent<GraphicsCardInfo>().Index].GetComponent<PowerInfo>().Power + OC * 40/100;
        }
        else if(SelectedSlot == 2 || SelectedSlot == 7 || SelectedSlot == 8 || SelectedSlot == 9 || SelectedSlot == 10 || SelectedSlot == 11)
        {
            TDPincrement = InventoryScript.ItemPref.RAMPrefabs[Part.GetComponent<RAMInfo>().Index].GetComponent<PowerInfo>().Power + OC * 3/100;
        }
        OCTDPtxt.text = TDPincrement + " W";
    }

    /// <summary>
    /// Handles typed input. The box holds the absolute target clock, so the base is subtracted to
    /// get the offset; for example, a base of 3350 and a typed 3500 gives OC 150. int.Parse throws
    /// on text that is not a whole number.
    /// </summary>
    public void OnOverclockValueWritten()
    {
        Debug.Log("Written");
        OC = int.Parse(OCAmmount.text);
        OC -= infoBeforeOC;
        OCSlider.value = OC;
        CountOverclockChance();
    }
    /// <summary>
    /// Handles the slider, whose value is already the offset.
    /// </summary>
    public void OnOverclockValueSlided()
    {
        Debug.Log("Slided");
        OC = (int)OCSlider.value;
        CountOverclockChance();
    }


    /// <summary>
    /// Rolls the overclock. On success the target clock becomes the part's clock, its power is
    /// recomputed with the preview formula, and InventoryScript saves both. On failure the part is
    /// deleted from its slot, the slots are rescanned, and Confirm stays disabled until the windows
    /// are closed. Power is rescanned either way.
    /// </summary>
    public void ConfirmOverclock()
    {

        // Random.value lies in [0, 1], so chance 70 succeeds for rolls up to 0.7, and chance 100
        // always succeeds.
        if (UnityEngine.Random.value <= chance / 100d)
        {
            // Read from the text box, which CountOverclockChance keeps at base + OC.
            int newClockSpeed = int.Parse(OCAmmount.text);
            switch(SelectedSlot)
            {
                case 1:
                    Part.GetComponent<GraphicsCardInfo>().ClockSpeed = newClockSpeed;
                    break;
                case 2:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    Part.GetComponent<RAMInfo>().Frequency = newClockSpeed;
                    break;
                case 6:
                    // Processors store GHz, so the MHz target is divided back by 1000.
                    Part.GetComponent<ProcessorInfo>().ClockSpeed = newClockSpeed / 1000d;
                    break;
            }
            // This starting value is replaced below for every slot type that has an Overclock
            // button.
            int newTDP = (100*(OC)/80);
            if (SelectedSlot == 6)
            {
                newTDP = InventoryScript.ItemPref.CPUPrefabs[Part.GetComponent<ProcessorInfo>().Index].GetComponent<PowerInfo>().Power + OC * 22/100;
            }
            else if (SelectedSlot == 1)
            {
                newTDP = InventoryScript.ItemPref.GPUPrefabs[Part.GetComponent<GraphicsCardInfo>().Index].GetComponent<PowerInfo>().Power + OC * 40/100;
            }
            else if (SelectedSlot == 2 || SelectedSlot == 7 || SelectedSlot == 8 || SelectedSlot == 9 || SelectedSlot == 10 || SelectedSlot == 11)
            {
                newTDP = InventoryScript.ItemPref.RAMPrefabs[Part.GetComponent<RAMInfo>().Index].GetComponent<PowerInfo>().Power + OC * 3/100;
            }
            // This is the value RescanTDP sums at the end of this method.
            Part.GetComponent<PowerInfo>().Power = newTDP;

            InventoryScript.SaveOverclockedPart(Part, SelectedSlot, newClockSpeed, newTDP);

            WonOverclock.gameObject.SetActive(true);

        }
        else
        {
            // The part is removed from the slot, and RescanSlots then recomputes which slots and
            // boards are usable.
            InventoryScript.DeletePartFromSlot(Part, SelectedSlot);

            RescanSlots();

            LostOverclock.gameObject.SetActive(true);

            OCConfirmButton.interactable = false;
        }

        // Power changes either way: a new draw on success, or one part fewer on failure.
        RescanTDP();
    }

    /// <summary>
    /// Hides every object in the array and returns that same array.
    /// </summary>
    private GameObject[] DeactivateArray(GameObject[] array)
    {
        foreach (GameObject instPart in array)
        {
            instPart.SetActive(false);
        }
        return array;
    }

    private void ResetBuildBudget()//Checks the prices of inserted parts and shows how much the whole build costs
    {
        // For slots 1–12 that do not hold exactly three children, the inventory's price, overclock
        // and overclock-power entries are zeroed first, so a removed part stops counting. The
        // prices are then summed, shown, and saved under "BuildBudget" followed by SelectedPC.
        int BuildBudget = 0;

        for (int i = 1; i < 13; i++) //Reset prices, if there are not enough parts in the slot
        {
            if (Slot[i].transform.childCount != 3)
            {
                InventoryScript.SlotPrice[i] = 0;

                InventoryScript.SlotOC[i] = 0;

                InventoryScript.SlotOCTDP[i] = 0;
            }
            BuildBudget += InventoryScript.SlotPrice[i];
        }

        BudgetTxt.text = "Budget: " + BuildBudget + " $";
        
        PlayerPrefs.SetInt("BuildBudget" + SelectedPC, BuildBudget);
    }
    /// <summary>
    /// Sums the power draw of every filled slot except the power supply and the case, shows it, and
    /// saves it under "BuildPower" followed by SelectedPC. The text is colored by the power
    /// supply's remaining output. Example: a 500 W supply with 450 W of parts leaves 50 W, which is
    /// orange; 520 W of parts is red; 80 W or more left is green; no power supply leaves it black.
    /// </summary>
    public void RescanTDP()
    {
        int countTDP = 0;
        //Power color
        PowerTxt.color = BlackColor;

        for (int i = 1; i < 13; i++)
        {
            if (Slot[i].transform.childCount == 3 && i != 5 && i != 12)
            {
                countTDP += Slot[i].transform.GetChild(1).GetComponent<PowerInfo>().Power;
            }
        }
        if (Slot[5].transform.childCount == 3)
        {
            if (Slot[5].transform.GetChild(1).GetComponent<PSUInfo>().MaximumPower - countTDP >= 80)
            {
                PowerTxt.color = GreenColor;
            }
            else if (Slot[5].transform.GetChild(1).GetComponent<PSUInfo>().MaximumPower - countTDP < 80)
            {
                PowerTxt.color = OrangeColor;
            }

            // Checked after the headroom test, so a negative margin turns an orange result red.
            if (Slot[5].transform.GetChild(1).GetComponent<PSUInfo>().MaximumPower - countTDP < 0)
            {
                PowerTxt.color = RedColor;
            }
        }

        PowerTxt.text = "Build Power: " + countTDP +" W"; ;
        PlayerPrefs.SetInt("BuildPower"+ SelectedPC, countTDP);
    }

    /// <summary>
    /// Shows the number of unopened boxes, and shows the shipment button only while at least one
    /// box is saved.
    /// </summary>
    public void RecheckPackages()
    {
        // 0 when no box count has ever been saved.
        int packCount = PlayerPrefs.GetInt("BoxCount", 0);
        CrateCountTxt.text = packCount.ToString();

        if (packCount != 0)
        {
            ShippmentButton.SetActive(true);
        }
        else
        {
            ShippmentButton.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the newest saved box, which is the last entry of the parallel box arrays. It plays the
    /// matching unboxing, adds the part to the saved inventory arrays for its type, spawns it in
    /// the inventory and removes the box. Box types 1–6 are part kinds and 7 is a case. It requires
    /// BoxCount of at least 1, which RecheckPackages ensures by hiding the button otherwise.
    /// </summary>
    public void PressedOnShippmentButton()
    {
        // Clears any earlier unboxing before a new one starts.
        CloseBox1();

        int[] boxPrice = PlayerPrefsX.GetIntArray("BoxPrice");

        int[] boxBuyDate = PlayerPrefsX.GetIntArray("BoxBuyDate");

        int boxCount = PlayerPrefs.GetInt("BoxCount");

        int[] boxType = PlayerPrefsX.GetIntArray("BoxType");

        int[] boxIndex = PlayerPrefsX.GetIntArray("BoxIndex");

        bool[] boxEnhanced = PlayerPrefsX.GetBoolArray("BoxEnhanced");

        // Image used if the box type matches none of the cases below.
        Sprite partSprite = InventoryScript.ItemPref.CPUPrefabs[1].GetComponent<Image>().sprite, partSprite2 = null, partSprite3 = null;

        string partName = "";

        // Only the buy-date array is resized to BoxCount before the last entry is read.
        if(boxBuyDate.Length != boxCount)
        {
            boxBuyDate = InventoryScript.ResizeArray(boxCount, boxBuyDate);

        }
        // A box with no date gets the same fallback date that parts get in the sell window.
        if(boxBuyDate[boxCount - 1] == 0)
        {
            boxBuyDate[boxCount - 1] = 20090101;
        }

        switch (boxType[boxCount - 1])
        {
            case 1:
                partSprite = InventoryScript.ItemPref.GPUPrefabs[boxIndex[boxCount - 1]].GetComponent<Image>().sprite;
                partName = InventoryScript.ItemPref.GPUPrefabs[boxIndex[boxCount - 1]].transform.GetComponentInChildren<Text>().text;
                break;
            case 2:
                partSprite = InventoryScript.ItemPref.RAMPrefabs[boxIndex[boxCount - 1]].GetComponent<Image>().sprite;
                partName = InventoryScript.ItemPref.RAMPrefabs[boxIndex[boxCount - 1]].transform.GetComponentInChildren<Text>().text;
                break;
            case 3:
                partSprite = InventoryScript.ItemPref.MOBOPrefabs[boxIndex[boxCount - 1]].GetComponent<Image>().sprite;
                partName = InventoryScript.ItemPref.MOBOPrefabs[boxIndex[boxCount - 1]].transform.GetComponentInChildren<Text>().text;
                break;
            case 4:
                partSprite = InventoryScript.ItemPref.DATAPrefabs[boxIndex[boxCount - 1]].GetComponent<Image>().sprite;
                partName = InventoryScript.ItemPref.DATAPrefabs[boxIndex[boxCount - 1]].transform.GetComponentInChildren<Text>().text;
                break;
            case 5:
                partSprite = InventoryScript.ItemPref.PSUPrefabs[boxIndex[boxCount - 1]].GetComponent<Image>().sprite;
                partName = InventoryScript.ItemPref.PSUPrefabs[boxIndex[boxCount - 1]].transform.GetComponentInChildren<Text>().text;
                break;
            case 6:
                partSprite = InventoryScript.ItemPref.CPUPrefabs[boxIndex[boxCount - 1]].GetComponent<Image>().sprite;
                partName = InventoryScript.ItemPref.CPUPrefabs[boxIndex[boxCount - 1]].transform.GetComponentInChildren<Text>().text;
                break;
            case 7:
                Debug.Log("Deze turetu but");

                // A case prefab is instantiated and hidden under the dropdown's transform only so
                // its child 1 and 2 images can be read.
                GameObject TempCaseGO = Instantiate(InventoryScript.ItemPref.CasePrefabs[boxIndex[boxCount - 1]], DropdownScript.transform, false);
                TempCaseGO.SetActive(false);

                partSprite = TempCaseGO.GetComponent<Image>().sprite;
                partSprite2 = TempCaseGO.transform.GetChild(1).GetComponent<Image>().sprite;
                partSprite3 = TempCaseGO.transform.GetChild(2).GetComponent<Image>().sprite;

                partName = InventoryScript.ItemPref.CasePrefabs[boxIndex[boxCount - 1]].transform.GetComponentInChildren<Text>().text;
                break;
        }

        // Boxes priced under 100 use the small-box sequence; all others use the large-box sequence
        // and its opening sound.
        if(boxPrice[boxCount - 1] < 100)
        {
            OpenBox2a(partSprite, partSprite2, partSprite3, partName);
        }
        else
        {
            OpenBox1a(partSprite, partSprite2, partSprite3, partName);

            UnboxingSound1a.Play();
        }

        // Appends the part to its type's saved arrays: read them, grow each by one with
        // ResizeArray, write the box's values into the new last entry and save everything back.
        // The overclock arrays are grown, but nothing is written into their new entry.
        switch(boxType[boxCount - 1])
        {
            case 1:
                int GPUCount = PlayerPrefs.GetInt("GPUCount");

                int[] GPUIndex = PlayerPrefsX.GetIntArray("GPUIndex");

                int[] GPUPrice = PlayerPrefsX.GetIntArray("InventoryGPUPrice", 0, GPUCount);

                int[] GPUBuyDates = PlayerPrefsX.GetIntArray("InventoryGPUBuyDate", 0, GPUCount);

                int[] GPUOCs = PlayerPrefsX.GetIntArray("OCGPUInventory", 0, GPUCount);

                int[] GPUOCTDPs = PlayerPrefsX.GetIntArray("OCTDPGPUInventory", 0, GPUCount);

                bool[] GPUEnhanced = PlayerPrefsX.GetBoolArray("EnhancedGPUInv");

                GPUCount++;

                GPUIndex = InventoryScript.ResizeArray(GPUCount, GPUIndex);
                GPUPrice = InventoryScript.ResizeArray(GPUCount, GPUPrice);
                GPUBuyDates = InventoryScript.ResizeArray(GPUCount, GPUBuyDates);
                GPUOCs = InventoryScript.ResizeArray(GPUCount, GPUOCs);
                GPUOCTDPs = InventoryScript.ResizeArray(GPUCount, GPUOCTDPs);
                GPUEnhanced = InventoryScript.ResizeArray(GPUCount, GPUEnhanced);

                // The new entry takes the box's catalogue index, price, buy date and enhancement
                // flag.
                GPUIndex[GPUCount - 1] = boxIndex[boxCount - 1];
                GPUPrice[GPUCount - 1] = boxPrice[boxCount - 1];
                GPUBuyDates[GPUCount - 1] = boxBuyDate[boxCount - 1];
                Debug.Log("buyDate: " + boxBuyDate[boxCount - 1]);
                GPUEnhanced[GPUCount - 1] = boxEnhanced[boxCount - 1];

                PlayerPrefs.SetInt("GPUCount", GPUCount);
                PlayerPrefsX.SetIntArray("GPUIndex", GPUIndex);
                PlayerPrefsX.SetIntArray("InventoryGPUPrice", GPUPrice);
                PlayerPrefsX.SetIntArray("InventoryGPUBuyDate", GPUBuyDates);
                PlayerPrefsX.SetIntArray("OCGPUInventory", GPUOCs);
                PlayerPrefsX.SetIntArray("OCTDPGPUInventory", GPUOCTDPs);
                PlayerPrefsX.SetBoolArray("EnhancedGPUInv", GPUEnhanced);

                // The inventory entry is spawned from the same values that were just saved.
                InventoryScript.SpawnOnePart(1, GPUIndex[GPUCount - 1], 0, GPUPrice[GPUCount - 1], GPUEnhanced[GPUCount - 1], GPUBuyDates[GPUCount - 1]);
                break;
            case 2:
                int RAMCount = PlayerPrefs.GetInt("RAMCount");

                int[] RAMIndex = PlayerPrefsX.GetIntArray("RAMIndex");

                int[] RAMPrice = PlayerPrefsX.GetIntArray("InventoryRAMPrice", 0, RAMCount);

                int[] RAMBuyDates = PlayerPrefsX.GetIntArray("InventoryRAMBuyDate", 0, RAMCount);

                int[] RAMOCs = PlayerPrefsX.GetIntArray("OCRAMInventory", 0, RAMCount);

                int[] RAMOCTDPs = PlayerPrefsX.GetIntArray("OCTDPRAMInventory", 0, RAMCount);

                bool[] RAMEnhanced = PlayerPrefsX.GetBoolArray("EnhancedRAMInv", false, RAMCount);

                RAMCount++;

                RAMIndex = InventoryScript.ResizeArray(RAMCount, RAMIndex);
                RAMPrice = InventoryScript.ResizeArray(RAMCount, RAMPrice);
                RAMBuyDates = InventoryScript.ResizeArray(RAMCount, RAMBuyDates);
                RAMOCs = InventoryScript.ResizeArray(RAMCount, RAMOCs);
                RAMOCTDPs = InventoryScript.ResizeArray(RAMCount, RAMOCTDPs);
                RAMEnhanced = InventoryScript.ResizeArray(RAMCount, RAMEnhanced);

                RAMIndex[RAMCount - 1] = boxIndex[boxCount - 1];
                RAMPrice[RAMCount - 1] = boxPrice[boxCount - 1];
                RAMBuyDates[RAMCount - 1] = boxBuyDate[boxCount - 1];
                RAMEnhanced[RAMCount - 1] = boxEnhanced[boxCount - 1];

                PlayerPrefs.SetInt("RAMCount", RAMCount);
                PlayerPrefsX.SetIntArray("RAMIndex", RAMIndex);
                PlayerPrefsX.SetIntArray("InventoryRAMPrice", RAMPrice);
                PlayerPrefsX.SetIntArray("InventoryRAMBuyDate", RAMBuyDates);
                PlayerPrefsX.SetIntArray("OCRAMInventory", RAMOCs);
                PlayerPrefsX.SetIntArray("OCTDPRAMInventory", RAMOCTDPs);
                PlayerPrefsX.SetBoolArray("EnhancedRAMInv", RAMEnhanced);
                InventoryScript.SpawnOnePart(2, RAMIndex[RAMCount - 1], 0, RAMPrice[RAMCount - 1], RAMEnhanced[RAMCount - 1], RAMBuyDates[RAMCount - 1]);
                break;
            case 3:
                // Boards, storage, power supplies and cases keep no overclock or enhancement
                // arrays and are spawned with enhancement off.
                int MOBOCount = PlayerPrefs.GetInt("MoboCount");

                int[] MOBOIndex = PlayerPrefsX.GetIntArray("MoboIndex", 0, MOBOCount);

                int[] MOBOPrice = PlayerPrefsX.GetIntArray("InventoryMoboPrice", 0, MOBOCount);

                int[] MOBOBuyData = PlayerPrefsX.GetIntArray("InventoryMoboBuyDate", 0, MOBOCount);

                MOBOCount++;

                MOBOIndex = InventoryScript.ResizeArray(MOBOCount, MOBOIndex);
                MOBOPrice = InventoryScript.ResizeArray(MOBOCount, MOBOPrice);
                MOBOBuyData = InventoryScript.ResizeArray(MOBOCount, MOBOBuyData);

                MOBOIndex[MOBOCount - 1] = boxIndex[boxCount - 1];
                MOBOPrice[MOBOCount - 1] = boxPrice[boxCount - 1];
                MOBOBuyData[MOBOCount - 1] = boxBuyDate[boxCount - 1];

                PlayerPrefs.SetInt("MoboCount", MOBOCount);
                PlayerPrefsX.SetIntArray("MoboIndex", MOBOIndex);
                PlayerPrefsX.SetIntArray("InventoryMoboPrice", MOBOPrice);
                PlayerPrefsX.SetIntArray("InventoryMoboBuyDate", MOBOBuyData);
                InventoryScript.SpawnOnePart(3, MOBOIndex[MOBOCount - 1], 0, MOBOPrice[MOBOCount - 1], false, MOBOBuyData[MOBOCount - 1]);
                break;
            case 4:
                int DATACount = PlayerPrefs.GetInt("DATACount");

                int[] DATAIndex = PlayerPrefsX.GetIntArray("DATAIndex");

                int[] DATAPrice = PlayerPrefsX.GetIntArray("InventoryDATAPrice", 0, DATACount);

                int[] DATABuyData = PlayerPrefsX.GetIntArray("InventoryDATABuyDate", 0, DATACount);

                DATACount++;

                DATAIndex = InventoryScript.ResizeArray(DATACount, DATAIndex);
                DATAPrice = InventoryScript.ResizeArray(DATACount, DATAPrice);
                DATABuyData = InventoryScript.ResizeArray(DATACount, DATABuyData);

                DATAIndex[DATACount - 1] = boxIndex[boxCount - 1];
                DATAPrice[DATACount - 1] = boxPrice[boxCount - 1];
                DATABuyData[DATACount - 1] = boxBuyDate[boxCount - 1];

                PlayerPrefs.SetInt("DATACount", DATACount);
                PlayerPrefsX.SetIntArray("DATAIndex", DATAIndex);
                PlayerPrefsX.SetIntArray("InventoryDATAPrice", DATAPrice);
                PlayerPrefsX.SetIntArray("InventoryDATABuyDate", DATABuyData);
                InventoryScript.SpawnOnePart(4, DATAIndex[DATACount - 1], 0, DATAPrice[DATACount - 1], false, DATABuyData[DATACount - 1]);
                break;
            case 5:
                int PSUCount = PlayerPrefs.GetInt("PSUCount");

                int[] PSUIndex = PlayerPrefsX.GetIntArray("PSUIndex");

                int[] PSUPrice = PlayerPrefsX.GetIntArray("InventoryPSUPrice", 0, PSUCount);

                int[] PSUBuyData = PlayerPrefsX.GetIntArray("InventoryPSUBuyDate", 0, PSUCount);

                PSUCount++;

                PSUIndex = InventoryScript.ResizeArray(PSUCount, PSUIndex);
                PSUPrice = InventoryScript.ResizeArray(PSUCount, PSUPrice);
                PSUBuyData = InventoryScript.ResizeArray(PSUCount, PSUBuyData);

                PSUIndex[PSUCount - 1] = boxIndex[boxCount - 1];
                PSUPrice[PSUCount - 1] = boxPrice[boxCount - 1];
                PSUBuyData[PSUCount - 1] = boxBuyDate[boxCount - 1];

                PlayerPrefs.SetInt("PSUCount", PSUCount);
                PlayerPrefsX.SetIntArray("PSUIndex", PSUIndex);
                PlayerPrefsX.SetIntArray("InventoryPSUPrice", PSUPrice);
                PlayerPrefsX.SetIntArray("InventoryPSUBuyDate", PSUBuyData);
                InventoryScript.SpawnOnePart(5, PSUIndex[PSUCount - 1], 0, PSUPrice[PSUCount - 1], false, PSUBuyData[PSUCount - 1]);
                break;
            case 6:
                int CPUCount = PlayerPrefs.GetInt("CPUCount");

                int[] CPUIndex = PlayerPrefsX.GetIntArray("CPUIndex");

                int[] CPUPrice = PlayerPrefsX.GetIntArray("InventoryCPUPrice", 0, CPUCount);

                int[] CPUBuyDate = PlayerPrefsX.GetIntArray("InventoryCPUBuyDate", 0, CPUCount);

                int[] CPUOCs = PlayerPrefsX.GetIntArray("OCCPUInventory", 0, CPUCount);

                int[] CPUOCTDPs = PlayerPrefsX.GetIntArray("OCTDPCPUInventory", 0, CPUCount);

                bool[] CPUEnhanced = PlayerPrefsX.GetBoolArray("EnhancedCPUInv");

                CPUCount++;

                CPUIndex = InventoryScript.ResizeArray(CPUCount, CPUIndex);
                CPUPrice = InventoryScript.ResizeArray(CPUCount, CPUPrice);
                CPUBuyDate = InventoryScript.ResizeArray(CPUCount, CPUBuyDate);
                CPUOCs = InventoryScript.ResizeArray(CPUCount, CPUOCs);
                CPUOCTDPs = InventoryScript.ResizeArray(CPUCount, CPUOCTDPs);
                CPUEnhanced = InventoryScript.ResizeArray(CPUCount, CPUEnhanced);

                CPUIndex[CPUCount - 1] = boxIndex[boxCount - 1];
                CPUPrice[CPUCount - 1] = boxPrice[boxCount - 1];
                CPUBuyDate[CPUCount - 1] = boxBuyDate[boxCount - 1];
                CPUEnhanced[CPUCount - 1] = boxEnhanced[boxCount - 1];

                PlayerPrefs.SetInt("CPUCount", CPUCount);
                PlayerPrefsX.SetIntArray("CPUIndex", CPUIndex);
                PlayerPrefsX.SetIntArray("InventoryCPUPrice", CPUPrice);
                PlayerPrefsX.SetIntArray("InventoryCPUBuyDate", CPUBuyDate);
                PlayerPrefsX.SetIntArray("OCCPUInventory", CPUOCs);
                PlayerPrefsX.SetIntArray("OCTDPCPUInventory", CPUOCTDPs);
                PlayerPrefsX.SetBoolArray("EnhancedCPUInv", CPUEnhanced);
                InventoryScript.SpawnOnePart(6, CPUIndex[CPUCount - 1], 0, CPUPrice[CPUCount - 1], CPUEnhanced[CPUCount - 1], CPUBuyDate[CPUCount - 1]);
                break;
            case 7:
                int CaseCount = PlayerPrefs.GetInt("CaseCount");

                int[] CaseIndex = PlayerPrefsX.GetIntArray("CaseIndex");

                int[] CasePrice = PlayerPrefsX.GetIntArray("InventoryCasePrice", 0, CaseCount);

                int[] CaseBuyData = PlayerPrefsX.GetIntArray("InventoryCaseBuyDate", 0, CaseCount);

                CaseCount++;

                CaseIndex = InventoryScript.ResizeArray(CaseCount, CaseIndex);
                CasePrice = InventoryScript.ResizeArray(CaseCount, CasePrice);
                CaseBuyData = InventoryScript.ResizeArray(CaseCount, CaseBuyData);

                CaseIndex[CaseCount - 1] = boxIndex[boxCount - 1];
                CasePrice[CaseCount - 1] = boxPrice[boxCount - 1];
                CaseBuyData[CaseCount - 1] = boxBuyDate[boxCount - 1];

                PlayerPrefs.SetInt("CaseCount", CaseCount);
                PlayerPrefsX.SetIntArray("CaseIndex", CaseIndex);
                PlayerPrefsX.SetIntArray("InventoryCasePrice", CasePrice);
                PlayerPrefsX.SetIntArray("InventoryCaseBuyDate", CaseBuyData);
                // A case is spawned with slot number 12, not its box type 7.
                InventoryScript.SpawnOnePart(12, CaseIndex[CaseCount - 1], 0, CasePrice[CaseCount - 1], false, CaseBuyData[CaseCount - 1]);
                break;
        }

        // The inventory is refreshed once after the part is added and again after the box list
        // shrinks.
        InventoryScript.RefreshInventory();

        // Dropping the last entry removes exactly the box that was just opened.
        boxCount--;
        PlayerPrefs.SetInt("BoxCount", boxCount);

        boxPrice = DecreaseArray(boxPrice, boxCount);
        boxBuyDate = DecreaseArray(boxBuyDate, boxCount);
        boxType = DecreaseArray(boxType, boxCount);
        boxIndex = DecreaseArray(boxIndex, boxCount);

        PlayerPrefsX.SetIntArray("BoxPrice", boxPrice);
        PlayerPrefsX.SetIntArray("BoxBuyDate", boxBuyDate);
        PlayerPrefsX.SetIntArray("BoxType", boxType);
        PlayerPrefsX.SetIntArray("BoxIndex", boxIndex);

        RecheckPackages();
        InventoryScript.RefreshInventory();
    }

    /// <summary>
    /// Returns a new array holding the first count entries of the input; count must not exceed the
    /// input's length.
    /// </summary>
    int[] DecreaseArray(int[] array, int count)
    {
        int[] tempArray = array;
        
        array = new int[count];

        for (int x = 0; x < count; x++)
        {
            array[x] = tempArray[x];
        }

        return array;
    }

    /// <summary>
    /// Advances the unboxing on each tap: tap 1 opens the box fully and tap 2 closes the window.
    /// Further taps before a close do nothing, and closing resets the phase to 0.
    /// </summary>
    public void PressedOnScreenUnboxing()
    {
        unboxPhase++;

        if (unboxType == 1)
        {
            if (unboxPhase == 1)
            {
                OpenBox1b();
            }
            else if (unboxPhase == 2)
            {
                CloseBox1();
            }
        }
        else if(unboxType == 2)
        {
            if(unboxPhase == 1)
            {
                OpenBox2b();
            }
            else if(unboxPhase == 2)
            {
                CloseBox2();
            }
        }

    }

    /// <summary>
    /// First stage of the large-box sequence. It sets the part image and name, shows the case's two
    /// extra images only when sprite2 is given, and turns on the window, its background and the
    /// screen tint. The name goes on the second text child; the small-box sequence uses the first
    /// one.
    /// </summary>
    public void OpenBox1a(Sprite sprite, Sprite sprite2, Sprite sprite3, string name)
    {
        Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Box1PartAnim.transform.GetChild(1).gameObject.SetActive(false);

        BoxAnim.transform.GetChild(0).GetComponent<Text>().text = "";
        BoxAnim.transform.GetChild(1).GetComponent<Text>().text = name;

        // Chooses which handlers the next taps reach.
        unboxType = 1;
        Box1PartAnim.gameObject.GetComponent<Image>().sprite = sprite;

        if (sprite2 != null)
        {
            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            Box1PartAnim.transform.GetChild(1).gameObject.SetActive(true);

            BoxAnim.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(71, -154);

            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = sprite2;
            Box1PartAnim.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = sprite3;
        }


        BoxAnim.gameObject.SetActive(true);
        BoxAnim.Play("OpenBox1a", 0);
        BoxAnimBackground1.SetActive(true);
        OpenBoxConfirm.SetActive(true);

        ScreenTint.SetActive(true);
    }

    /// <summary>
    /// Puts back the positions changed by OpenBox1b and closes both sequences, because it also
    /// calls CloseBox2.
    /// </summary>
    public void CloseBox1()
    {
        BoxAnim.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(71, -154);
         BoxAnim.gameObject.transform.localPosition = new Vector2(0,0);
        Box1PartAnim.Play("StayInBox", 0);

        BoxAnim.gameObject.SetActive(false);
        OpenBoxConfirm.SetActive(false);
        Box1PartAnim.gameObject.SetActive(false);

        // Reset so the next box starts from tap 1.
        unboxPhase = 0;
        BoxAnimBackground1.SetActive(false);

        CloseBox2();

        ScreenTint.SetActive(false);

    }

    /// <summary>
    /// Second stage of the large-box sequence: plays its sound, moves the box and name text to the
    /// opened layout and lets the part rise.
    /// </summary>
    public void OpenBox1b()
    {
        UnboxingSound1b.Play();

        BoxAnim.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(12.8f,48);
        BoxAnim.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(58.2f, -202);
        BoxAnim.Play("OpenBox1b", 0);

        PartFromBox.SetActive(true);
        Box1PartAnim.Play("MoveUp", 0);
        Debug.Log("kilk");
    }

    /// <summary>
    /// First stage of the small-box sequence. It mirrors OpenBox1a but puts the name on the first
    /// text child and uses the second background.
    /// </summary>
    public void OpenBox2a(Sprite sprite, Sprite sprite2, Sprite sprite3, string name)
    {
        Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Box1PartAnim.transform.GetChild(1).gameObject.SetActive(false);

        BoxAnim.transform.GetChild(0).GetComponent<Text>().text = name;
        BoxAnim.transform.GetChild(1).GetComponent<Text>().text = "";

        ScreenTint.SetActive(true);

        BoxAnim.gameObject.transform.localPosition = new Vector2(0, 0);
        unboxType = 2;
        OpenBoxConfirm.SetActive(true);

        Box1PartAnim.gameObject.GetComponent<Image>().sprite = sprite;

        if (sprite2 != null)
        {
            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            Box1PartAnim.transform.GetChild(1).gameObject.SetActive(true);

            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = sprite2;
            Box1PartAnim.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = sprite3;
        }

        BoxAnim.gameObject.SetActive(true);
        BoxAnimBackground2.SetActive(true);

        BoxAnim.Play("OpenBox2a", 0);
    }

    /// <summary>
    /// Second stage of the small-box sequence. It places the part image inside the box, plays the
    /// opening clip, and starts the part's rise one second later.
    /// </summary>
    public void OpenBox2b()
    {
        UnboxingSound2b.Play();

        PartFromBox.transform.localPosition = new Vector3(-7, -137, 0);
        PartFromBox.SetActive(true);

        BoxAnim.Play("OpenBox2b", 0);

        // Invoke finds the method by its name, so PartMoveUP must keep exactly this name.
        Invoke("PartMoveUP", 1f);
    }

    /// <summary>
    /// Hides the unboxing window, background, part image and tint, and returns the part animator to
    /// its in-box state.
    /// </summary>
    public void CloseBox2()
    {
        ScreenTint.SetActive(false);

        Box1PartAnim.Play("StayInBox", 0);
        BoxAnim.gameObject.SetActive(false);
        Box1PartAnim.gameObject.SetActive(false);
        OpenBoxConfirm.SetActive(false);
        BoxAnimBackground2.SetActive(false);
        unboxPhase = 0;
    }

    public  void PartMoveUP()
    {
        Box1PartAnim.Play("MoveUp", 0);
    }

    /// <summary>
    /// Switches the active PC to PCID (0–2). It saves the choice, shows only that PC's slot
    /// hierarchy, rebinds Slot through ChangedPCBuild, then recomputes budget, power, slot rules
    /// and saved part indices. ChangedPCBuild must come before the rescans, since they all read
    /// Slot.
    /// </summary>
    public void PCChanged(int PCID)
    {
        SelectedPC = PCID;
        PlayerPrefs.SetInt("selectedPC", SelectedPC);

        // Exactly three build hierarchies are expected; only the selected one stays active.
        for (int i = 0; i < 3; i++)
        {
            BuildSlots[i].SetActive(false);
        }
        BuildSlots[SelectedPC].SetActive(true);

        InventoryScript.ChangedPCBuild();
        ChangedPCBuild();
        ResetBuildBudget();
        RescanTDP();
        RescanSlots();
        GetPartsInSlots();

    }

    /// <summary>
    /// Rebinds Slot[1..12] to the active PC's hierarchy. Slots 1–6 are its first six children,
    /// slots 7–11 are the children of the container nested under child 6, and slot 12 is child 7.
    /// </summary>
    public void ChangedPCBuild()
    {
        for (int i = 1; i < 13; i++)
        {
            if (i < 7)
            {
                Slot[i] = BuildSlots[SelectedPC].transform.GetChild(i-1).gameObject;
            }
            else if(i != 12)
            {
                Slot[i] = BuildSlots[SelectedPC].transform.GetChild(6).GetChild(0).GetChild(0).GetChild(i - 7).gameObject;
            }
            else
            {
                Slot[i] = BuildSlots[SelectedPC].transform.GetChild(7).gameObject;
            }
        }

        
        // With a board present, parts are checked against it; otherwise only the available boards
        // are checked.
        if(Slot[3].transform.childCount == 3)
        {
            BuildRestrictionsScript.CheckAvailableParts(Slot[3].transform.GetChild(1).GetComponent<MotherboardInfo>(), "Changed PCBuild");
        }
        else
        {
            BuildRestrictionsScript.CheckAvailableMobos();
        }
        // The extra-RAM panel is the object three levels above slot 7, so it changes with the PC.
        AdditionalRamSlotsAnim = Slot[7].transform.parent.parent.parent.GetComponent<xyScaleAnim>();
    }

    /// <summary>
    /// The first call zooms the chosen PC model in and slides the slot panel out of view. A second
    /// call while the model is selected plays the open clip on that PC's first parts-array entry
    /// and marks it opened.
    /// </summary>
    public void ChosenPC(int PCID) //0 if case one, 1 if case 2, 2 if case three 
    {
        BuildInfo.GoForward();
        BackFromPC.GoForward();

        if (PCSelected)
        {           
            switch (PCID)
            {
                case 0:
                    PCOneParts[0].GetComponent<Animator>().Play("open");
                    break;
                case 1:
                    PCTwoParts[0].GetComponent<Animator>().Play("open");
                    break;
                case 2:
                    PCThreeParts[0].GetComponent<Animator>().Play("open");
                    break;
                default:
                    break;
            }


            caseOpened = true;
        }
        else
        {
            // Sibling index 2 changes the model's drawing order among its UI siblings.
            PCAnim[PCID].gameObject.transform.SetSiblingIndex(2);
            UISlotsAnim.MoveForward();
            PCAnim[PCID].Play("ChoosePC" + PCID);
            PCSelected = true;
        }
    }

    /// <summary>
    /// Reverses ChosenPC: plays the close clip on the opened part first if needed, then the model's
    /// close clip, and clears both flags.
    /// </summary>
    private void ClosePC(int PCID)
    {
        if (caseOpened)
        {
            switch (PCID)
            {
                case 0:
                    PCOneParts[0].GetComponent<Animator>().Play("close");
                    break;
                case 1:
                    PCTwoParts[0].GetComponent<Animator>().Play("close");
                    break;
                case 2:
                    PCThreeParts[0].GetComponent<Animator>().Play("close");
                    break;
                default:
                    break;
            }
        }

        PCAnim[PCID].Play("ClosePC" + PCID);
        caseOpened = false; ;
        PCSelected = false;

        BuildInfo.GoBack();
        BackFromPC.GoBack();

    }

    /// <summary>
    /// Shows an inserted part on the model of PC PCID (0–2). For a processor, RAM or graphics card
    /// it first picks a visual variant from the saved board index ("Slot[3]Part" + PCID); for
    /// storage it uses the saved case index. The variant is stored in that PC's parts array at the
    /// slot number, which is then activated and given an image.
    /// </summary>
    public void AddedPartToPC(GameObject Part, int slot, int PCID)
    {
        // The first PC's variant arrays are the default; the switch replaces them for ids 1 and 2.
        GameObject[] InsertedCPUs = InsertedCPUs1, InsertedSockets = InsertedSockets1, InsertedRAMs = InsertedRAMs1, InsertedGPUs = InsertedGPUs1, InsertedDATAs = InsertedDATAs1;

        switch (PCID)
        {
            case 0:
                InsertedCPUs = InsertedCPUs1;
                InsertedSockets = InsertedSockets1;
                InsertedRAMs = InsertedRAMs1;
                InsertedGPUs = InsertedGPUs1;
                InsertedDATAs = InsertedDATAs1;
                break;
            case 1:
                InsertedCPUs = InsertedCPUs2;
                InsertedSockets = InsertedSockets2;
                InsertedRAMs = InsertedRAMs2;
                InsertedGPUs = InsertedGPUs2;
                InsertedDATAs = InsertedDATAs2;
                break;
            case 2:
                InsertedCPUs = InsertedCPUs3;
                InsertedSockets = InsertedSockets3;
                InsertedRAMs = InsertedRAMs3;
                InsertedGPUs = InsertedGPUs3;
                InsertedDATAs = InsertedDATAs3;
                break;
        }

        if (slot == 6)
        {
            // clockSpeedIndex 100 means no socket object is shown. Board indices from 27 up only
            // choose a processor variant, and an index not listed keeps variant 0 with no socket.
            int socketIndex = 0, clockSpeedIndex = 100;

            switch (PlayerPrefs.GetInt("Slot[3]Part" + PCID))
            {
                case 1:
                    socketIndex = 6;
                    clockSpeedIndex = 1;
                    break;
                case 2:
                case 18:
                    socketIndex = 8;
                    clockSpeedIndex = 3;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 25:
                case 43:
                    socketIndex = 6;
                    clockSpeedIndex = 1;
                    break;
                case 4:
                case 8:
                case 11:
                    socketIndex = 7;
                    clockSpeedIndex = 2;
                    break;
                case 5:
                case 13:
                case 22:
                    socketIndex = 5;
                    clockSpeedIndex = 0;
                    break;

                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 26:
                    socketIndex = 9;
                    clockSpeedIndex = 4;
                    break;
                case 27:
                case 29:
                case 31:
                case 36:
                    socketIndex = 0;
                    break;
                case 28:
                case 35:
                case 37:
                case 39:
                    socketIndex = 0;
                    break;
                case 30:
                case 32:
                case 41:
                    socketIndex = 2;
                    break;
                case 33:
                    socketIndex = 1;
                    break;
                case 34:
                    socketIndex = 2;
                    break;
                case 38:
                case 40:
                case 42:
                    socketIndex = 3;
                    break;
            }

            // The chosen processor variant becomes entry 6 of the PC's parts array, and its socket
            // object, if there is one, is switched on right away.
            switch (PCID)
            {
                case 0:
                    PCOneParts[6] = InsertedCPUs[socketIndex];
                    if (clockSpeedIndex != 100)
                    {
                        InsertedSockets[clockSpeedIndex].SetActive(true);
                    }
                    break;
                case 1:
                    PCTwoParts[6] = InsertedCPUs[socketIndex];
                    if (clockSpeedIndex != 100)
                    {
                        InsertedSockets[clockSpeedIndex].SetActive(true);
                    }
                    break;
                case 2:
                    PCThreeParts[6] = InsertedCPUs[socketIndex];
                    if (clockSpeedIndex != 100)
                    {
                        InsertedSockets[clockSpeedIndex].SetActive(true);
                    }
                    break;
            }
        }

        if (slot == 2 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
        {
            int RAMIndex = 0;

            // The same board index chooses which RAM group is used. Its six children become the
            // model entries for slots 2 and 7–11, in that order.
            switch (PlayerPrefs.GetInt("Slot[3]Part" + PCID))
            {
                case 1:
                    RAMIndex = 1;
                    break;
                case 2:
                case 18:
                    RAMIndex = 3;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 25:
                case 43:
                    RAMIndex = 1;
                    break;
                case 4:
                case 8:
                case 11:
                    RAMIndex = 2;
                    break;
                case 5:
                case 13:
                case 22:
                    RAMIndex = 0;
                    break;

                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 26:
                    RAMIndex = 1;
                    break;
                case 27:
                case 29:
                case 31:
                case 36:
                    RAMIndex = 2;
                    break;
                case 28:
                case 35:
                case 37:
                case 39:
                    RAMIndex = 3;
                    break;
                case 30:
                case 32:
                case 41:
                    RAMIndex = 3;
                    break;
                case 33:
                    RAMIndex = 0;
                    break;
                case 34:
                    RAMIndex = 1;
                    break;
                case 38:
                case 40:
                case 42:
                    RAMIndex = 1;
                    break;
            }

            switch (PCID)
            {
                case 0:
                    PCOneParts[2] = InsertedRAMs[RAMIndex].transform.GetChild(0).gameObject;
                    PCOneParts[7] = InsertedRAMs[RAMIndex].transform.GetChild(1).gameObject;
                    PCOneParts[8] = InsertedRAMs[RAMIndex].transform.GetChild(2).gameObject;
                    PCOneParts[9] = InsertedRAMs[RAMIndex].transform.GetChild(3).gameObject;
                    PCOneParts[10] = InsertedRAMs[RAMIndex].transform.GetChild(4).gameObject;
                    PCOneParts[11] = InsertedRAMs[RAMIndex].transform.GetChild(5).gameObject;
                    break;
                case 1:
                    PCTwoParts[2] = InsertedRAMs[RAMIndex].transform.GetChild(0).gameObject;
                    PCTwoParts[7] = InsertedRAMs[RAMIndex].transform.GetChild(1).gameObject;
                    PCTwoParts[8] = InsertedRAMs[RAMIndex].transform.GetChild(2).gameObject;
                    PCTwoParts[9] = InsertedRAMs[RAMIndex].transform.GetChild(3).gameObject;
                    PCTwoParts[10] = InsertedRAMs[RAMIndex].transform.GetChild(4).gameObject;
                    PCTwoParts[11] = InsertedRAMs[RAMIndex].transform.GetChild(5).gameObject;
                    break;
                case 2:
                    PCThreeParts[2] = InsertedRAMs[RAMIndex].transform.GetChild(0).gameObject;
                    PCThreeParts[7] = InsertedRAMs[RAMIndex].transform.GetChild(1).gameObject;
                    PCThreeParts[8] = InsertedRAMs[RAMIndex].transform.GetChild(2).gameObject;
                    PCThreeParts[9] = InsertedRAMs[RAMIndex].transform.GetChild(3).gameObject;
                    PCThreeParts[10] = InsertedRAMs[RAMIndex].transform.GetChild(4).gameObject;
                    PCThreeParts[11] = InsertedRAMs[RAMIndex].transform.GetChild(5).gameObject;
                    break;
            }
        }
        if (slot == 1)
        {
            int GPUIndex = 0;

            // Every listed board index maps to graphics variant 1 except 5, 13, 22 and 33, which
            // use variant 0. Unlisted indices also give 0.
            switch (PlayerPrefs.GetInt("Slot[3]Part" + PCID))
            {
                case 1:
                    GPUIndex = 1;
                    break;
                case 2:
                case 18:
                    GPUIndex = 1;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 25:
                case 43:
                    GPUIndex = 1;
                    break;
                case 4:
                case 8:
                case 11:
                    GPUIndex = 1;
                    break;
                case 5:
                case 13:
                case 22:
                    GPUIndex = 0;
                    break;

                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 26:
                    GPUIndex = 1;
                    break;
                case 27:
                case 29:
                case 31:
                case 36:
                    GPUIndex = 1;
                    break;
                case 28:
                case 35:
                case 37:
                case 39:
                    GPUIndex = 1;
                    break;
                case 30:
                case 32:
                case 41:
                    GPUIndex = 1;
                    break;
                case 33:
                    GPUIndex = 0;
                    break;
                case 34:
                    GPUIndex = 1;
                    break;
                case 38:
                case 40:
                case 42:
                    GPUIndex = 1;
                    break;
            }

            switch (PCID)
            {
                case 0:
                    PCOneParts[1] = InsertedGPUs[GPUIndex];
                    break;
                case 1:
                    PCTwoParts[1] = InsertedGPUs[GPUIndex];
                    break;
                case 2:
                    PCThreeParts[1] = InsertedGPUs[GPUIndex];
                    break;
            }
        }
        if (slot == 4)
        {
            // The storage variant follows the saved case index minus one, so a case must be saved
            // for this PC; a saved 0 would give −1.
            int DATAIndex = PlayerPrefs.GetInt("Slot[12]Part" + PCID) - 1;

            switch (PCID)
            {
                case 0:
                    PCOneParts[4] = InsertedDATAs[DATAIndex];
                    break;
                case 1:
                    PCTwoParts[4] = InsertedDATAs[DATAIndex];
                    break;
                case 2:
                    PCThreeParts[4] = InsertedDATAs[DATAIndex];
                    break;
            }
        }

        // Board, power supply and processor reuse the part's own image. RAM, storage and graphics
        // card use their OtherViewSprite. The case entry is only activated.
        switch (PCID)
        {
            case 0:
                PCOneParts[slot].SetActive(true);
                if (slot == 3 || slot == 5 || slot == 6)
                {
                    PCOneParts[slot].GetComponent<Image>().sprite = Part.GetComponent<Image>().sprite;
                }
                else if (slot == 2 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCOneParts[slot].GetComponent<Image>().sprite = Part.GetComponent<RAMInfo>().OtherViewSprite;
                }
                else if(slot == 4)
                {
                    PCOneParts[slot].GetComponent<Image>().sprite = Part.GetComponent<DATAInfo>().OtherViewSprite;
                }
                else if (slot == 1)
                {
                    PCOneParts[slot].GetComponent<Image>().sprite = Part.GetComponent<GraphicsCardInfo>().OtherViewSprite;
                }
                break;
            case 1:
                PCTwoParts[slot].SetActive(true);
                if (slot == 3 || slot == 5 || slot == 6)
                {
                    PCTwoParts[slot].GetComponent<Image>().sprite = Part.GetComponent<Image>().sprite;
                }
                else if (slot == 2 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCTwoParts[slot].GetComponent<Image>().sprite = Part.GetComponent<RAMInfo>().OtherViewSprite;
                }
                else if (slot == 4)
                {
                    PCTwoParts[slot].GetComponent<Image>().sprite = Part.GetComponent<DATAInfo>().OtherViewSprite;
                }
                else if (slot == 1)
                {
                    PCTwoParts[slot].GetComponent<Image>().sprite = Part.GetComponent<GraphicsCardInfo>().OtherViewSprite;
                }
                break;
            case 2:
                PCThreeParts[slot].SetActive(true);
                if (slot == 3 || slot == 5 || slot == 6)
                {
                    PCThreeParts[slot].GetComponent<Image>().sprite = Part.GetComponent<Image>().sprite;
                }
                else if (slot == 2 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCThreeParts[slot].GetComponent<Image>().sprite = Part.GetComponent<RAMInfo>().OtherViewSprite;
                }
                else if (slot == 4)
                {
                    PCThreeParts[slot].GetComponent<Image>().sprite = Part.GetComponent<DATAInfo>().OtherViewSprite;
                }
                else if (slot == 1)
                {
                    PCThreeParts[slot].GetComponent<Image>().sprite = Part.GetComponent<GraphicsCardInfo>().OtherViewSprite;
                }
                break;
        }



    }

    /// <summary>
    /// Hides every variant of the removed part's type on PC PCID, and for a processor all socket
    /// objects too. It then deactivates the parts-array entry for the slot. For RAM, each whole
    /// group object is hidden, which also hides the six children inside it.
    /// </summary>
    public void RemovedPartFromPC(GameObject Part, int slot, int PCID)
    {
        switch (PCID)
        {
            case 0:
                if (slot == 6)
                {
                    foreach (GameObject instPart in InsertedSockets1)
                    {
                        instPart.SetActive(false);
                    }
                    foreach (GameObject instPart in InsertedCPUs1)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 4)
                {
                    foreach (GameObject instPart in InsertedDATAs1)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 1)
                {
                    foreach (GameObject instPart in InsertedGPUs1)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 2 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    foreach (GameObject instPart in InsertedRAMs1)
                    {
                        instPart.SetActive(false);
                    }
                }
                PCOneParts[slot].SetActive(false);
                break;
            case 1:
                if (slot == 6)
                {
                    foreach (GameObject instPart in InsertedSockets2)
                    {
                        instPart.SetActive(false);
                    }
                    foreach (GameObject instPart in InsertedCPUs2)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 4)
                {
                    foreach (GameObject instPart in InsertedDATAs2)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 1)
                {
                    foreach (GameObject instPart in InsertedGPUs2)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 2 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    foreach (GameObject instPart in InsertedRAMs2)
                    {
                        instPart.SetActive(false);
                    }
                }
                PCTwoParts[slot].SetActive(false);
                break;
            case 2:
                if (slot == 6)
                {
                    foreach (GameObject instPart in InsertedSockets3)
                    {
                        instPart.SetActive(false);
                    }
                    foreach (GameObject instPart in InsertedCPUs3)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 4)
                {
                    foreach (GameObject instPart in InsertedDATAs3)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 1)
                {
                    foreach (GameObject instPart in InsertedGPUs3)
                    {
                        instPart.SetActive(false);
                    }
                }
                if (slot == 2 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    foreach (GameObject instPart in InsertedRAMs3)
                    {
                        instPart.SetActive(false);
                    }
                }
                PCThreeParts[slot].SetActive(false);
                break;
        }




    }
}
