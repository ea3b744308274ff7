/*
 * Drives the build screen's user interface for three PCs: selecting a PC, picking slots,
 * inserting, replacing, removing and selling parts, showing warnings, switching between three save
 * slots, and running the first-time game setup. Most methods first write
 * InventoryScript.selectedPC and selectedSlot and then call Inventory, SpecsManager or the
 * AllItems singleton, which read those indices. PCSelected must therefore run before any slot
 * method, and BackgroundPressed sets both back to -1. The save, load, reset and setup actions
 * persist through AllItems and PlayerPrefs and then reload scene 0, so the rest of the UI is
 * rebuilt from the stored data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity component that holds inspector references to the panels, animators and managers of the
/// build screen, and routes button, dropdown and input-field events to them.
/// </summary>
public class UIManager : MonoBehaviour {

    public InventoryRestrictions InvRestr;
    public SellManager SellScript;
    public Inventory InventoryScript;
    /// <summary>
    /// One entry per PC, indexed by PC number. PCSelected brings the chosen entry to the front, and
    /// MovePRRsBack sends every entry back.
    /// </summary>
    public MoveScaleAnchored[] PCRMoveScale;
    public xyScaleAnim[] PCPanelMove;
    /// <summary>
    /// One slot container per PC. PCSelected activates only the entry for the selected PC, and
    /// MovePCSlotsBack hides all of them.
    /// </summary>
    public GameObject[] PCSlotsParents;
    public GameObject[] ItemWindows;
    public MoveTowards PCSlotMover;
    public GameObject PartSpecsWindow;
    public GameObject PCSpecsWindow, CompareSpecsWindowAnim;
    public SpecsManager PartSpecsScript;
    public OverclockManager OCScript;
    public xyScaleAnim[] AdditionalRamAnim;
    public MoveTowards BuildInfo;
    /// <summary>
    /// Reassigned to the inventory button that was clicked last. SellPartFromInv reads the
    /// ItemFrame on its child 1.
    /// </summary>
    public GameObject UnableToInsertPart, LoadBackupConfirm;
    /// <summary>
    /// The slot clicked most recently. SlotSelected uses it to restore that slot's colour, and
    /// clicking the same slot a second time removes its part.
    /// </summary>
    public GameObject ChosenSlot;
    public InputField PCName;
    public Text BTCMinedSpec, HighScoreSpec;
    public Button BackgroundButton;
    public Text LoadBackupTxt;
    public xyScaleAnim InventoryWindow;
    public Dropdown InvItemSelection;
    bool opened = false;
    public BitcoinManager BitcoinScript;

    public GameObject[] AdditionalSlots;
    /// <summary>
    /// The ItemFrame of the inventory item chosen in ShowPartInfoInInventory. InsertPart,
    /// ConfirmSlot and SlotSelected read its item, so it must be set before they run.
    /// </summary>
    public ItemFrame SelectedItemSlot;
    /// <summary>
    /// Picker buttons that ChooseSlotToInsertPart reuses. It hides the first six and shows one
    /// button per usable slot, so the array needs at least six entries.
    /// </summary>
    public GameObject[] SlotSelection;

    public MuteUnmute MuteScript;
    public GameObject WarningWindow;
    public Text WarningText;
    public GameObject ScrollWindow;
    public GameObject[] SlotContent0, SlotContent1, SlotContent2;
    /// <summary>
    /// Built in Start from the three inspector arrays, because Unity does not serialize jagged
    /// arrays.
    /// </summary>
    GameObject[][] SlotContent;

    public Text versionTxt;

    /// <summary>
    /// Matched to PlayerPrefs keys by position: element 0 shows PCS1_DATE, element 1 shows
    /// PCS2_DATE, and so on.
    /// </summary>
    public Text[] SaveFilesTxt;
    public Image[] SaveFilesImg;
    public Color SaveSelectedColor, SaveNeutralColor;

    public GameObject GameStartWindow, SandboxStuff;
    /// <summary>
    /// 0 for the normal mode and 1 for the mode that shows SandboxStuff. It is stored per save by
    /// ContinueFromGameSetup.
    /// </summary>
    int gameMode = 0;
    public InputField yearField, monthField, dayField;
    public Date DateScript;
    /// <summary>
    /// The start date being edited in the setup window. The default is 2009-01-01, and
    /// GameModeChanged changes it to 2020-01-01 for mode 1.
    /// </summary>
    int start_day = 1, start_month = 1, start_year = 2009;

    // Use this for initialization
    void Start () {
        // The setup window appears only when this save has no setupCompleted flag and its date is
        // still the initial 2009-01-01.
        if (PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "setupCompleted", 0) == 0 && AllItems.instance.otherData.day == 1 && AllItems.instance.otherData.month == 1 && AllItems.instance.otherData.year == 2009)
        {
            GameStartWindow.SetActive(true);
        }
        else if (PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "setupCompleted", 0) == 0) {
            PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "setupCompleted", 1);
            PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "gameMode", 0);
        }

        MuteScript.RecheckMute();
        SlotContent = new GameObject[3][];
        SlotContent[0] = SlotContent0;
        SlotContent[1] = SlotContent1;
        SlotContent[2] = SlotContent2;
        // Refreshes the version label and the save-slot bar once SlotContent is assembled.
        RefreshVersionText();
        RefreshSaveBarStatus();
    }

    // Update is called once per frame
    void Update () {
        // With no PC open (selectedPC -1) Escape has nothing to go back from.
        if (Input.GetKeyDown(KeyCode.Escape) && InventoryScript.selectedPC != -1)
        {
            // If a slot group other than group 0 is showing, Escape returns to group 0. Only when
            // group 0 is already visible does it close the PC.
            if (!InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[0].activeInHierarchy)
            {
                foreach (GameObject grp in InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups)
                {
                    grp.SetActive(false);
                }
                InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[0].SetActive(true);
            }
            else
            {
                BackgroundPressed();
            }
        }
    }

    /// <summary>
    /// Clears the Bitcoin balance, saves it, and reloads scene 0 so every view shows the new value.
    /// </summary>
    public void ResetBitcoins() {
        AllItems.instance.Bitcoins = 0;
        AllItems.instance.SaveBitcoins();
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Cycles forward 0→1→2→0 by invoking the onClick of the button that is the parent of element
    /// 12 of the next PC's part list. Whatever that button does then runs as if it had been
    /// clicked. With selectedPC at -1, nothing happens.
    /// </summary>
    public void NextPC() {
        switch (InventoryScript.selectedPC)
        {
            case 0:
                InventoryScript.PCRepr.PCTwoParts[12].transform.parent.GetComponent<Button>().onClick.Invoke();
                break;
            case 1:
                InventoryScript.PCRepr.PCThreeParts[12].transform.parent.GetComponent<Button>().onClick.Invoke();
                break;
            case 2:
                InventoryScript.PCRepr.PCOneParts[12].transform.parent.GetComponent<Button>().onClick.Invoke();
                break;
        }
    }

    /// <summary>
    /// Mirror of NextPC, cycling backward 0→2→1→0 through the same element-12 buttons.
    /// </summary>
    public void PreviousPC()
    {
        switch (InventoryScript.selectedPC)
        {
            case 0:
                InventoryScript.PCRepr.PCThreeParts[12].transform.parent.GetComponent<Button>().onClick.Invoke();
                break;
            case 1:
                InventoryScript.PCRepr.PCOneParts[12].transform.parent.GetComponent<Button>().onClick.Invoke();
                break;
            case 2:
                InventoryScript.PCRepr.PCTwoParts[12].transform.parent.GetComponent<Button>().onClick.Invoke();
                break;
        }
    }

    /// <summary>
    /// Maps the result code of CheckIfPCWorks to an action. Code 1 overclocks the part in the
    /// selected slot, and codes 0 and 2 show a matching warning text.
    /// </summary>
    public void Overclock()
    {
        switch (CheckIfPCWorks())
        {
            case 0:
                WarningWindow.SetActive(true);
                WarningText.text = "You need a fully working pc to be able to overclock. \n Your PC doesn't have all necessary parts";
                break;

            case 1:
                OCScript.Overclock(AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot]);
                break;

            case 2:
                WarningWindow.SetActive(true);
                WarningText.text = "You need a fully working pc to be able to overclock. \n Your PSU doesn't supply enough power";
                break;
        }
    }

    /// <summary>
    /// PC darbingumo tikrinimas
    /// </summary>
    /// <returns>1 -> sukonfigūruotas
    /// 0 -> sukonfigūruotas blogai arba visai nesukonfigūruotas
    /// 2 -> PSU netiekia pakankamai galios</returns>
    public int CheckIfPCWorks()
    {
        // Each has* flag becomes 1 once any slot of its group holds a part. isWorking starts at 1
        // and only ever drops to 0 or becomes 2.
        int hasMonitor = 0, hasOS = 0, hasThermalPaste = 0, isWorking = 1;
        // Scans all 28 slot indices of the selected PC.
        for (int n = 0; n < 28; n++)
        {
            // Slots 2, 4, 5 and 6 are each required. The first empty one sets 0 and ends the scan,
            // and the flags no longer matter after that.
            if (n == 2 || n == 4 || n == 5 || n == 6)
            {
                if(PartInSlotNotNull(InventoryScript.selectedPC, n)){
                    continue;
                }else{
                    isWorking = 0;
                    break;
                }
            }
            else
            {
                // Each of the three groups needs only one filled slot. For example, slot 1 empty
                // but slot 8 filled still sets hasMonitor. The continue skips the other group
                // tests, which is harmless because the groups do not overlap.
                if (n == 1 || n == 7 || n == 8 || n == 9 || n == 10 || n == 11)
                {
                    if (PartInSlotNotNull(InventoryScript.selectedPC, n))
                    {
                        hasMonitor = 1;
                        continue;
                    }
                }if (n == 0 || n == 25 || n == 26 || n == 27)
                {
                    if (PartInSlotNotNull(InventoryScript.selectedPC, n))
                    {
                        hasOS = 1;
                        continue;
                    }
                }if (n == 3 || n == 13 || n == 14 || n == 15 || n == 16 || n == 17)
                {
                    if (PartInSlotNotNull(InventoryScript.selectedPC, n))
                    {
                        hasThermalPaste = 1;
                    }
                }
            }

        }

        // The flags are chained, so any missing group yields 0. Example: all required slots and
        // slot 1 are filled, but slots 0 and 25–27 are empty; hasOS is 0, so the result is 0.
        if (isWorking == 1)
            isWorking = hasMonitor;

        if (isWorking == 1)
            isWorking = hasOS;

        if (isWorking == 1)
            isWorking = hasThermalPaste;

        // Runs last and overrides 0 as well as 1. If slot 4 holds a part with power 500 and
        // buildPower for this PC is 550, the result is 2 even when other parts are missing.
        if (PartInSlotNotNull(InventoryScript.selectedPC, 4) && AllItems.instance.otherData.buildPower[InventoryScript.selectedPC] > AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][4].power)
        {
            isWorking = 2;
        }

        return isWorking;
    }

    public bool PartInSlotNotNull(int pcID, int slotID)
    {
        // An item whose type is -1 counts as empty, just like null.
        if (AllItems.instance.ItemsInSlots[pcID][slotID] != null && AllItems.instance.ItemsInSlots[pcID][slotID].type != -1)
            return true;
        return false;
    }

    /// <summary>
    /// Hides the part-spec window, then sells the part shown in child 0 of the selected slot. The
    /// flag is true here, while SellPartFromInv passes false.
    /// </summary>
    public void SellPartFromWindow() {
        PartSpecsWindow.SetActive(false);
        SellScript.SellPartWindow(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>(), true);
    }

    public void SellPartFromInv()
    {
        PartSpecsWindow.SetActive(false);
        SellScript.SellPartWindow(UnableToInsertPart.transform.GetChild(1).GetComponent<ItemFrame>(), false);
    }

    public void LoadBackupConfirmation()
    {
        // A stored backup year of 0 means no backup exists. Otherwise the prompt shows the stored
        // year-month-day.
        if (PlayerPrefs.GetInt("BckpYear", 0) != 0)
        {
            LoadBackupConfirm.SetActive(true);
            LoadBackupTxt.text = "Do you want to load a backup of: " + PlayerPrefs.GetInt("BckpYear", 0) + "-" + PlayerPrefs.GetInt("BckpMonth", 0) + "-" + PlayerPrefs.GetInt("BckpDay", 0) + " (you will lose your progress that you got after that date)";
        }
        else {
            LoadBackupConfirm.SetActive(false);
            LoadBackupTxt.text = "You don't have a backup yet. Backups are done every 1st day of the month";
        }
    }

    /// <summary>
    /// AllItems restores the backup, and reloading scene 0 rebuilds the UI from it.
    /// </summary>
    public void LoadBackup() {
        AllItems.instance.LoadBackup();
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Stores the edited name for the selected PC and saves right away. This needs selectedPC to be
    /// 0–2.
    /// </summary>
    public void ChangedPCName() {
        AllItems.instance.otherData.PCName[InventoryScript.selectedPC] = PCName.text;
        AllItems.instance.SaveOtherData();
    }

    public void ReplaceButtonPressed() {
        // Sets the target position of the spec window's MoveTowards component, which moves the
        // window there.
        PartSpecsWindow.GetComponent<MoveTowards>().movePosition = new Vector2(-657, 0);
    }

    /// <summary>
    /// Apatninio meniu mygtuko atidarymas. Info apie detalę neatitinkančią slotą
    /// </summary>
    /// <param name="itemButton"></param>
    public void OpenUnableToInsertInfo(GameObject itemButton)
    {
        // Shows the build-info panel, records the clicked button for SellPartFromInv, and replaces
        // the PC summary with part specs. The last PartSpecs argument is true only while a PC is
        // open.
        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();
        UnableToInsertPart = itemButton;
        PartSpecsWindow.SetActive(true);
        PCSpecsWindow.SetActive(false);
        if (openedPC != -1)
        {
            PartSpecsScript.PartSpecs(itemButton, false, true, true);
        }
        else
        {
            PartSpecsScript.PartSpecs(itemButton, false, true, false);
        }
    }

    public void SlotSelected(GameObject slot)
    {
        // State 1 marks a slot the chosen inventory item can go into. Clicking such a slot fills
        // an empty frame or swaps out the current part.
        if(slot.GetComponent<SlotInfo>().state == 1 && SelectedItemSlot != null)
        {
            InventoryScript.selectedSlot = slot.GetComponent<SlotInfo>().SlotIndex;
            if (slot.transform.GetChild(0).GetComponent<ItemFrame>().item == null) {
                InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            else
            {
                InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
            }
        }

        // Every slot of the current PC goes back to state 0 before the new selection is drawn.
        foreach (var s in InventoryScript.PCSlots[InventoryScript.selectedPC])
        {
            s.GetComponent<SlotInfo>().state = 0;
            s.GetComponent<SlotInfo>().RefreshSlotStatus();
        }

        // Restores the colour of the previously chosen slot: state 0 if it is interactable, state
        // 2 if it is not interactable and its name text still equals its Name, and state 0
        // otherwise.
        if (ChosenSlot != null)
        {
            SlotInfo slt = ChosenSlot.GetComponent<SlotInfo>();
            if (slt.interactable)
            {
                ChosenSlot.GetComponent<SlotInfo>().state = 0;
                ChosenSlot.GetComponent<SlotInfo>().RefreshColor();
            }
            else if(slt.NameText.text == slt.Name)
            {
                ChosenSlot.GetComponent<SlotInfo>().state = 2;
                ChosenSlot.GetComponent<SlotInfo>().RefreshColor();
            }
            else
            {
                ChosenSlot.GetComponent<SlotInfo>().state = 0;
                ChosenSlot.GetComponent<SlotInfo>().RefreshColor();
            }
        }

        // A second click on the same slot removes its part, but only if the slot is interactable
        // and holds an item.
        if (ChosenSlot == slot)
        {
            InventoryScript.selectedSlot = slot.GetComponent<SlotInfo>().SlotIndex;
            if (ChosenSlot.GetComponent<SlotInfo>().interactable && ChosenSlot.transform.GetComponentInChildren<ItemFrame>().item != null)
            {
                InventoryScript.RemovePartFromSlot(ChosenSlot);
            }
        }

        // The new slot becomes ChosenSlot with state 3 and the selected colour, so the next click
        // can compare against it.
        ChosenSlot = slot;
        slot.GetComponent<Image>().color = slot.GetComponent<SlotInfo>().SelectedColor;
        slot.GetComponent<SlotInfo>().state = 3;

        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();

        SlotInfo slI = slot.GetComponent<SlotInfo>();
        InventoryScript.selectedSlot = slI.SlotIndex;

        InventoryWindow.GoBack();
        int selectedIndex = slI.SlotIndex;

        // Maps the slot index to an inventory category. Slots 0 and 25–27 map to 0, 7–11 to 1,
        // 13–17 to 3, and so on. Unlisted indices such as 2, 5 or 6 keep their own value.
        switch (slI.SlotIndex)
        {
            case 25: case 26: case 27: case 0:
                selectedIndex = 0;
                break;
            case 7: case 8: case 9: case 10: case 11:
                selectedIndex = 1;
                break;
            case 12:
                selectedIndex = 7;
                break;
            case 13: case 14: case 15: case 16: case 17:
                selectedIndex = 3;
                break;
            case 18:
                selectedIndex = 8;
                break;
            case 19:
                selectedIndex = 9;
                break;
            case 20:
                selectedIndex = 10;
                break;
            case 21: case 22: case 23:
                selectedIndex = 11;
                break;
            case 24:
                selectedIndex = 12;
                break;
            default:
                break;
        }

        // The dropdown value is the category plus one. Slot 9 gives category 1 and dropdown value
        // 2, and slot 5 gives value 6. The window is closed before the change and reopened after
        // it.
        InvItemSelection.value = selectedIndex + 1;
        InventoryWindow.GoForward();

        // Part specs replace the PC summary only when the clicked slot holds an item.
        if(slot.transform.GetChild(0).GetComponent<ItemFrame>().item != null)
        {
            PartSpecsWindow.SetActive(true);
            PCSpecsWindow.SetActive(false);
            PartSpecsScript.PartSpecs(slot, true, false, true);
        }
        BitcoinScript.CloseMiningButtons();
    }

    /// <summary>
    /// Apatninio meniu mygtuko nuspaudimas. Info apie įrenginį, kurio slotas neužimtas
    /// </summary>
    /// <param name="slot"></param>
    public void ShowPartInfoInInventory(GameObject slot)
    {
        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();
        UnableToInsertPart = slot;
        // Child 1 of the inventory button carries its ItemFrame. Storing it here is what lets
        // InsertPart, ConfirmSlot and SlotSelected act on this item.
        SelectedItemSlot = slot.transform.GetChild(1).GetComponent<ItemFrame>();
        PartSpecsWindow.SetActive(true);
        PCSpecsWindow.SetActive(false);

        // As in OpenUnableToInsertInfo, the last PartSpecs argument tells whether a PC is
        // currently open.
        if(openedPC != -1)
        {
            PartSpecsScript.PartSpecs(slot, true, true, true);
        }
        else
        {
            PartSpecsScript.PartSpecs(slot, true, true, false);
        }
    }

    /// <summary>
    /// Prie norimo slot mygtuko detalė uždedama
    /// </summary>
    public void InsertPart() {
        // Picks the default slot from the item type: 7→12, 8→18, 9→19, 10→20, 11→21 and 12→24. Any
        // other type is used directly as the slot index, so type 2 goes to slot 2.
        if (SelectedItemSlot.item.type == 7)
        {
            InventoryScript.selectedSlot = 12;
        }
        else if (SelectedItemSlot.item.type == 8)
        {
            InventoryScript.selectedSlot = 18;
        }
        else if (SelectedItemSlot.item.type == 9)
        {
            InventoryScript.selectedSlot = 19;
        }
        else if (SelectedItemSlot.item.type == 10)
        {
            InventoryScript.selectedSlot = 20;
        }
        else if (SelectedItemSlot.item.type == 11)
        {
            InventoryScript.selectedSlot = 21;
        }
        else if (SelectedItemSlot.item.type == 12)
        {
            InventoryScript.selectedSlot = 24;
        }
        else {
            InventoryScript.selectedSlot = SelectedItemSlot.item.type;
        }
        // If the target slot already holds a non-empty item, the part is swapped in. Otherwise it
        // is inserted. The specs then show the target slot.
        if (InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].GetComponentInChildren<ItemFrame>().item != null && InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].GetComponentInChildren<ItemFrame>().item.type != -1)
        {
            InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
        }
        else
        {
            InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
        }
        PartSpecsScript.PartSpecs(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot], true, false, true);
    }

    /// <summary>
    /// uždaromi pagalbiniai slotai
    /// </summary>
    public void CloseAdditionalSlots() {
        foreach (var a in AdditionalSlots)
        {
            a.SetActive(false);
        }
    }

    /// <summary>
    /// -1 means no PC is open. PCSelected and BackgroundPressed keep InventoryScript.selectedPC
    /// equal to this value.
    /// </summary>
    int openedPC = -1; //PC kurį atidaro paspaudus PCSlots objektyje selectedPC<-openedPC<-myPC

    /// <summary>
    /// Closes the open PC. The index is cleared first, so the restriction recheck and later readers
    /// see -1, and then every panel, slot view and the inventory window animate back.
    /// </summary>
    public void BackgroundPressed() {
        openedPC = -1;
        InventoryScript.selectedPC = openedPC;
        InvRestr.Recheck(openedPC);
        foreach (var a in PCPanelMove)
        {
            a.GoBack();
        }
        MovePRRsBack();
        MovePCSlotsBack();

        BuildInfo.MoveBackward();
        CloseAdditionalSlots();
        InventoryWindow.GoBack();
    }

    public void PCSelected(int selectedPC)
    {
        // Moves the chosen PC's element to the end of its sibling list, so it renders above the
        // other PCs.
        PCRMoveScale[selectedPC].transform.SetSiblingIndex(PCRMoveScale.Length);
        opened = true;
        PCPanelMove[selectedPC].GoForward();
        InventoryWindow.GoForward();
        // Both indices are set and SyncPC runs before any lookup below, because the name, stats
        // and slot groups are read for the newly selected PC.
        openedPC = selectedPC;
        InventoryScript.selectedPC = selectedPC;
        InvRestr.Recheck(selectedPC);
        InventoryScript.SyncPC(selectedPC);   //IMPORTANTEST

        // Only the selected PC's slot container stays active.
        foreach (GameObject go in PCSlotsParents)
        {
            go.SetActive(false);
        }

        PCSlotsParents[selectedPC].SetActive(true);
        PCSlotMover.gameObject.SetActive(true);
        PCSlotMover.MoveForward();

        BuildInfo.gameObject.SetActive(true);
        BuildInfo.MoveForward();

        BitcoinScript.RecheckBitcoinMiningButton();

        PartSpecsWindow.SetActive(false);
        PCSpecsWindow.SetActive(true);
        PCName.text = AllItems.instance.otherData.PCName[InventoryScript.selectedPC];
        // The Bitcoin and high-score stats are read for this PC and shown as plain numbers.
        BTCMinedSpec.text = AllItems.instance.otherData.build_stat_btc[openedPC].ToString();
        HighScoreSpec.text = AllItems.instance.otherData.build_stat_highscore[openedPC].ToString();
        // Always opens on slot group 0. Update relies on this when it handles Escape.
        foreach (var a in InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups)
        {
            a.SetActive(false);
        }
        InventoryScript.PCRestr[InventoryScript.selectedPC].SlotGroups[0].SetActive(true);
    }

    /// <summary>
    /// Clears the displayed fields and, for all three PCs, the stored name and stats, saving after
    /// each one.
    /// </summary>
    public void ResetPCSpecs() {
        PCName.text = string.Empty;
        BTCMinedSpec.text = "0";
        HighScoreSpec.text = "0";

        for (int i = 0; i < 3; i++)
        {
            AllItems.instance.otherData.PCName[i] = string.Empty;
            AllItems.instance.otherData.build_stat_btc[i] = 0.0f;
            AllItems.instance.otherData.build_stat_highscore[i] = 0.0f;
            AllItems.instance.SaveOtherData();
        }
    }

    void MovePCSlotsBack() {
        PCSlotMover.MoveBackward();
        foreach (GameObject go in PCSlotsParents)
        {
            go.SetActive(false);
        }
    }

    public void MoveItemWindowsBack() {
        foreach (var itemW in ItemWindows)
        {
            itemW.GetComponent<MoveTowards>().MoveBackward();
        }
    }

    public void MovePRRsBack() {
        foreach (var pcSln in PCRMoveScale)
        {
            pcSln.GoBack();
        }
    }

    /// <summary>
    /// Resets both AllItems and Inventory, then sets the PlayerPrefs flag "Reset" to 1.
    /// </summary>
    public void ResetProgress() {
        AllItems.instance.ResetProgress();
        InventoryScript.ResetProgress();
        PlayerPrefs.SetInt("Reset", 1);
    }

    /// <summary>
    /// SavePlayerPrefs receives the new name before currentSaveName switches to it. SaveAll then
    /// runs under the new name, and the bar highlights the new slot.
    /// </summary>
    public void SaveAllPressed(string SaveName)
    {
        AllItems.instance.SavePlayerPrefs(SaveName);
        AllItems.instance.currentSaveName = SaveName;
        PlayerPrefs.SetString("currentSaveName", SaveName);
        AllItems.instance.SaveAll();
        RefreshSaveBarStatus();
    }

    public void SaveOtherDataOnly() {
        AllItems.instance.SaveOtherData();
        RefreshSaveBarStatus();
    }

    /// <summary>
    /// The name is written to PlayerPrefs so the reloaded scene opens this save. PrepareForLoad
    /// runs before LoadAll, and then scene 0 is reloaded.
    /// </summary>
    public void LoadAllPressed(string SaveName)
    {
        AllItems.instance.currentSaveName = SaveName;
        PlayerPrefs.SetString("currentSaveName", SaveName);
        AllItems.instance.PrepareForLoad();
        AllItems.instance.LoadAll();
        SceneManager.LoadScene(0);
    }

    public void ResetAllPressed(string SaveName)
    {
        // Resets the named slot under its own name, then reads back the slot that was active
        // before. Example: if PCS1_ is active and PCS2_ is reset, SaveName becomes PCS1_, which
        // differs, so PCS1_ is restored as current and nothing reloads. Resetting the active slot
        // reloads it instead.
        AllItems.instance.currentSaveName = SaveName;
        AllItems.instance.ResetProgress();
        SaveName = PlayerPrefs.GetString("currentSaveName", "PCS1_");
        // When Lock is set, play is forced back to PCS1_, which is then loaded, and that reloads
        // the scene.
        if (AllItems.instance.Lock)
        {
            AllItems.instance.currentSaveName = "PCS1_";
            PlayerPrefs.SetString("currentSaveName", "PCS1_");
            AllItems.instance.SavePlayerPrefs("PCS1_");
            LoadAllPressed("PCS1_");
        }
        if (SaveName != AllItems.instance.currentSaveName)
        {
            AllItems.instance.currentSaveName = PlayerPrefs.GetString("currentSaveName", "PCS1_");
        }
        else
        {
            LoadAllPressed(SaveName);
        }
        RefreshSaveBarStatus();
    }

    public void RefreshSaveBarStatus() {
        int save = 1;
        foreach (var s in SaveFilesTxt) {
            // Slot numbering starts at 1, so the keys read are PCS1_DATE, PCS2_DATE and onward. An
            // empty string means the slot has never been saved.
            string time = PlayerPrefs.GetString("PCS" + save + "_DATE", string.Empty);
            if (time == string.Empty){
                s.text = "Empty Save File";
            }
            else {
                s.text = time;
            }
            save++;
        }
        foreach (var img in SaveFilesImg) {
            img.color = SaveNeutralColor;
        }
        // Only the names PCS1_ to PCS3_ get a highlight. Any other current name leaves every slot
        // neutral.
        switch (AllItems.instance.currentSaveName)
        {
            case "PCS1_":
                SaveFilesImg[0].color = SaveSelectedColor;
                break;
            case "PCS2_":
                SaveFilesImg[1].color = SaveSelectedColor;
                break;
            case "PCS3_":
                SaveFilesImg[2].color = SaveSelectedColor;
                break;
        }
    }

    public void OpenWindowWithScaleAnim(GameObject window) {
        // The window is activated before GoForward, so the scale animation can run on it.
        window.SetActive(true);
        window.GetComponent<xyScaleAnim>().GoForward();
    }

    public void CloseWindowWithScaleAnim(GameObject window)
    {
        window.GetComponent<xyScaleAnim>().GoBack();
        Invoke("DisableGameObject", 1f);
    }

    public void ChooseSlotToInsertPart(int index) {
        // Reads the items in slot 2 and slot 6 as MOBO and PCCASE. Both slots must hold items of
        // those types.
        MOBO itm = (MOBO)(InventoryScript.PCSlots[InventoryScript.selectedPC][2].transform).GetComponentInChildren<ItemFrame>().item;
        PCCASE itm2 = (PCCASE)(InventoryScript.PCSlots[InventoryScript.selectedPC][6].transform).GetComponentInChildren<ItemFrame>().item;
        int slotcount = 0;
        switch (index)
        {
            // Index 0 allows one slot if slot 18 is empty. Otherwise it allows the smaller of the
            // MOBO's PCIx and the BRIDGE's Ways; with PCIx 3 and Ways 2, that is 2.
            case 0:
                if (InventoryScript.PCSlots[InventoryScript.selectedPC][18].GetComponentInChildren<ItemFrame>().item != null && InventoryScript.PCSlots[InventoryScript.selectedPC][18].GetComponentInChildren<ItemFrame>().item.type != -1)
                {
                    BRIDGE itm1 = (BRIDGE)(InventoryScript.PCSlots[InventoryScript.selectedPC][18].transform).GetComponentInChildren<ItemFrame>().item;
                    if (itm.PCIx > itm1.Ways)
                    {
                        slotcount = itm1.Ways;
                    }
                    else
                    {
                        slotcount = itm.PCIx;
                    }
                }
                else
                {
                    slotcount = 1;
                }
                break;
            case 1:
                slotcount = itm.DIMMs;
                break;
            // The count is the smaller of the case's supportedDATACount and the MOBO's SATACount.
            // Index 11 always offers three cooler positions, and an unlisted index gives 0, which
            // leaves every picker hidden.
            case 3:
                if (itm2.supportedDATACount > itm.SATACount)
                {
                    slotcount = itm.SATACount;
                }
                else
                {
                    slotcount = itm2.supportedDATACount;
                }
                break;
            case 11:
                slotcount = 3;
                break;
            default:
                break;
        }

        for (int i = 0; i < 6; i++)
        {
            SlotSelection[i].SetActive(false);
        }

        // Maps each picker button to a real slot. Index 1 uses slots 1, 7, 8 and so on, index 3
        // uses 3, 13, 14 and so on, and index 0 uses 0, 25, 26 and so on. With DIMMs of 4, buttons
        // 0–3 map to slots 1, 7, 8 and 9.
        for (int i = 0; i < slotcount; i++)
        {
            // The component's own GameObject marks "no slot chosen". A button left on it stays
            // hidden.
            GameObject slot = this.gameObject;
            switch (index)
            {
                case 1:
                    if (i == 0)
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][1];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = 1;
                    }
                    else
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][i + 6];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = i + 6;
                    }
                    break;
                case 3:
                    if (i == 0)
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][3];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = 3;
                    }
                    else
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][i + 12];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = i + 12;
                    }
                    break;
                case 0:
                    if (i == 0)
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][0];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = 0;
                    }
                    else
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][i + 24];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = i + 24;
                    }
                    break;
                case 11:
                    if (AllItems.instance.debug) Debug.Log("TIKRINAM");
                    // Cooler positions 21, 22 and 23 are offered only where the case's backCooler,
                    // frontCooler or topCooler flag is set.
                    if (i == 0 && itm2.backCooler == true)
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][i + 21];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = i + 21;
                    }
                    else if (i == 1 && itm2.frontCooler == true)
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][i + 21];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = i + 21;

                    }
                    else if (i == 2 && itm2.topCooler == true)
                    {
                        slot = InventoryScript.PCSlots[InventoryScript.selectedPC][i + 21];
                        SlotSelection[i].transform.GetComponent<SlotInfo>().SlotIndex = i + 21;
                    }
                    break;
                default:
                    break;
            }
            if (slot != this.gameObject)
            {
                if (AllItems.instance.debug) Debug.Log(slot.transform.name);
                // Copies the real slot's empty sprite and item into the picker, then refreshes and
                // shows the picker button.
                SlotSelection[i].transform.GetChild(0).GetComponent<ItemFrame>().emptySprite = slot.transform.GetChild(0).GetComponent<ItemFrame>().emptySprite;
                SlotSelection[i].transform.GetChild(0).GetComponent<ItemFrame>().item = slot.transform.GetChild(0).GetComponent<ItemFrame>().item;
                SlotSelection[i].transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
                SlotSelection[i].transform.GetComponent<SlotInfo>().RefreshSlotStatus();
                SlotSelection[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Tipas turi padeti į slotą, kuris parašytas slot.SlotIndex
    /// </summary>
    /// <param name="slot"></param>
    public void ConfirmSlot(SlotInfo slot) {
        // For types 1, 3, 0 and 11, the picked slot becomes selectedSlot, and the picker's
        // SlotIndex is set back to the item type until ChooseSlotToInsertPart reassigns it. For
        // any other type, selectedSlot is left unchanged and only the specs refresh.
        if (SelectedItemSlot.item.type == 1)
        {
            InventoryScript.selectedSlot = slot.SlotIndex;
            slot.SlotIndex = 1;
            // Type 1 tests occupancy through AllItems.PartInSlotNotNull. The other branches test
            // the frame's item for null.
            if (!AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, InventoryScript.selectedSlot))
            {
                InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            else
            {
                InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            // Refreshes the picker's frame and its DeactivateSelf child after the slot contents
            // change.
            slot.transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
            slot.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        }
        else if (SelectedItemSlot.item.type == 3)
        {
            InventoryScript.selectedSlot = slot.SlotIndex;
            slot.SlotIndex = 3;
            if (InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item == null)
            {
                InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            else
            {
                InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            slot.transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
            slot.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        }
        else if (SelectedItemSlot.item.type == 0)
        {
            InventoryScript.selectedSlot = slot.SlotIndex;
            slot.SlotIndex = 0;
            if (InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item == null)
            {
                InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            else
            {
                InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            slot.transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
            slot.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        }
        else if (SelectedItemSlot.item.type == 11)
        {
            InventoryScript.selectedSlot = slot.SlotIndex;
            slot.SlotIndex = 11;
            if (InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item == null)
            {
                InventoryScript.InsertPartToSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            else
            {
                InventoryScript.ReplacePartInSlot(SelectedItemSlot.transform.parent.gameObject);
            }
            slot.transform.GetChild(0).GetComponent<ItemFrame>().Recheck();
            slot.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        }
        PartSpecsScript.PartSpecs(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot], true, false, true);
    }

    void DisableGameObject(GameObject gameObject) {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// This method and the ones after it open external pages in the system browser through
    /// Application.OpenURL.
    /// </summary>
    public void Rate() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.pcbuilder");
    }
    public void GoToFacebook() {
        Application.OpenURL("https://www.facebook.com/examplestudio/");
    }
    public void GoToTALNEZOWebsite() {
        Application.OpenURL("http://studio.example/");
    }
    public void GoToPCArchitectWebsite()
    {
        Application.OpenURL("http://www.pcarchitect.example/");
    }
    public void GoToDiscord()
    {
        Application.OpenURL("https://discordapp.com/invite/example");
    }

    public void RefreshVersionText() {
        // Lock selects which edition label is shown. Both labels end with Application.version.
        if (AllItems.instance.Lock)
        {
            versionTxt.text = "PC Architect version: " + Application.version;
        }
        else {
            versionTxt.text = "PC Architect Advanced version: " + Application.version;
        }
    }

    public void GameModeChanged(Dropdown dropdown) {
        // While Lock is set, the dropdown is forced back to 0 and gameMode keeps its previous
        // value.
        if (!AllItems.instance.Lock)
        {
            gameMode = dropdown.value;
        }
        else {
            dropdown.value = 0;
        }

        // Mode 1 shows SandboxStuff and starts on 2020-01-01. Every other mode starts on
        // 2009-01-01. The chosen date is written back into the three fields.
        if(gameMode == 1) {
            SandboxStuff.SetActive(true);
            start_year = 2020;
            start_month = 1;
            start_day = 1;
        }
        else{
            SandboxStuff.SetActive(false);
            start_year = 2009;
            start_month = 1;
            start_day = 1;
        }
        yearField.text = start_year.ToString();
        monthField.text = start_month.ToString();
        dayField.text = start_day.ToString();
    }

    public void ChangedTutorialMode(Toggle toggle) {
        // Stores 1 when the toggle is on and -1 when it is off, under this save's prefix.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "tutStage", toggle.isOn ? 1 : -1);
    }

    public void ChangedYear(InputField inp) {
        // Empty text means 2009. The value is then clamped to 2009–2050, so entering 1990 gives
        // 2009.
        start_year = string.IsNullOrEmpty(inp.text) ? 2009 : int.Parse(inp.text);
        if (start_year > 2050)
        {
            start_year = 2050;
        }
        else if (start_year < 2009) {
            start_year = 2009;
        }

        // monthExample is indexed by month number 1–12. A day past that month's entry is cut to
        // the entry, plus one for February in a year divisible by 4. If monthExample[2] is 28, day
        // 30 of February 2012 becomes 29.
        if(DateScript.monthExample[start_month] < start_day) {
            if (start_year % 4 == 0 && start_month == 2)
            {
                start_day = DateScript.monthExample[start_month] + 1;
            }
            else {
                start_day = DateScript.monthExample[start_month];
            }

            dayField.text = start_day.ToString();
        }
        yearField.text = start_year.ToString();
    }

    public void ChangedMonth(InputField inp)
    {
        // Empty text means 1, and values are clamped to 1–12, so 14 becomes 12. The day is then
        // re-checked against the new month.
        start_month = string.IsNullOrEmpty(inp.text) ? 1 : int.Parse(inp.text);

        if (start_month > 12)
        {
            start_month = 12;
        }
        else if (start_month < 1)
        {
            start_month = 1;
        }

        if (DateScript.monthExample[start_month] < start_day)
        {
            if (start_year % 4 == 0 && start_month == 2)
            {
                start_day = DateScript.monthExample[start_month] + 1;
            }
            else
            {
                start_day = DateScript.monthExample[start_month];
            }

            dayField.text = start_day.ToString();
        }
        monthField.text = start_month.ToString();
    }

    public void ChangedDay(InputField inp)
    {
        // Empty text means 1. A day above the month's limit is cut as in ChangedYear, and a day
        // below 1 becomes 1.
        start_day = string.IsNullOrEmpty(inp.text) ? 1 : int.Parse(inp.text);

        if(DateScript.monthExample[start_month] < start_day) {
            if(start_year % 4 == 0 && start_month == 2) {
                start_day = DateScript.monthExample[start_month]+1;
            }
            else{
                start_day = DateScript.monthExample[start_month];
            }

            dayField.text = start_day.ToString();
        }
        else if (start_day < 1)
        {
            start_day = 1;
        }
        dayField.text = start_day.ToString();
    }

    /// <summary>
    /// Marks setup as done and stores the mode and the start date for this save. The stock parts
    /// are then generated, and reloading scene 0 starts play from that date.
    /// </summary>
    public void ContinueFromGameSetup() {
        GameStartWindow.SetActive(false);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "setupCompleted", 1);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "gameMode", gameMode);
        AllItems.instance.otherData.day = start_day;
        AllItems.instance.otherData.month = start_month;
        AllItems.instance.otherData.year = start_year;
        AllItems.instance.SaveOtherData();
        AllItems.instance.GenerateItemStockParts();
        SceneManager.LoadScene(0);
    }
}
