/*
 * Builds, shows and settles mail orders in which a generated customer asks for a PC with a minimum
 * benchmark score, a reward and a deadline. Start loads eleven saved letter records for the
 * current save name. GenerateNewLetters then pushes queued letters onto the front of that list,
 * after which Start creates one UI item per letter and fills the PC dropdown. A new order gets its
 * text from GenerateOrderMessage, its score, reward and extra requests from a random build
 * assembled by GenerateMinBench, and its deadline from GenerateDate. ReadLetter and CheckIfPCFits
 * test a chosen PC against the opened letter, and ConfirmSellingPC empties that PC and pays the
 * reward, with LetterInfo, mailCount and openedMailIndex as the shared state persisted through
 * SaveLetterInfo.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ReadLetter, DeleteLetter, SelectedPCChanged and ConfirmSellingPC are public entry points that
/// nothing inside this class calls; all of them work on the letter state held in the fields below.
/// </summary>
public class SpawnLetters : MonoBehaviour {

    /// <summary>
    /// Template that SpawnLetter instantiates once per shown letter under transformParent. It must
    /// carry an Image, a letter component, and a Text on its first child, because SpawnLetter sets
    /// all three.
    /// </summary>
    public GameObject LetterPrefab;
    /// <summary>
    /// Text fragment tables for the six parts of an order message, filled by GetExampleTexts. Entry
    /// 0 of each is never drawn, because the Generate methods pick from 1 to Length - 1. The array
    /// lengths therefore set how many fragments can appear: text1 gives 7 openings and text2 gives
    /// 40 names.
    /// </summary>
    string[] text1 = new string[8];
    string[] text2 = new string[41];
    string[] text3 = new string[11];
    string[] text4 = new string[11];
    string[] text5 = new string[11];
    string[] text6 = new string[11];
    public Transform transformParent;
    /// <summary>
    /// Eleven letter records with the newest at index 0. Only the first mailCount are shown, but
    /// Start reads all eleven and SaveLetterInfo writes all eleven. Index k here matches laiskai[k]
    /// and the thisLetterindex set on that UI object.
    /// </summary>
    letterInfo[] LetterInfo;

    /// <summary>
    /// Start sets its local Y scale to 0, collapsing it vertically when the scene loads.
    /// </summary>
    public GameObject LetterContent;
    /// <summary>
    /// UI objects of the shown letters, parallel to LetterInfo. There are eleven slots, although
    /// GenerateNewLetters caps mailCount at 10.
    /// </summary>
    public GameObject[] laiskai = new GameObject[11];
    /// <summary>
    /// Number of shown letters, saved under the save name plus "laiskai". Start runs SpawnLetter
    /// for indices 0 to mailCount - 1, and DeleteLetter lowers the count.
    /// </summary>
    public int mailCount;
    public Text maxLetters;

    /// <summary>
    /// Background colors for unread and read letters. Red, Green and Black mark failed, met and
    /// neutral requirement texts.
    /// </summary>
    public Color ReadColor;
    public Color UnreadColor;
    public Color RedColor;
    public Color GreenColor;
    public Color BlackColor;

    // Saved  variables
    int GNameID;
    /// <summary>
    /// Scratch outputs of the Generate methods. GenerateOrderMessage, GenerateMinBench and
    /// GenerateDate write them in that order, and GenerateNewLetters copies them into a new
    /// letterInfo. GenerateMinBench reads GProgramsID, so it must run after GenerateOrderMessage.
    /// SpawnLetter also overwrites these fields while it rebuilds message text.
    /// </summary>
    int GWelcomeID;
    int GReputationID;
    int GReasonID;
    int GProgramsID;
    int GEndLetterID;
    int GmoreRequests1;
    int GmoreRequests2;
    int GmoreRequests3;
    int Greward;
    int GminBench;
    /// <summary>
    /// Order text built by the last GenerateOrderMessage call. SpawnLetter stores it into the
    /// record it is rebuilding.
    /// </summary>
    string Gmessage;
    /// <summary>
    /// Index of the PC being tested, into AllItems.instance.ItemsInSlots. It is taken from the
    /// dropdown value and starts at 0, the first dropdown option.
    /// </summary>
    public int selectedPC;

    
    /// <summary>
    /// Letter most recently opened by ReadLetter. CheckIfPCFits reads its minimum score and extra
    /// requests, and ConfirmSellingPC pays it out and marks it completed.
    /// </summary>
    int openedMailIndex;

    /// <summary>
    /// Days per month, assigned outside this script. GenerateDate reads it by month number, so it
    /// needs entries up to index 12.
    /// </summary>
    public int[] monthExample;


    /// <summary>
    /// Number of prefabs of each kind released by the current in-game date, set by the matching
    /// GetAvailable method. Each count equals the length of its Available arrays.
    /// </summary>
    int availablePartCountGPU;
    int availablePartCountCPU;
    int availablePartCountRAM;
    int availablePartCountDATA;
    int availablePartCountMOBO;
    int availablePartCountPSU;
    int availablePartCountCase;
    /// <summary>
    /// These are public, but every GetAvailable call replaces them with the released prefabs sorted
    /// by ascending current price. Any inspector values are therefore overwritten during Start.
    /// </summary>
    public GameObject[] AvailableGPUPrefs;
    public GameObject[] AvailableCPUPrefs;
    public GameObject[] AvailableRAMPrefs;
    public GameObject[] AvailableDATAPrefs;
    public GameObject[] AvailableMOBOPrefs;
    public GameObject[] AvailablePSUPrefs;
    public GameObject[] AvailableCasePrefs;

    /// <summary>
    /// Current prices parallel to the Available prefab arrays: index i is the price of prefab i.
    /// The arrays are ascending, so index 0 is the cheapest released part.
    /// </summary>
    double[] AvailableGPUPrice;
    double[] AvailableCPUPrice;
    double[] AvailableRAMPrice;
    double[] AvailableDATAPrice;
    double[] AvailableMOBOPrice;
    double[] AvailablePSUPrice;
    double[] AvailableCasePrice;

    /// <summary>
    /// Full prefab catalogue. The GetAvailable methods skip index 0 of each array. CheckIfPCFits
    /// instantiates fixed entries (GPUPrefabs[1], MOBOPrefabs[2], DATAPrefabs[2], CPUPrefabs[3])
    /// only to hold copied values.
    /// </summary>
    public ItemPrefabs ItemPref;

    /// <summary>
    /// Extra-request texts and the minimum score text. CheckIfPCFits colors each one green or red,
    /// and ReadLetter resets them all to black.
    /// </summary>
    public Text MoreRequests1txt;
    public Text MoreRequests2txt;
    public Text MoreRequests3txt;
    public Text rewardtxt;
    public Text minBenchtxt;
    public Text untiltxt;
    /// <summary>
    /// Filled in Start with one option per PC, three in all. SelectedPCChanged turns its value into
    /// selectedPC.
    /// </summary>
    public Dropdown PCSelection;
    public Button ConfirmButton;
    public GameObject MailInfoPrefab;
    /// <summary>
    /// Notifytxt shows the sell verdict, and YourScoreTxt shows the summed score computed by
    /// CheckIfPCFits.
    /// </summary>
    public Text Notifytxt;
    public Text YourScoreTxt;
    /// <summary>
    /// Panels toggled by ReadLetter: SellPC while the order can still be filled, Completed after a
    /// sale, and Failed after the deadline.
    /// </summary>
    public GameObject SellPC;
    public GameObject Completed;
    public GameObject Failed;

    /// <summary>
    /// Deadline produced by GenerateDate for the letter being generated.
    /// </summary>
    int GuntilDay;
    int GuntilMonth;
    int GuntilYear;

    /// <summary>
    /// Loads the saved letters for AllItems.instance.currentSaveName, merges queued new ones, then
    /// builds the letter list UI and the PC dropdown. The order matters: LetterInfo must be filled
    /// before GenerateNewLetters shifts it, and mailCount must be final before SpawnLetter runs for
    /// each index.
    /// </summary>
    private void Start()
    {
        // The fragment tables must be filled before GenerateNewLetters or SpawnLetter build any
        // message text.
        GetExampleTexts();
        // A missing key reads as 0, so a fresh save shows no letters until some are queued.
        mailCount = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "laiskai");
        LetterInfo = new letterInfo[11];
        // All seventeen stored fields are read as parallel arrays of eleven entries, keyed by save
        // name plus field name. These are the same keys SaveLetterInfo writes. The message text is
        // not stored; SpawnLetter rebuilds it later.
        int[] WelcomeID = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "WelcomeID", 0, 11);
        int[] NamesID = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "NamesID", 0, 11);
        int[] ReputationID = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "ReputationID", 0, 11);
        int[] ReasonID = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "ReasonID", 0, 11);
        int[] ProgramsID = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "ProgramsID", 0, 11);
        int[] EndLetterID = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "EndLetterID", 0, 11);
        int[] MinBench = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "MinBench", 0, 11);
        int[] Reward = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "Rewards", 0, 11);
        int[] MailID = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "mailIDs", 0, 11);
        // Unread flags are requested with a default of true and completed flags with a default of
        // false.
        bool[] UnredMail = PlayerPrefsX.GetBoolArray(AllItems.instance.currentSaveName + "unredMail", true, 11);
        bool[] Completed = PlayerPrefsX.GetBoolArray(AllItems.instance.currentSaveName + "completed", false, 11);
        int[] UntilMonth = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "untilMonth", 0, 11);
        int[] UntilDay = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "untilDay", 0, 11);
        int[] UntilYear = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "untilYear", 0, 11);
        int[] MoreRequests1 = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "moreRequests1", 0, 11);
        int[] MoreRequests2 = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "moreRequests2", 0, 11);
        int[] MoreRequests3 = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "moreRequests3", 0, 11);

        // Every one of the eleven slots gets a record, even past mailCount, so later shifts and
        // SaveLetterInfo never meet a null entry. The constructor takes the name ID before the
        // welcome ID.
        for (int a = 0; a < 11; a++)
        {
            LetterInfo[a] = new letterInfo(NamesID[a], WelcomeID[a], ReputationID[a], ReasonID[a], ProgramsID[a], EndLetterID[a], string.Empty, MinBench[a], Reward[a], MailID[a], UnredMail[a], Completed[a], UntilMonth[a], UntilDay[a], UntilYear[a], MoreRequests1[a], MoreRequests2[a], MoreRequests3[a]);
        }
      
        
        
        // Pushes any queued letters onto the front of LetterInfo, raises mailCount and saves, all
        // before the UI is built.
        GenerateNewLetters();
        maxLetters.text = mailCount.ToString();
        // Letters are spawned from index 0, the newest, onward. Each one is appended after the
        // previous one under transformParent.
        for (int a = 0; a < mailCount; a++)
        {
            SpawnLetter(a);
        }
        // Only the Y component of the scale is zeroed, so the width is kept.
        Vector3 temp = LetterContent.GetComponent<RectTransform>().localScale;
        temp.y = 0;
        LetterContent.GetComponent<RectTransform>().localScale = temp;

        // Rebuilds the dropdown from scratch with three entries, one for each PC index 0 to 2.
        PCSelection.options.Clear();
        // A PC name shorter than two characters falls back to a numbered label such as "PC Nr.1 ".
        PCSelection.options.Add(new Dropdown.OptionData((AllItems.instance.otherData.PCName[0].Length < 2 ? "PC Nr.1 " : AllItems.instance.otherData.PCName[0])));
        PCSelection.options.Add(new Dropdown.OptionData((AllItems.instance.otherData.PCName[1].Length < 2 ? "PC Nr.2 " : AllItems.instance.otherData.PCName[1])));
        PCSelection.options.Add(new Dropdown.OptionData((AllItems.instance.otherData.PCName[2].Length < 2 ? "PC Nr.3 " : AllItems.instance.otherData.PCName[2])));
        // The caption is set by hand to the first option, matching selectedPC's starting value of
        // 0.
        PCSelection.captionText.text = (AllItems.instance.otherData.PCName[0].Length < 2 ? "PC Nr.1 " : AllItems.instance.otherData.PCName[0]);
    }

    /// <summary>
    /// Fills the fragment tables. Letters store only indices into these tables, and SpawnLetter
    /// rebuilds the text from them. Editing or reordering an entry therefore changes the text of
    /// letters already saved. Entry 0 of each table stays null because it is never drawn.
    /// </summary>
    void GetExampleTexts()
    {
        // When welcome index 1 is chosen, GenerateOrderMessage also leaves the name out of the
        // message.
        text1[1] = string.Empty;
        text1[2] = "Hello my name is";
        text1[3] = "You are the guy who builds PCs? I am";
        text1[4] = "Hi, you build PCs? I am";
        text1[5] = "Hi I am";
        text1[6] = "Hi I think you are the guy who builds PC. It wasn't easy to find your email. You should think about advertising yourself. Btw I am";
        text1[7] = "If I am correct you build PCs. Its a little weird to send an email to someones personal email but hey I think at least you won't rob me like all those other thieves who sell PCs. Oh btw I am";

        // Forty names at indices 1 to 40, matching the array length of 41.
        text2[1] = "Collin";
        text2[2] = "Brian";
        text2[3] = "Tom";
        text2[4] = "Alice";
        text2[5] = "Jacob";
        text2[6] = "Kate";
        text2[7] = "Harold";
        text2[8] = "James";
        text2[9] = "Julian";
        text2[10] = "Frederick";
        text2[11] = "Dimitri";
        text2[12] = "Misha";
        text2[13] = "Seriozha";
        text2[14] = "Adam";
        text2[15] = "Butyrka";
        text2[16] = "Henric";
        text2[17] = "Valodia";
        text2[18] = "Theo";
        text2[19] = "Manfred";
        text2[20] = "Luke";
        text2[21] = "Gerrard";
        text2[22] = "Ash";
        text2[23] = "Yuri";
        text2[24] = "Darrell";
        text2[25] = "Terry";
        text2[26] = "Jason";
        text2[27] = "Charlie";
        text2[28] = "Roger";
        text2[29] = "Colby";
        text2[30] = "Tony";
        text2[31] = "Vincent";
        text2[32] = "Stevie";
        text2[33] = "Sigmund";
        text2[34] = "Vance";
        text2[35] = "Greg";
        text2[36] = "Michail";
        text2[37] = "Nelson";
        text2[38] = "Jamey";
        text2[39] = "Shaun";
        text2[40] = "Don";

        text3[1] = "I have heard that you build PCs.";
        text3[2] = "My friend recommended to buy a PC from you.";
        text3[3] = "I have seen you participate in benchmark tournaments.";
        text3[4] = "I haven't heard about you, but my friends say that you build decent PCs.";
        text3[5] = "You have got quite a reputation for yourself.";
        text3[6] = "You participate in all those benchmarks I thought you could help me out.";
        text3[7] = "Maybe you could help me out.";
        text3[8] = "I would like to make an offer.";
        text3[9] = "Maybe you sell PCs?";
        text3[10] = string.Empty;

        // Reason fragments end mid-sentence. GenerateOrderMessage follows each one with a space, a
        // use fragment from text5 and a full stop.
        text4[1] = "I need a PC for my son. He will use it to";
        text4[2] = "I want to buy a PC that could be used to";
        text4[3] = "I need a PC for my wife, she will use it to";
        text4[4] = "My friend wants a PC for his birthday that could be used to";
        text4[5] = "I need a PC for work that could be used to";
        text4[6] = "I am going to university next year, so I thought it would be a great time to switch from my old, slow PC to something more powerful. I will use it to";
        text4[7] = "So I have been saving money for a PC for quite a long time now, but now the problem is that I don't want to risk buying bad parts and wasting my money. So I thought I would ask help from a professional. I will use this PC to";
        text4[8] = "My old PC crashed and I don't have time to fix it. To be honest I don't even think that its worth fixing that old junk. Look I just need a new PC fast. I will use it mainly to";
        text4[9] = "I want to buy a PC, but I never owned one. I don't know anything about building PC so I thought I would ask you to sell me one. I would use this PC to";
        text4[10] = "I own a Mac, but my friends always say ''if you haven't owned a PC - you havent lived''. I think they are exaggerating, but still I would like to try it out. I don't know anything about PCs and especially about building one. So I thought you could help me out. I need this PC to";

        // The use fragment index 1 to 10 doubles as the program ID. GenerateMinBench groups these
        // indices into five hardware tiers, so their order decides how demanding each order is.
        text5[1] = "surf the net";
        text5[2] = "watch videos on the internet, facebook and playing games like minesweeper, solitaire and other everyday activities";
        text5[3] = "prepare some statistics in Excell, PowerPoint, Word and maybe a little bit of PhotoShop";
        text5[4] = "learn some coding. So a decent processor would be great";
        text5[5] = "make websites and host them";
        text5[6] = "do graphiclly demanding work like: PhotoShop, Autocad and a little bit of light gaming";
        text5[7] = "do graphiclly demanding stuff like: 3D design, and gaming in at least medium settings";
        text5[8] = "film gaming videos for a Youtube channel. So a responsive PC with great video card is a must";
        text5[9] = "mine bitcoin. More than decent graphics card could come in really handy";
        text5[10] = "play all modern games in ultra-high settings";

        // Closing lines are appended last, with no punctuation added after them.
        text6[1] = "So i hope you can help me out";
        text6[2] = "I will pay a decent price";
        text6[3] = "I hope you are not too busy";
        text6[4] = "I hope you will find some time to help me out";
        text6[5] = "I hope I am not asking too much";
        text6[6] = "I don't think that it should be difficult for you";
        text6[7] = "Thats probbably pretty usual to you. Hope you could help me out";
        text6[8] = "I hope you are not too busy with all those benchmarks";
        text6[9] = "It would help you out as much as it would help me out";
        text6[10] = "I hope thats not only beneficial for me";
    }

    /// <summary>
    /// Turns queued letters, saved as a count and an ID array, into records at the front of
    /// LetterInfo. It then clears the queue and saves, so a later Start does not create them again.
    /// Entries are taken from last to first, and each one pushes the list down by one, so the first
    /// queued entry ends at index 0. Example: count 2 with IDs {10, 10} builds entry 1's letter
    /// first, shifts it to index 1, then builds entry 0's letter at index 0.
    /// </summary>
    private void GenerateNewLetters()
    {
        // Refreshes the released-part lists and prices that GenerateMinBench draws from.
        GetAvailableParts();
        // A missing key reads as 0, which skips the loop and only re-saves the current state.
        int ungeneratedCount = PlayerPrefs.GetInt(AllItems.instance.currentSaveName + "ungeneratedLetters");

        // The ID array must hold at least ungeneratedCount entries, since entry a - 1 is read on
        // each pass.
        int[] ungeneratedIDs = PlayerPrefsX.GetIntArray(AllItems.instance.currentSaveName + "ungeneratedIDs");
        for (int a = ungeneratedCount; a > 0; a--)
        {
            // Copies downward from 10 to 1 so each slot is read before it is overwritten. The
            // record at index 10 is dropped. Afterwards indices 0 and 1 refer to the same object
            // until index 0 is replaced.
            for (int b = 10; b > 0; b--)
            {
                LetterInfo[b] = LetterInfo[b  - 1];
            }
            // Only ID 10 builds a new order letter. Any other ID still shifts the list and still
            // counts toward mailCount.
            if (ungeneratedIDs[a-1] == 10)
            {
                // All-zero arguments make every fragment a random draw, and the chosen indices
                // land in the G fields.
                GenerateOrderMessage(0,0,0,0,0,0);
                // Relies on GProgramsID from the line above and on the lists from
                // GetAvailableParts. The new record starts unread and not completed.
                GenerateMinBench();
                GenerateDate();
                LetterInfo[0] = new letterInfo(GNameID, GWelcomeID, GReputationID, GReasonID, GProgramsID, GEndLetterID, Gmessage, GminBench,
                Greward, ungeneratedIDs[a-1], true, false, GuntilMonth, GuntilDay, GuntilYear, GmoreRequests1, GmoreRequests2, GmoreRequests3);
            }
            // The count stops at 10 even though eleven records exist, so at most ten letters are
            // shown.
            if (mailCount < 10)
            {
                mailCount++;
            }
        }

        // Clearing the count and writing an empty ID array marks the queue as consumed.
        ungeneratedCount = 0;
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "ungeneratedLetters", ungeneratedCount);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "ungeneratedIDs", new int[0]);
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "laiskai", mailCount);
        // Persists all eleven records, including the shifted ones.
        SaveLetterInfo();
    }

    void GenerateOrderMessage(int welcome, int name, int reputation, int reason, int program, int end)
    {
        Gmessage = GenerateWelcomeID(welcome);
        Gmessage += " ";
        // For welcome index 1 the name is not written into the text, but GenerateName(0) still
        // draws a random GNameID. SpawnLetter takes the sender label from the stored NameID
        // instead.
        if (GWelcomeID != 1)
        {
            Gmessage += GenerateName(name);
            Gmessage += ". ";
        }
        else
        {
            GenerateName(0);
        }
        Gmessage += GenerateReputation(reputation);
        Gmessage += " ";
        Gmessage += GenerateReason(reason);
        Gmessage += " ";
        Gmessage += GenerateProgram(program);
        Gmessage += ". ";
        Gmessage += GenerateEnd(end);
    }

    /// <summary>
    /// Collects the GPU prefabs released on or before the current in-game date, prices each with
    /// GetNewPrice, and sorts both arrays by ascending price. A first pass counts the matches so
    /// the arrays can be sized exactly, and a second pass with the same date test fills them. The
    /// two tests must stay identical, or the fill would overrun or leave null slots.
    /// </summary>
    void GetAvailableGPU()
    {
        int limiter = 0;
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int currDay = AllItems.instance.otherData.day;

        // Starts at 1, so catalogue entry 0 is never offered. The date test compares year, then
        // month, then day, and the release day itself counts. On day 15 of a month, a part
        // released on day 15 of that month counts and one released on day 16 does not.
        for (int a = 1; a < ItemPref.GPUPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.GPUPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                        limiter++;
                    }
                }
            }
        }
        // Sized to the count from the first pass. With no released GPUs, both arrays are empty.
        GameObject[] tempPrefs = new GameObject[limiter];
        double[] tempPrice = new double[limiter];
        // Reused as the write position for the fill pass; it ends equal to the array length.
        limiter = 0;
        for (int a = 1; a < ItemPref.GPUPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.GPUPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
             
                // Stores the discounted current price, not the prefab's list price.
                tempPrice[limiter] = GetNewPrice(ItemPref.GPUPrefabs[a]);
                tempPrefs[limiter] = ItemPref.GPUPrefabs[a];
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                
                    tempPrice[limiter] = GetNewPrice(ItemPref.GPUPrefabs[a]);
                    tempPrefs[limiter] = ItemPref.GPUPrefabs[a];
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                       
                        tempPrice[limiter] = GetNewPrice(ItemPref.GPUPrefabs[a]);
                        tempPrefs[limiter] = ItemPref.GPUPrefabs[a];
                        limiter++;
                    }
                }
            }
        }
        // Compares every pair and swaps prices and prefabs together, so index i of both arrays
        // keeps naming the same part; the result is ascending. Example: prices {3, 1, 2} become
        // {1, 3, 2} at a = 1 and {1, 2, 3} at a = 2.
        for (int a = 0; a < tempPrefs.Length; a++)
        {
            for (int b = 0; b < tempPrefs.Length; b++)
            {
                if (tempPrice[a] < tempPrice[b])
                {
                    double tempD = tempPrice[a];
                    tempPrice[a] = tempPrice[b];
                    tempPrice[b] = tempD;
                    GameObject tempO = tempPrefs[a];
                    tempPrefs[a] = tempPrefs[b];
                    tempPrefs[b] = tempO;
                }
            }
        }
        // Publishes the sorted arrays and the count for GenerateMinBench.
        AvailableGPUPrice = tempPrice;
        AvailableGPUPrefs = tempPrefs;
        availablePartCountGPU = limiter;
    }

    /// <summary>
    /// Applies the same two-pass date filter and ascending price sort as GetAvailableGPU to the CPU
    /// catalogue. GenerateMinBench draws the processor from a band of the result.
    /// </summary>
    void GetAvailableCPU()
    {
        int limiter = 0;
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int currDay = AllItems.instance.otherData.day;

        // Index 0 is skipped here as well, and the release day itself counts as available.
        for (int a = 1; a < ItemPref.CPUPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.CPUPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                        limiter++;
                    }
                }
            }
        }
        GameObject[] tempPrefs = new GameObject[limiter];
        double[] tempPrice = new double[limiter];
        limiter = 0;
        for (int a = 1; a < ItemPref.CPUPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.CPUPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {

                tempPrice[limiter] = GetNewPrice(ItemPref.CPUPrefabs[a]);
                tempPrefs[limiter] = ItemPref.CPUPrefabs[a];
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {

                    tempPrice[limiter] = GetNewPrice(ItemPref.CPUPrefabs[a]);
                    tempPrefs[limiter] = ItemPref.CPUPrefabs[a];
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {

                        tempPrice[limiter] = GetNewPrice(ItemPref.CPUPrefabs[a]);
                        tempPrefs[limiter] = ItemPref.CPUPrefabs[a];
                        limiter++;
                    }
                }
            }
        }
        // Sorting swaps prices and prefabs together so both arrays stay aligned.
        for (int a = 0; a < tempPrefs.Length; a++)
        {
            for (int b = 0; b < tempPrefs.Length; b++)
            {
                if (tempPrice[a] < tempPrice[b])
                {
                    double tempD = tempPrice[a];
                    tempPrice[a] = tempPrice[b];
                    tempPrice[b] = tempD;
                    GameObject tempO = tempPrefs[a];
                    tempPrefs[a] = tempPrefs[b];
                    tempPrefs[b] = tempO;
                }
            }
        }
        // These sorted arrays also decide which motherboard sockets GenerateMinBench must match.
        AvailableCPUPrice = tempPrice;
        AvailableCPUPrefs = tempPrefs;
        availablePartCountCPU = limiter;
    }

    /// <summary>
    /// Applies the same filter and sort to memory. GenerateMinBench later narrows this list to
    /// sticks matching the chosen motherboard's DIMM type. Because the list is in price order, its
    /// percentage band stays price-ranked.
    /// </summary>
    void GetAvailableRAM()
    {
        int limiter = 0;
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int currDay = AllItems.instance.otherData.day;

        for (int a = 1; a < ItemPref.RAMPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.RAMPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                        limiter++;
                    }
                }
            }
        }
        // With no released memory these arrays are empty, and GenerateMinBench then has no stick
        // to draw.
        GameObject[] tempPrefs = new GameObject[limiter];
        double[] tempPrice = new double[limiter];
        limiter = 0;
        for (int a = 1; a < ItemPref.RAMPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.RAMPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {

                tempPrice[limiter] = GetNewPrice(ItemPref.RAMPrefabs[a]);
                tempPrefs[limiter] = ItemPref.RAMPrefabs[a];
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {

                    tempPrice[limiter] = GetNewPrice(ItemPref.RAMPrefabs[a]);
                    tempPrefs[limiter] = ItemPref.RAMPrefabs[a];
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {

                        tempPrice[limiter] = GetNewPrice(ItemPref.RAMPrefabs[a]);
                        tempPrefs[limiter] = ItemPref.RAMPrefabs[a];
                        limiter++;
                    }
                }
            }
        }
        // Ascending price order carries over into the DIMM-filtered list built in
        // GenerateMinBench.
        for (int a = 0; a < tempPrefs.Length; a++)
        {
            for (int b = 0; b < tempPrefs.Length; b++)
            {
                if (tempPrice[a] < tempPrice[b])
                {
                    double tempD = tempPrice[a];
                    tempPrice[a] = tempPrice[b];
                    tempPrice[b] = tempD;
                    GameObject tempO = tempPrefs[a];
                    tempPrefs[a] = tempPrefs[b];
                    tempPrefs[b] = tempO;
                }
            }
        }
        AvailableRAMPrice = tempPrice;
        AvailableRAMPrefs = tempPrefs;
        availablePartCountRAM = limiter;
    }

    /// <summary>
    /// Applies the same filter and sort to storage. GenerateMinBench draws the drive directly from
    /// a band of this list.
    /// </summary>
    void GetAvailableDATA()
    {
        int limiter = 0;
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int currDay = AllItems.instance.otherData.day;

        for (int a = 1; a < ItemPref.DATAPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.DATAPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                        limiter++;
                    }
                }
            }
        }
        GameObject[] tempPrefs = new GameObject[limiter];
        double[] tempPrice = new double[limiter];
        limiter = 0;
        for (int a = 1; a < ItemPref.DATAPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.DATAPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {

                tempPrice[limiter] = GetNewPrice(ItemPref.DATAPrefabs[a]);
                tempPrefs[limiter] = ItemPref.DATAPrefabs[a];
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {

                    tempPrice[limiter] = GetNewPrice(ItemPref.DATAPrefabs[a]);
                    tempPrefs[limiter] = ItemPref.DATAPrefabs[a];
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {

                        tempPrice[limiter] = GetNewPrice(ItemPref.DATAPrefabs[a]);
                        tempPrefs[limiter] = ItemPref.DATAPrefabs[a];
                        limiter++;
                    }
                }
            }
        }
        // Sorting swaps both arrays together, so the storage band in GenerateMinBench stays
        // price-ranked.
        for (int a = 0; a < tempPrefs.Length; a++)
        {
            for (int b = 0; b < tempPrefs.Length; b++)
            {
                if (tempPrice[a] < tempPrice[b])
                {
                    double tempD = tempPrice[a];
                    tempPrice[a] = tempPrice[b];
                    tempPrice[b] = tempD;
                    GameObject tempO = tempPrefs[a];
                    tempPrefs[a] = tempPrefs[b];
                    tempPrefs[b] = tempO;
                }
            }
        }
        // GenerateMinBench reads AvailableDATAPrice and AvailableDATAPrefs with the same index.
        AvailableDATAPrice = tempPrice;
        AvailableDATAPrefs = tempPrefs;
        availablePartCountDATA = limiter;
    }

    /// <summary>
    /// Applies the same filter and sort to motherboards. GenerateMinBench scans all of them for a
    /// socket that fits the chosen CPU, so the order here only sets the order of the compatible
    /// list.
    /// </summary>
    void GetAvailableMOBO()
    {
        int limiter = 0;
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int currDay = AllItems.instance.otherData.day;

        for (int a = 1; a < ItemPref.MOBOPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.MOBOPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                        limiter++;
                    }
                }
            }
        }
        GameObject[] tempPrefs = new GameObject[limiter];
        double[] tempPrice = new double[limiter];
        limiter = 0;
        for (int a = 1; a < ItemPref.MOBOPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.MOBOPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {

                tempPrice[limiter] = GetNewPrice(ItemPref.MOBOPrefabs[a]);
                tempPrefs[limiter] = ItemPref.MOBOPrefabs[a];
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {

                    tempPrice[limiter] = GetNewPrice(ItemPref.MOBOPrefabs[a]);
                    tempPrefs[limiter] = ItemPref.MOBOPrefabs[a];
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {

                        tempPrice[limiter] = GetNewPrice(ItemPref.MOBOPrefabs[a]);
                        tempPrefs[limiter] = ItemPref.MOBOPrefabs[a];
                        limiter++;
                    }
                }
            }
        }
        // Sorting keeps boards and prices aligned for the compatibility scan.
        for (int a = 0; a < tempPrefs.Length; a++)
        {
            for (int b = 0; b < tempPrefs.Length; b++)
            {
                if (tempPrice[a] < tempPrice[b])
                {
                    double tempD = tempPrice[a];
                    tempPrice[a] = tempPrice[b];
                    tempPrice[b] = tempD;
                    GameObject tempO = tempPrefs[a];
                    tempPrefs[a] = tempPrefs[b];
                    tempPrefs[b] = tempO;
                }
            }
        }
        AvailableMOBOPrice = tempPrice;
        AvailableMOBOPrefs = tempPrefs;
        availablePartCountMOBO = limiter;
    }

    /// <summary>
    /// Applies the same filter and sort to power supplies. Only index 0, the cheapest released
    /// unit, is used, and only its price goes into the reward.
    /// </summary>
    void GetAvailablePSU()
    {
        int limiter = 0;
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int currDay = AllItems.instance.otherData.day;

        for (int a = 1; a < ItemPref.PSUPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.PSUPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                        limiter++;
                    }
                }
            }
        }
        GameObject[] tempPrefs = new GameObject[limiter];
        double[] tempPrice = new double[limiter];
        limiter = 0;
        for (int a = 1; a < ItemPref.PSUPrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.PSUPrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {

                tempPrice[limiter] = GetNewPrice(ItemPref.PSUPrefabs[a]);
                tempPrefs[limiter] = ItemPref.PSUPrefabs[a];
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {

                    tempPrice[limiter] = GetNewPrice(ItemPref.PSUPrefabs[a]);
                    tempPrefs[limiter] = ItemPref.PSUPrefabs[a];
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {

                        tempPrice[limiter] = GetNewPrice(ItemPref.PSUPrefabs[a]);
                        tempPrefs[limiter] = ItemPref.PSUPrefabs[a];
                        limiter++;
                    }
                }
            }
        }
        // After this sort, index 0 holds the lowest current price.
        for (int a = 0; a < tempPrefs.Length; a++)
        {
            for (int b = 0; b < tempPrefs.Length; b++)
            {
                if (tempPrice[a] < tempPrice[b])
                {
                    double tempD = tempPrice[a];
                    tempPrice[a] = tempPrice[b];
                    tempPrice[b] = tempD;
                    GameObject tempO = tempPrefs[a];
                    tempPrefs[a] = tempPrefs[b];
                    tempPrefs[b] = tempO;
                }
            }
        }
        AvailablePSUPrice = tempPrice;
        AvailablePSUPrefs = tempPrefs;
        availablePartCountPSU = limiter;
    }

    /// <summary>
    /// Applies the same filter and sort to cases. GenerateMinBench takes one of the two cheapest,
    /// so at least two cases must be released by the current date.
    /// </summary>
    void GetAvailableCase()
    {
        int limiter = 0;
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int currDay = AllItems.instance.otherData.day;

        for (int a = 1; a < ItemPref.CasePrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.CasePrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {
                        limiter++;
                    }
                }
            }
        }
        GameObject[] tempPrefs = new GameObject[limiter];
        double[] tempPrice = new double[limiter];
        limiter = 0;
        for (int a = 1; a < ItemPref.CasePrefabs.Length; a++)
        {
            ReleaseDate tempRelease = ItemPref.CasePrefabs[a].GetComponent<ReleaseDate>();
            if (tempRelease.year < currYear)
            {

                tempPrice[limiter] = GetNewPrice(ItemPref.CasePrefabs[a]);
                tempPrefs[limiter] = ItemPref.CasePrefabs[a];
                limiter++;
            }
            else if (tempRelease.year == currYear)
            {
                if (tempRelease.month < currMonth)
                {

                    tempPrice[limiter] = GetNewPrice(ItemPref.CasePrefabs[a]);
                    tempPrefs[limiter] = ItemPref.CasePrefabs[a];
                    limiter++;
                }
                else if (tempRelease.month == currMonth)
                {
                    if (tempRelease.day <= currDay)
                    {

                        tempPrice[limiter] = GetNewPrice(ItemPref.CasePrefabs[a]);
                        tempPrefs[limiter] = ItemPref.CasePrefabs[a];
                        limiter++;
                    }
                }
            }
        }
        // After this sort, indices 0 and 1 are the two cheapest released cases.
        for (int a = 0; a < tempPrefs.Length; a++)
        {
            for (int b = 0; b < tempPrefs.Length; b++)
            {
                if (tempPrice[a] < tempPrice[b])
                {
                    double tempD = tempPrice[a];
                    tempPrice[a] = tempPrice[b];
                    tempPrice[b] = tempD;
                    GameObject tempO = tempPrefs[a];
                    tempPrefs[a] = tempPrefs[b];
                    tempPrefs[b] = tempO;
                }
            }
        }
        AvailableCasePrice = tempPrice;
        AvailableCasePrefs = tempPrefs;
        availablePartCountCase = limiter;
    }

    /// <summary>
    /// Refreshes all seven lists from the current date. GenerateNewLetters calls it once before
    /// building any letters, so every letter made in that pass sees the same prices.
    /// </summary>
    void GetAvailableParts()
    {
        GetAvailableCPU();
        GetAvailableDATA();
        GetAvailableGPU();
        GetAvailableRAM();
        GetAvailableMOBO();
        GetAvailablePSU();
        GetAvailableCase();
    }

    /// <summary>
    /// Returns the part's price lowered by discountAmmount for each full six months since its
    /// release month, capped at four steps and rounded to cents. Days are ignored, so a part
    /// released late in a month has aged a full month on the first of the next. Example: price 200
    /// and discountAmmount 0.1, released in month 1 of one year and priced in month 8 of the next:
    /// 19 months, 19 / 6 = 3 steps, 200 - 200 * 0.3 = 140.
    /// </summary>
    double GetNewPrice(GameObject Part)
    {
        int currYear = AllItems.instance.otherData.year;
        int currMonth = AllItems.instance.otherData.month;
        int partYear = Part.GetComponent<ReleaseDate>().year;
        int partMonth = Part.GetComponent<ReleaseDate>().month;
        double partPrice = Part.GetComponent<Price>().price;
        double discountAmmount = Part.GetComponent<Price>().discountAmmount;

        // Whole months between the two dates are divided by 6 with integer division, so 0 to 5
        // months give no discount.
        int discount = ((currYear * 12 + currMonth) - (partYear * 12 + partMonth)) / 6;
        // From 24 months on, the discount stays at four steps.
        if (discount >= 4)
        {
            partPrice -= partPrice * (discountAmmount * 4);
        }
        else
        {
            partPrice -= partPrice * (discountAmmount * discount);
        }
        // Rounds to two decimals through float; for example, 139.996 becomes 140.
        partPrice = (Mathf.Round((float)partPrice * 100)) / 100;
        return partPrice;
    }

    /// <summary>
    /// Returns the opening fragment for ID and records the index in GWelcomeID. ID 0 draws from 1
    /// to text1.Length - 1, that is 1 to 7. Any other ID is used as given, and one at or past the
    /// table length throws IndexOutOfRangeException.
    /// </summary>
    public string GenerateWelcomeID(int ID)
    {
        if (ID == 0)
        {
            GWelcomeID = Random.Range(1, text1.Length);
        }
        else
        {
            GWelcomeID = ID;
        }
        return text1[GWelcomeID];
    }
    /// <summary>
    /// Follows the same pattern for the sender name: ID 0 draws from 1 to 40, and the index is kept
    /// in GNameID. SpawnLetter calls it with the stored ID to label the sender.
    /// </summary>
    public string GenerateName(int ID)
    {
        if (ID == 0)
        {
            GNameID = Random.Range(1, text2.Length);
        }
        else
        {
            GNameID = ID;
        }
        return text2[GNameID];
    }
    /// <summary>
    /// Follows the same pattern for the reputation fragment: 1 to 10 when drawn, kept in
    /// GReputationID.
    /// </summary>
    public string GenerateReputation(int ID)
    {
        if (ID == 0)
        {
            GReputationID = Random.Range(1, text3.Length);
        }
        else
        {
            GReputationID = ID;
        }
        return text3[GReputationID];
    }
    /// <summary>
    /// Follows the same pattern for the reason fragment: 1 to 10 when drawn, kept in GReasonID.
    /// </summary>
    public string GenerateReason(int ID)
    {
        if (ID == 0)
        {
            GReasonID = Random.Range(1, text4.Length);
        }
        else
        {
            GReasonID = ID;
        }
        return text4[GReasonID];
    }
    /// <summary>
    /// Follows the same pattern for the use fragment. The index kept in GProgramsID also picks the
    /// hardware tier in GenerateMinBench.
    /// </summary>
    public string GenerateProgram(int ID)
    {
        if (ID == 0)
        {
            GProgramsID = Random.Range(1, text5.Length);
        }
        else
        {
            GProgramsID = ID;
        }
        return text5[GProgramsID];
    }
    /// <summary>
    /// Follows the same pattern for the closing fragment: 1 to 10 when drawn, kept in GEndLetterID.
    /// </summary>
    public string GenerateEnd(int ID)
    {
        if (ID == 0)
        {
            GEndLetterID = Random.Range(1, text6.Length);
        }
        else
        {
            GEndLetterID = ID;
        }
        return text6[GEndLetterID];
    }

    /// <summary>
    /// Sets an order's minimum score, reward and extra requests by assembling a random build from
    /// the released part lists. For each part type, the tier chosen by GProgramsID gives a floor
    /// and a cap as percentages of the list length. Because the lists are sorted by price,
    /// Random.Range(floor, cap) picks from a price-ranked band, with the cap itself excluded. The
    /// minimum is the sum of the GPU, CPU, RAM and storage benchmarks, the same functions
    /// CheckIfPCFits uses. The reward is the summed part prices plus 35.
    /// </summary>
    public void GenerateMinBench()
    {
        int tempBench = 0;
        // Extra requests start at 0, meaning none, so a request only appears when its chance roll
        // below succeeds.
        GmoreRequests1 = GmoreRequests2 = GmoreRequests3 = 0;

        int limiterGPU = 0;
        int limiterCPU = 0;
        int limiterRAM = 0;
        int limiterDATA = 0;
        // RAM bands are kept as percentages because the RAM list is filtered by motherboard before
        // its size is known.
        int limiterRAMPercent = 0;

        int min_percentGPU = 0;
        int min_percentCPU = 0;
        int min_percentRAM = 0;
        int min_percentDATA = 0;
        int min_RAMPercent = 0;

        double pay = 0;
        double showMore1Chance = 0;
        double showMore2Chance = 0;
        double showMore3Chance = 0;

        if (GProgramsID == 1 || GProgramsID == 2 || GProgramsID == 3) // surfing the web, watching videos, excell
        {
            // Use indices 1 to 3 set caps only, with every floor at 0: the cheapest fifth of GPUs,
            // tenth of CPUs and fifth of drives. Example: 25 GPUs give a cap of 25 * 20 / 100 = 5,
            // so indices 0 to 4.
            limiterGPU = availablePartCountGPU * 20 / 100;
            limiterCPU = availablePartCountCPU * 10 / 100;
            limiterRAMPercent = 40;
            limiterDATA = availablePartCountDATA * 20 / 100;

            showMore1Chance = 0.2;
            showMore2Chance = 0.2;
            showMore3Chance = 0.2;
        }
        else if (GProgramsID == 4 || GProgramsID == 5) // coding and making websites
        {
            // Use indices 4 and 5 widen the CPU band to between a quarter and 60 percent of the
            // list. RAM lies between 20 and 40 percent of the compatible sticks.
            limiterGPU = availablePartCountGPU * 20 / 100;
            limiterCPU = availablePartCountCPU * 60 / 100;
            limiterRAMPercent = 40;
            limiterDATA = availablePartCountDATA * 40 / 100;

            min_percentCPU = availablePartCountCPU * 25 / 100;
            min_RAMPercent = 20;

            showMore1Chance = 0.2;
            showMore2Chance = 0.7;
            showMore3Chance = 0.3;
        }
        else if (GProgramsID == 6)  // PHOTOSHOP AUTOCAD and light gaming
        {
            // Use index 6 raises the GPU band to 20 to 50 percent and allows most drives.
            limiterGPU = availablePartCountGPU * 50 / 100;
            limiterCPU = availablePartCountCPU * 40 / 100;
            limiterRAMPercent = 40;
            limiterDATA = availablePartCountDATA * 80 / 100;

            min_percentGPU = availablePartCountGPU * 20 / 100;
            min_RAMPercent = 20;

            showMore1Chance = 0.4;
            showMore2Chance = 0.2;
            showMore3Chance = 0.4;
        }
        else if (GProgramsID == 7 || GProgramsID == 8) // 3D and gaming medium
        {
            // Use indices 7 and 8 move the GPU band to 40 to 80 percent and set the RAM band to 20
            // to 50 percent of the compatible list.
            limiterGPU = availablePartCountGPU * 80 / 100;
            limiterCPU = availablePartCountCPU * 40 / 100;
            limiterRAMPercent = 50;
            limiterDATA = availablePartCountDATA * 90 / 100;

            min_percentGPU = availablePartCountGPU * 40 / 100;
            min_RAMPercent = 20;

            showMore1Chance = 0.6;
            showMore2Chance = 0.3;
            showMore3Chance = 0.7;
        }
        else if (GProgramsID == 9 || GProgramsID == 10) // bitcoin mining and gaming high
        {
            // Use indices 9 and 10 set the highest floors: GPUs from 70 percent to the whole list,
            // CPUs and RAM from 50 to 80 percent. Example: 30 GPUs give Random.Range(21, 30), so
            // indices 21 to 29. Every index GenerateProgram can draw falls in one of these five
            // branches.
            limiterGPU = availablePartCountGPU * 100 / 100;
            limiterCPU = availablePartCountCPU * 80 / 100;
            limiterRAMPercent = 80;
            limiterDATA = availablePartCountDATA * 70 / 100;

            min_percentGPU = availablePartCountGPU * 70 / 100;
            min_percentCPU = availablePartCountCPU * 50 / 100;
            min_RAMPercent = 50;

            showMore1Chance = 0.7;
            showMore2Chance = 0.5;
            showMore3Chance = 0.5;
        }

        // A cap of 0 would leave no index to draw, so each cap is raised to at least 1. limiterRAM
        // is still 0 at this point and is replaced after the motherboard filter.
        if (limiterGPU == 0)
        {
            limiterGPU = 1;
        }
        if (limiterCPU == 0)
        {
            limiterCPU = 1;
        }
        if (limiterRAM == 0)
        {
            limiterRAM = 1;
        }
        if (limiterDATA == 0)
        {
            limiterDATA = 1;
        }

        // When a floor equals its cap, the floor is lowered by one so the band keeps one index
        // below the cap.
        if (limiterGPU == min_percentGPU)
        {
            min_percentGPU -= 1;
        }
        if (limiterCPU == min_percentCPU)
        {
            min_percentCPU -= 1;
        }
        if (limiterRAM == min_percentRAM)
        {
            min_percentRAM -= 1;
        }
        if (limiterDATA == min_percentDATA)
        {
            min_percentDATA -= 1;
        }

        // Logs the final bands and the drawn part names for tuning.
        Debug.Log("limitGPU: " + limiterGPU + "; limitCPU: " + limiterCPU + "; limitRAM: " + limiterRAM + "; limitDATA: " + limiterDATA);
        Debug.Log("minGPU: " + min_percentGPU + "; minCPU: " + min_percentCPU + "; minRAM: " + min_percentRAM + "; minDATA: " + min_percentDATA);


        // Draws the GPU index from its band. The card's price goes into the reward and its
        // BenchmarkGPU score into the minimum.
        int temp = Random.Range(min_percentGPU, limiterGPU);
        pay += AvailableGPUPrice[temp];
        GraphicsCardInfo tempGPU = AvailableGPUPrefs[temp].GetComponent<GraphicsCardInfo>();
        tempBench +=  BenchmarkGPU(tempGPU);
        Debug.Log(tempGPU.name);
        // Makes the same draw for the CPU; the chosen socket then filters the motherboards.
        temp = Random.Range(min_percentCPU, limiterCPU);
        pay += AvailableCPUPrice[temp];
        ProcessorInfo tempCPU = AvailableCPUPrefs[temp].GetComponent<ProcessorInfo>();
        tempBench +=  BenchmarkCPU(tempCPU);
        Debug.Log(tempCPU.name);

        // MOBO
        GameObject[] supportedMOBOs = new GameObject[availablePartCountMOBO];
        double[] supportedMOBOPrice = new double[availablePartCountMOBO];
        int supportedMOBOCount = 0;
        // Keeps boards whose socket equals the CPU's, plus three accepted cross-socket pairs: an
        // AM2 CPU on an AM2+ board, and an AM3 CPU on an AM2+ or AM3+ board. The compatible boards
        // fill the front of the arrays in ascending price order.
        for (int a = 0; a < availablePartCountMOBO; a++)
        {
            if (AvailableMOBOPrefs[a].GetComponent<MotherboardInfo>().CPUSocket == tempCPU.Socket)
            {
                supportedMOBOs[supportedMOBOCount] = AvailableMOBOPrefs[a];
                supportedMOBOPrice[supportedMOBOCount] = AvailableMOBOPrice[a];
                supportedMOBOCount++;
            }
            else if (tempCPU.Socket == "AM2" && AvailableMOBOPrefs[a].GetComponent<MotherboardInfo>().CPUSocket == "AM2+")
            {
                supportedMOBOs[supportedMOBOCount] = AvailableMOBOPrefs[a];
                supportedMOBOPrice[supportedMOBOCount] = AvailableMOBOPrice[a];
                supportedMOBOCount++;
            }
            else if (tempCPU.Socket == "AM3" && AvailableMOBOPrefs[a].GetComponent<MotherboardInfo>().CPUSocket == "AM2+")
            {
                supportedMOBOs[supportedMOBOCount] = AvailableMOBOPrefs[a];
                supportedMOBOPrice[supportedMOBOCount] = AvailableMOBOPrice[a];
                supportedMOBOCount++;
            }
            else if (tempCPU.Socket == "AM3" && AvailableMOBOPrefs[a].GetComponent<MotherboardInfo>().CPUSocket == "AM3+")
            {
                supportedMOBOs[supportedMOBOCount] = AvailableMOBOPrefs[a];
                supportedMOBOPrice[supportedMOBOCount] = AvailableMOBOPrice[a];
                supportedMOBOCount++;
            }
        }

        // Every compatible board is equally likely, with no tier band. At least one board must fit
        // the CPU's socket for supportedMOBOs[temp] to hold a part.
        temp = Random.Range(0, supportedMOBOCount);
        pay += supportedMOBOPrice[temp];
        MotherboardInfo tempMOBO = supportedMOBOs[temp].GetComponent<MotherboardInfo>();
        Debug.Log(tempMOBO.name);

        // RAM
        GameObject[] supportedRAMs = new GameObject[availablePartCountRAM];
        double[] supportedRAMPrice = new double[availablePartCountRAM];
        int supportedRAMCount = 0;
        // Keeps sticks whose Type equals the board's DIMMType, still in ascending price order.
        for (int a = 0; a < availablePartCountRAM; a++)
        {
            if (AvailableRAMPrefs[a].GetComponent<RAMInfo>().Type == tempMOBO.DIMMType)
            {
                supportedRAMs[supportedRAMCount] = AvailableRAMPrefs[a];
                supportedRAMPrice[supportedRAMCount] = AvailableRAMPrice[a];
                supportedRAMCount++;
            }
        }

        // The RAM band comes from the compatible count after the zero guards above have run, so
        // the cap can be 0 here. Example: 10 compatible sticks with use index 9 give
        // Random.Range(5, 8), so indices 5 to 7. With a 40 percent cap, at least 3 compatible
        // sticks are needed for the cap to exceed 0.
        limiterRAM = supportedRAMCount * limiterRAMPercent / 100;
        min_percentRAM = supportedRAMCount * min_RAMPercent / 100;

        temp = Random.Range(min_percentRAM, limiterRAM);
        pay += supportedRAMPrice[temp];
        RAMInfo tempRAM = supportedRAMs[temp].GetComponent<RAMInfo>();
        tempBench +=  BenchmarkRAM(tempRAM);
        Debug.Log(tempRAM.name);
        // Storage uses the band computed from the full drive list.
        temp = Random.Range(min_percentDATA, limiterDATA);
        pay += AvailableDATAPrice[temp];
        DATAInfo tempDATA = AvailableDATAPrefs[temp].GetComponent<DATAInfo>();
        tempBench +=  BenchmarkDATA(tempDATA);
        Debug.Log(tempDATA.name);

        // The case is one of the two cheapest released cases, and it only adds to the reward.
        temp = Random.Range(0, 2);
        pay += AvailableCasePrice[temp];
        GameObject tempCASE = AvailableCasePrefs[temp];
        Debug.Log(tempCASE.name);

        ///////  setup "more requests" and money

        if (Random.value <= showMore1Chance)
        {
            // Each extra request is rolled separately against its tier's chance. Each one copies a
            // figure from the drawn build, so that build meets it: the GPU's VRAM, the CPU clock
            // times 1000, and the drive's storage.
            GmoreRequests1 = tempGPU.VRAM;
        }
        if (Random.value <= showMore2Chance)
        {
            // Stored as an int; a clock of 3.4 becomes 3400, and CheckIfPCFits divides by 1000
            // again.
            GmoreRequests2 = (int)(tempCPU.ClockSpeed * 1000);
        }
        if (Random.value <= showMore3Chance)
        {
            // Storage not flagged StorageInGB is multiplied by 1000, the same conversion
            // CheckIfPCFits applies to the player's drives.
            if (tempDATA.StorageInGB)
            {
                GmoreRequests3 = tempDATA.Storage;
            }
            else
            {
                GmoreRequests3 = tempDATA.Storage * 1000;
            }
        }

        // The cheapest released power supply is priced in but not scored.
        pay += AvailablePSUPrice[0];

        // The summed price is truncated, then 35 is added. Example: parts totalling 412.75 give a
        // reward of 447.
        Greward = (int)pay + 35;


        // Motherboard, case and power supply add no score, so the minimum equals the GPU, CPU, RAM
        // and storage scores of the drawn build.
        GminBench = tempBench;

    }

    /// <summary>
    /// Writes the deadline into GuntilDay, GuntilMonth and GuntilYear, counted from the current
    /// in-game date. ReadLetter later marks the letter failed once the current date is past it.
    /// </summary>
    void GenerateDate()
    {
        int currDay = AllItems.instance.otherData.day;
        int currMonth = AllItems.instance.otherData.month;
        int currYear = AllItems.instance.otherData.year;

        // Adds 7 to 31 days and rolls over as many months as needed. monthExample is indexed by
        // month number 1..12, so index 0 is unused. Example: day 28 of a 30-day month + 10 gives
        // day 8 of the next month.
        currDay += Random.Range(7, 32);
        while (currDay > monthExample[currMonth])
        {
            currDay -= monthExample[currMonth];
            currMonth++;
            if (currMonth > 12)
            {
                currYear++;
                currMonth = 1;
            }
        }

        GuntilDay = currDay;
        GuntilMonth = currMonth;
        GuntilYear = currYear;
    }

    /// <summary>
    /// Scores a card as half the sum of three terms. The first two are clock times 4 and shader
    /// cores times 3, both scaled by an architecture factor. The third is bandwidth times 11,
    /// scaled by VRAM size and memory type. Each scaling truncates to int. Example: a Maxwell card
    /// with clock 1000, 640 shaders, bandwidth 100 and 1024 VRAM of GDDR3 gives 7200 + 3840 + 2062
    /// = 13102, halved to 6551.
    /// </summary>
    int BenchmarkGPU(GraphicsCardInfo gpu)
    {
        int bench = 0;
        int benchClock = gpu.ClockSpeed * 4;
        int benchShaders = gpu.ShaderCores * 3;

        // An architecture missing from this list keeps factor 1 for both terms and logs nothing.
        switch (gpu.Architecture)
        {
            case "TeraScale1":
                benchShaders *= 1;
                break;
            case "Tesla":
                benchShaders = (int)(benchShaders * 4.4);
                benchClock = (int)(benchClock * 1.3);
                break;
            case "TeslaV2":
                benchShaders = (int)(benchShaders * 1.3);
                benchClock = (int)(benchClock * 1.15);
                break;
            case "TeraScale2":
                benchShaders = (int)(benchShaders * 1.11);
                benchClock = (int)(benchClock * 1.15);
                break;
            case "Fermi":
                benchShaders = (int)(benchShaders * 4.4);
                benchClock = (int)(benchClock * 1.3);
                break;
            case "TeraScale3":
                benchShaders = (int)(benchShaders * 1.19);
                benchClock = (int)(benchClock * 1.2);
                break;
            case "GCN1stGen":
                benchShaders = (int)(benchShaders * 1.24);
                benchClock = (int)(benchClock * 1.3);
                break;
            case "GCN2ndGen":
                benchShaders = (int)(benchShaders * 1.28);
                benchClock = (int)(benchClock * 1.33);
                break;
            case "Kepler":
                benchShaders = (int)(benchShaders * 2.3);
                benchClock = (int)(benchClock * 1.36);
                break;
            case "GCN3rdGen":
                benchShaders = (int)(benchShaders * 1.30);
                benchClock = (int)(benchClock * 1.36);
                break;
            case "GCN4thGen":
                benchShaders = (int)(benchShaders * 1.30);
                benchClock = (int)(benchClock * 1.40);
                break;
            case "Maxwell":
                benchShaders *= 2;
                benchClock = (int)(benchClock * 1.8);
                break;
            case "Pascal":
                benchShaders *= 3;
                benchClock = (int)(benchClock * 1.8);
                break;
            case "GCN5thGen":
                benchShaders = (int)(benchShaders * 2.55);
                benchClock = (int)(benchClock * 1.80);
                break;
            case "Volta":
                benchShaders = (int)(benchShaders * 3.2);
                benchClock = (int)(benchClock * 1.9);
                break;
        }

        bench += benchClock;
        bench += benchShaders;

        int benchVram = gpu.Bandwidth * 11;

        // A VRAM size not listed logs an error and keeps factor 1.
        switch (gpu.VRAM)
        {
            case 512:
                benchVram *= 1;
                break;
            case 768:
                benchVram = (int)(benchVram * 1.13);
                break;
            case 896:
                benchVram = (int)(benchVram * 1.15);
                break;
            case 1024:
                benchVram = (int)(benchVram * 1.25);
                break;
            case 1536:
                benchVram = (int)(benchVram * 1.30);
                break;
            case 1792:
                benchVram = (int)(benchVram * 1.33);
                break;
            case 2048:
                benchVram = (int)(benchVram * 1.38);
                break;
            case 3072:
                benchVram = (int)(benchVram * 1.42);
                break;
            case 4096:
                benchVram = (int)(benchVram * 1.46);
                break;
            case 6144:
                benchVram = (int)(benchVram * 1.52);
                break;
            case 8192:
                benchVram = (int)(benchVram * 1.58);
                break;
            case 12288:
                benchVram = (int)(benchVram * 1.65);
                break;
            case 16384:
                benchVram = (int)(benchVram * 1.71);
                break;
            case 32768:
                benchVram *= 2;
                break;
            default:
                Debug.LogError("Unspecified GPU VRAM!!! " + gpu.VRAM);
                break;
        }

        // An unknown memory type logs an error and keeps factor 1.
        switch (gpu.MemoryType)
        {
            case "DDR3":
                benchVram *= 1;
                break;
            case "DDR2":
                benchVram = (int)(benchVram * 1.1);
                break;
            case "GDDR2":
                benchVram = (int)(benchVram * 1.25);
                break;
            case "GDDR3":
                benchVram = (int)(benchVram * 1.5);
                break;
            case "GDDR5":
                benchVram = (int)(benchVram * 1.8);
                break;
            case "GDDR5X":
                benchVram = (int)(benchVram * 2.2);
                break;
            case "HBM":
                benchVram = (int)(benchVram * 2.2);
                break;
            case "HBM2":
                benchVram = (int)(benchVram * 2.4);
                break;

            default:
                Debug.LogError("Unspecified GPU Memory Type!!!");
                break;
        }


        bench += benchVram;
        // This is integer division, so an odd sum drops its half.
        bench /= 2;

        return bench;
    }

    /// <summary>
    /// Scores a drive from its Speed. An HDD scores Speed / 70, truncated. For an HDD the cap
    /// starts at 0, so for any Speed above 0 the capped term adds nothing. Any other type scores
    /// 0.9 times Speed capped at 400. Example: an HDD at 140 scores 2, while another type scores
    /// 360 at 550 and 270 at 300.
    /// </summary>
    int BenchmarkDATA(DATAInfo data)
    {
        int bench = 0;

        int maxspeed = 0;
        if (data.Type == "HDD")
        {
            bench += (int)(data.Speed / 70f);
        }
        else
        {
            maxspeed = 400;
        }

        // The cap is kept when Speed exceeds it and Speed is taken otherwise, so the term uses the
        // smaller of the two.
        if (maxspeed < data.Speed)
        {
            maxspeed = maxspeed;
        }
        else
        {
            maxspeed = (int)data.Speed;
        }

        bench += (int)(maxspeed * 0.9);

        return bench;
    }

    /// <summary>
    /// Scores a processor as clock times 1000, times a core-count factor, times 1.22 with
    /// Hyperthreading and 1.12 with TurboBoost, times a socket factor, and finally times 0.7. Each
    /// step truncates. Example: clock 3.0, 4 cores, TurboBoost only, socket LGA1155: 3000 becomes
    /// 10800, then 12096, then 14273, then 9991.
    /// </summary>
    int BenchmarkCPU(ProcessorInfo cpu)
    {
        int bench = (int)(cpu.ClockSpeed * 1000);

        // A core count not listed, such as 5, logs an error and keeps factor 1.
        switch (cpu.Cores)
        {
            case 1:
                bench *= 1;
                break;
            case 2:
                bench *= 2;
                break;
            case 3:
                bench = (int)(bench * 2.8);
                break;
            case 4:
                bench = (int)(bench * 3.6);
                break;
            case 6:
                bench = (int)(bench * 4.8);
                break;
            case 8:
                bench *= 6;
                break;
            case 10:
                bench = (int)(bench * 7.7);
                break;
            case 12:
                bench = (int)(bench * 9.2);
                break;
            case 14:
                bench = (int)(bench * 9.7);
                break;
            case 15:
                bench = (int)(bench * 10.2);
                break;
            case 16:
                bench = (int)(bench * 11.2);
                break;
            case 18:
                bench = (int)(bench * 12.2);
                break;
            case 20:
                bench *= 13;
                break;
            case 22:
                bench *= 14;
                break;
            case 28:
                bench *= 16;
                break;
            default:
                Debug.LogError("Unspecified CPU Cores!!! " + cpu.Cores);
                break;
        }

        if (cpu.Hyperthreading)
        {
            bench = (int)(bench * 1.22f);
        }
        if (cpu.TurboBoost)
        {
            bench = (int)(bench * 1.12f);
        }

        // An unknown socket logs an error and keeps factor 1. These are the same socket strings
        // GenerateMinBench compares for motherboard fit.
        switch (cpu.Socket)
        {
            case "A":
                bench = (int)(bench * 0.95);
                break;
            case "754":
                bench = bench * 1;
                break;
            case "939":
                bench = (int)(bench * 1.03);
                break;
            case "LGA775":
                bench = (int)(bench * 1.07);
                break;
            case "AM2":
                bench = (int)(bench * 1.08);
                break;
            case "AM2+":
                bench = (int)(bench * 1.10);
                break;
            case "LGA1366":
                bench = (int)(bench * 1.10);
                break;
            case "AM3":
                bench = (int)(bench * 1.14);
                break;
            case "LGA1156":
                bench = (int)(bench * 1.14);
                break;
            case "LGA1567":
                bench = (int)(bench * 1.16);
                break;
            case "LGA1155":
                bench = (int)(bench * 1.18);
                break;
            case "AM3+":
                bench = (int)(bench * 1.18);
                break;
            case "LGA2011-v1":
                bench = (int)(bench * 1.21);
                break;
            case "LGA1356":
                bench = (int)(bench * 1.19);
                break;
            case "LGA1150":
                bench = (int)(bench * 1.23);
                break;
            case "LGA2011-v3":
                bench = (int)(bench * 1.24);
                break;
            case "LGA1151":
                bench = (int)(bench * 1.249);
                break;
            case "AM4":
                bench = (int)(bench * 1.302);
                break;
            case "LGA2066":
                bench = (int)(bench * 1.352);
                break;
            case "TR4":
                bench = (int)(bench * 1.338);
                break;
            default:
                Debug.LogError("Unspecified CPU Socket Type!!! " + cpu.Socket);
                break;
        }
        // The 0.7 factor is applied after all the others.
        return (int)(bench * 0.7f);
    }

    /// <summary>
    /// Scores a memory stick as its frequency times a type factor and a capacity factor, truncating
    /// at each step. Example: DDR3 at 1333 with capacity 8 gives 1333 * 2.5 = 3332, then 3332 *
    /// 1.26 = 4198.
    /// </summary>
    int BenchmarkRAM(RAMInfo ram)
    {
        int bench = ram.Frequency;

        // EDO, FPM and unknown types keep the raw frequency.
        switch (ram.Type)
        {
            case "EDO":
                break;
            case "FPM":
                break;
            case "SDRAM":
                bench = (int)(bench * 0.5f);
                break;
            case "DDR":
                bench *= 1;
                break;
            case "DDR2":
                bench *= 2;
                break;
            case "DDR3":
                bench = (int)(bench * 2.5f);
                break;
            case "DDR4":
                bench = (int)(bench * 2.9f);
                break;
            default:
                break;
        }
        // Capacity 512 and the small values 1 to 16 share one switch. A capacity not listed logs
        // an error and adds Capacity * 1002 instead of scaling.
        switch (ram.Capacity)
        {
            case 512:
                bench = (int)(bench * 0.9f);
                break;
            case 1:
                bench = (int)(bench * 0.95f);
                break;
            case 2:
                bench = (int)(bench * 1f);
                break;
            case 3:
                bench = (int)(bench * 1.06f);
                break;
            case 4:
                bench = (int)(bench * 1.15f);
                break;
            case 8:
                bench = (int)(bench * 1.26f);
                break;
            case 16:
                bench = (int)(bench * 1.46f);
                break;
            default:
                Debug.LogError("Unknown RAM capacity!!!");
                bench += ram.Capacity * 1002;
                break;
        }

        return bench;
    }

    /// <summary>
    /// Creates the UI object for LetterInfo[index] and copies the record into its letter component.
    /// The message is rebuilt from the stored fragment indices, because Start loads every record
    /// with an empty message, and the rebuilt text is written back into LetterInfo. This overwrites
    /// the G scratch fields, so it must not run between generating a letter and copying those
    /// fields.
    /// </summary>
    void SpawnLetter(int index)
    {
        // Instantiated under transformParent, so it becomes that parent's last child.
        laiskai[index] = Instantiate(LetterPrefab, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
        if (LetterInfo[index].unredMail)
        {
            laiskai[index].GetComponent<Image>().color = UnreadColor;
        }
        else
        {
            laiskai[index].GetComponent<Image>().color = ReadColor;
        }

       
        // Generated letters store indices of 1 or more, so passing them back reproduces the same
        // text without random draws. A stored 0, as in a record that was never generated, would
        // draw fresh fragments.
        GenerateOrderMessage(LetterInfo[index].WelcomeID, LetterInfo[index].NameID, LetterInfo[index].ReputationID, LetterInfo[index].ReasonID, LetterInfo[index].ProgramsID, LetterInfo[index].EndLetterID);

        // Replaces the record with a copy carrying the rebuilt message; every other field stays as
        // loaded.
        LetterInfo[index] = new letterInfo(LetterInfo[index].NameID, LetterInfo[index].WelcomeID, LetterInfo[index].ReputationID, LetterInfo[index].ReasonID, LetterInfo[index].ProgramsID, LetterInfo[index].EndLetterID,
        Gmessage, LetterInfo[index].minBench, LetterInfo[index].reward, LetterInfo[index].mailID, LetterInfo[index].unredMail, LetterInfo[index].completed, LetterInfo[index].untilMonth,
        LetterInfo[index].untilDay, LetterInfo[index].untilYear, LetterInfo[index].moreRequests1, LetterInfo[index].moreRequests2, LetterInfo[index].moreRequests3);

        // Only mail ID 10 shows a sender line; other IDs show the literal text "empty".
        string personSender = "empty";
        if(LetterInfo[index].mailID == 10)
        {
             personSender = "From: " + GenerateName(LetterInfo[index].NameID);
        }
        laiskai[index].transform.GetChild(0).GetComponent<Text>().text = personSender;
        // DeleteLetter lowers this index when a letter above it is removed.
        laiskai[index].GetComponent<letter>().thisLetterindex = index;
        laiskai[index].GetComponent<letter>().thisLetterID = LetterInfo[index].mailID;
        laiskai[index].GetComponent<letter>().message = LetterInfo[index].message;
        laiskai[index].GetComponent<letter>().reward = LetterInfo[index].reward;
        laiskai[index].GetComponent<letter>().minBench = LetterInfo[index].minBench;
        // Builds the deadline as year-month-day with two-digit month and day; appending the int 0
        // adds the character '0'. Example: year Y, month 3, day 7 gives "Y-03-07".
        laiskai[index].GetComponent<letter>().until = LetterInfo[index].untilYear + "-";
        if (LetterInfo[index].untilMonth < 10)
        {
            laiskai[index].GetComponent<letter>().until += 0;
        }
        laiskai[index].GetComponent<letter>().until += LetterInfo[index].untilMonth + "-";
        if (LetterInfo[index].untilDay < 10)
        {
            laiskai[index].GetComponent<letter>().until += 0;
        }
        laiskai[index].GetComponent<letter>().until += LetterInfo[index].untilDay;

        laiskai[index].GetComponent<letter>().moreRequests1 = LetterInfo[index].moreRequests1;
        laiskai[index].GetComponent<letter>().moreRequests2 = LetterInfo[index].moreRequests2;
        laiskai[index].GetComponent<letter>().moreRequests3 = LetterInfo[index].moreRequests3;
    }

    /// <summary>
    /// Removes the letter at index from the UI and from the list, moves every later letter up one
    /// place, then saves. Example: with 4 letters, deleting index 1 moves 2 to 1 and 3 to 2 and
    /// sets mailCount to 3. Slot mailCount still references the object and record that moved, and
    /// only the first mailCount entries are treated as shown.
    /// </summary>
    public void DeleteLetter(int index)
    {
        // Unity destroys the object at the end of the frame. Its slot is overwritten by the shift
        // below unless it held the last letter.
        Destroy(laiskai[index]);
        mailCount--;
        for (int a = index; a < mailCount; a++)
        {
            // A UI object is moved only if it exists; records are moved regardless.
            if (laiskai[a + 1] != null)
            {
                laiskai[a] = laiskai[a + 1];
                // The moved object's stored index drops by one to match its new slot.
                laiskai[a].GetComponent<letter>().thisLetterindex -= 1;
                // This reads LetterInfo[a + 1] before that record moves on the next line, so it
                // gets the moved letter's own ID.
                laiskai[a].GetComponent<letter>().thisLetterID = LetterInfo[a + 1].mailID;
            }
            LetterInfo[a] = LetterInfo[a + 1];
        }

        maxLetters.text = mailCount.ToString();
        // Saves the count at once, then saves all eleven records through SaveLetterInfo.
        PlayerPrefs.SetInt(AllItems.instance.currentSaveName + "laiskai", mailCount);

        SaveLetterInfo();
    }

    /// <summary>
    /// Writes all eleven records as seventeen parallel arrays under the same save-name keys that
    /// Start reads. The message text is not saved, because SpawnLetter rebuilds it. Every
    /// LetterInfo entry must be non-null, which Start guarantees by filling all eleven.
    /// </summary>
    public void SaveLetterInfo()
    {
        // Saved data
        int[] WelcomeID = new int[11];
        int[] NamesID = new int[11];
        int[] ReputationID = new int[11];
        int[] ReasonID = new int[11];
        int[] ProgramsID = new int[11];
        int[] EndLetterID = new int[11];
        int[] MinBench = new int[11];
        int[] Reward = new int[11];
        int[] MailID = new int[11];
        bool[] UnredMail = new bool[11];
        bool[] Completed = new bool[11];
        int[] UntilMonth = new int[11];
        int[] UntilDay = new int[11];
        int[] UntilYear = new int[11];
        int[] MoreRequests1 = new int[11];
        int[] MoreRequests2 = new int[11];
        int[] MoreRequests3 = new int[11];

        // Unpacks each record field by field, with the array index equal to the letter index.
        for (int a = 0; a < 11; a++)
        {
            WelcomeID[a] = LetterInfo[a].WelcomeID;
            NamesID[a] = LetterInfo[a].NameID;
            ReputationID[a] = LetterInfo[a].ReputationID;
            ReasonID[a] = LetterInfo[a].ReasonID;
            ProgramsID[a] = LetterInfo[a].ProgramsID;
            EndLetterID[a] = LetterInfo[a].EndLetterID;
            MinBench[a] = LetterInfo[a].minBench;
            Reward[a] = LetterInfo[a].reward;
            MailID[a] = LetterInfo[a].mailID;
            UnredMail[a] = LetterInfo[a].unredMail;
            Completed[a] = LetterInfo[a].completed;
            UntilMonth[a] = LetterInfo[a].untilMonth;
            UntilDay[a] = LetterInfo[a].untilDay;
            UntilYear[a] = LetterInfo[a].untilYear;
            MoreRequests1[a] = LetterInfo[a].moreRequests1;
            MoreRequests2[a] = LetterInfo[a].moreRequests2;
            MoreRequests3[a] = LetterInfo[a].moreRequests3;
        }

        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "WelcomeID", WelcomeID);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "NamesID", NamesID);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "ReputationID", ReputationID);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "ReasonID", ReasonID);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "ProgramsID", ProgramsID);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "EndLetterID", EndLetterID);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "MinBench", MinBench);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "Rewards", Reward);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "mailIDs", MailID);
        PlayerPrefsX.SetBoolArray(AllItems.instance.currentSaveName + "unredMail", UnredMail);
        PlayerPrefsX.SetBoolArray(AllItems.instance.currentSaveName + "completed", Completed);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "untilMonth", UntilMonth);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "untilDay", UntilDay);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "untilYear", UntilYear);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "moreRequests1", MoreRequests1);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "moreRequests2", MoreRequests2);
        PlayerPrefsX.SetIntArray(AllItems.instance.currentSaveName + "moreRequests3", MoreRequests3);
    }

    /// <summary>
    /// Dropdown handler: takes the selected option as the PC index and re-checks that PC against
    /// the open letter.
    /// </summary>
    public void SelectedPCChanged()
    {
        selectedPC = PCSelection.value;
        CheckIfPCFits();
    }



    /// <summary>
    /// Decides whether the selected PC can fill the opened order and updates the texts and
    /// ConfirmButton to match. It first checks that the required slots are filled. It then copies
    /// each installed part from the slot data into a temporary instantiated info component, so the
    /// same Benchmark functions used for orders can score it. The summed score is compared with the
    /// letter's minimum and each extra request is checked; finally the temporary objects are
    /// destroyed.
    /// </summary>
    public void CheckIfPCFits()
    {
        GraphicsCardInfo tempGPU = null;
        GraphicsCardInfo tempGPU2 = null;
        GraphicsCardInfo tempGPU3 = null;
        GraphicsCardInfo tempGPU4 = null;
        RAMInfo tempRAM = null;
        RAMInfo tempRAM2 = null;
        RAMInfo tempRAM3 = null;
        RAMInfo tempRAM4 = null;
        RAMInfo tempRAM5 = null;
        RAMInfo tempRAM6 = null;
        ProcessorInfo tempCPU;
        MotherboardInfo tempMOBO;
        DATAInfo tempHDD = null;
        DATAInfo tempHDD2 = null;
        DATAInfo tempHDD3 = null;
        DATAInfo tempSSD = null;
        DATAInfo tempSSD2 = null;
        DATAInfo tempSSD3 = null;

        bool PCworks = true;
        bool PCworks1 = false;
        int bench = 0;


        PCworks = true;

        // Among slots 0 to 11, slots 1 and 7 to 11 are read later as RAM and need only one of them
        // filled; every other slot must be filled. The loop stops at the first empty required
        // slot. Example: an empty slot 4 fails the PC even if everything else is installed.
        for (int a = 0; a < 12; a++)
        {
            Debug.Log(a);
            if (a == 1 || a == 7 || a == 8 || a == 9 || a == 10 || a == 11)
            {
                if (AllItems.instance.ItemsInSlots[selectedPC][a] != null && AllItems.instance.ItemsInSlots[selectedPC][a].type != -1)
                {
                    PCworks1 = true;
                }
            }
            else
            {
                if (AllItems.instance.ItemsInSlots[selectedPC][a] != null && AllItems.instance.ItemsInSlots[selectedPC][a].type != -1)
                {

                }
                else
                {
                    PCworks = false;
                    break;
                }
            }
        }
        // A PC passes only if every required slot is filled and at least one RAM slot is.
        if (PCworks)
        {
            PCworks = PCworks1;
        }
        if (!PCworks)
        {
            // This branch computes no score and creates no temporary objects.
            Notifytxt.text = "PC doesn't work";
            Notifytxt.color = RedColor;
            ConfirmButton.interactable = false;
        }
        else
        {
            Notifytxt.color = GreenColor;
            ConfirmButton.interactable = true;

            // Slot 0 holds the required main GPU; slots 25 to 27 hold optional extra GPUs.
            GPU tempGPU1 = (GPU)AllItems.instance.ItemsInSlots[selectedPC][0];
            // The prefab only supplies a GraphicsCardInfo and an Image to hold the copied values;
            // every scored field is overwritten from the slot data.
            tempGPU = Instantiate(ItemPref.GPUPrefabs[1]).GetComponent<GraphicsCardInfo>();
            tempGPU.VRAM = tempGPU1.VRAM;
            tempGPU.ClockSpeed = tempGPU1.ClockSpeed;
            tempGPU.ShaderCores = tempGPU1.ShaderCores;
            tempGPU.Bandwidth = tempGPU1.Bandwidth;
            tempGPU.MemoryType = tempGPU1.MemoryType;
            tempGPU.Index = tempGPU1.index;
            tempGPU.Architecture = tempGPU1.Architecture;
            tempGPU.GetComponent<Image>().sprite = tempGPU1.sprite;
            if (AllItems.instance.ItemsInSlots[selectedPC][25] != null && AllItems.instance.ItemsInSlots[selectedPC][25].type != -1)
            {
                tempGPU1 = (GPU)AllItems.instance.ItemsInSlots[selectedPC][25];
                tempGPU2 = Instantiate(ItemPref.GPUPrefabs[1]).GetComponent<GraphicsCardInfo>();
                tempGPU2.VRAM = tempGPU1.VRAM;
                tempGPU2.ClockSpeed = tempGPU1.ClockSpeed;
                tempGPU2.ShaderCores = tempGPU1.ShaderCores;
                tempGPU2.Bandwidth = tempGPU1.Bandwidth;
                tempGPU2.MemoryType = tempGPU1.MemoryType;
                tempGPU2.Index = tempGPU1.index;
                tempGPU2.Architecture = tempGPU1.Architecture;
                tempGPU2.GetComponent<Image>().sprite = tempGPU1.sprite;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][26] != null && AllItems.instance.ItemsInSlots[selectedPC][26].type != -1)
            {
                tempGPU1 = (GPU)AllItems.instance.ItemsInSlots[selectedPC][26];
                tempGPU3 = Instantiate(ItemPref.GPUPrefabs[1]).GetComponent<GraphicsCardInfo>();
                tempGPU3.VRAM = tempGPU1.VRAM;
                tempGPU3.ClockSpeed = tempGPU1.ClockSpeed;
                tempGPU3.ShaderCores = tempGPU1.ShaderCores;
                tempGPU3.Bandwidth = tempGPU1.Bandwidth;
                tempGPU3.MemoryType = tempGPU1.MemoryType;
                tempGPU3.Index = tempGPU1.index;
                tempGPU3.Architecture = tempGPU1.Architecture;
                tempGPU3.GetComponent<Image>().sprite = tempGPU1.sprite;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][27] != null && AllItems.instance.ItemsInSlots[selectedPC][27].type != -1)
            {
                tempGPU1 = (GPU)AllItems.instance.ItemsInSlots[selectedPC][27];
                tempGPU4 = Instantiate(ItemPref.GPUPrefabs[1]).GetComponent<GraphicsCardInfo>();
                tempGPU4.VRAM = tempGPU1.VRAM;
                tempGPU4.ClockSpeed = tempGPU1.ClockSpeed;
                tempGPU4.ShaderCores = tempGPU1.ShaderCores;
                tempGPU4.Bandwidth = tempGPU1.Bandwidth;
                tempGPU4.MemoryType = tempGPU1.MemoryType;
                tempGPU4.Index = tempGPU1.index;
                tempGPU4.Architecture = tempGPU1.Architecture;
                tempGPU4.GetComponent<Image>().sprite = tempGPU1.sprite;
            }
            // Placeholder for the RAM cast below. Slot 1 is optional as long as another RAM slot
            // is filled.
            RAM tempRAM1 = new RAM();
            if (AllItems.instance.ItemsInSlots[selectedPC][1] != null && AllItems.instance.ItemsInSlots[selectedPC][1].type != -1)
            {
                tempRAM1 = (RAM)AllItems.instance.ItemsInSlots[selectedPC][1];
                // RAM uses the prefab at the item's own index rather than a fixed entry.
                tempRAM = Instantiate(ItemPref.RAMPrefabs[tempRAM1.index]).GetComponent<RAMInfo>();
                tempRAM.Type = tempRAM1.Type;
                tempRAM.Capacity = tempRAM1.Capacity;
                tempRAM.Frequency = tempRAM1.Frequency;
                tempRAM.Index = tempRAM1.index;
                tempRAM.GetComponent<Image>().sprite = tempRAM1.sprite;
            }
            // Slot 2 is read as the motherboard. It is copied and later destroyed but adds nothing
            // to the score.
            MOBO tempMOBO1 = (MOBO)AllItems.instance.ItemsInSlots[selectedPC][2];
            tempMOBO = Instantiate(ItemPref.MOBOPrefabs[2]).GetComponent<MotherboardInfo>();
            tempMOBO.CPUOverclocking = tempMOBO1.CPUOverclocking;
            tempMOBO.DualChannelRAM = tempMOBO1.DualChannelRAM;
            tempMOBO.CPUSocket = tempMOBO1.CPUSocket;
            tempMOBO.DIMMType = tempMOBO1.DIMMType;
            tempMOBO.DIMMs = tempMOBO1.DIMMs;
            tempMOBO.PCIType = tempMOBO1.PCIType;
            tempMOBO.SATA = tempMOBO1.SATA;
            tempMOBO.PCIx = tempMOBO1.PCIx;
            tempMOBO.Index = tempMOBO1.index;
            // Slot 3 is a required drive, and slots 13 to 17 are optional drives. The HDD and SSD
            // variable names only mark slot groups: all six are scored by BenchmarkDATA using
            // their own Type.
            DATA tempHDD1;
            if (AllItems.instance.ItemsInSlots[selectedPC][3] != null && AllItems.instance.ItemsInSlots[selectedPC][3].type != -1)
            {
                tempHDD1 = (DATA)AllItems.instance.ItemsInSlots[selectedPC][3];
                tempHDD = Instantiate(ItemPref.DATAPrefabs[2]).GetComponent<DATAInfo>();
                tempHDD.StorageInGB = tempHDD1.StorageInGB;
                tempHDD.Type = tempHDD1.Type;
                tempHDD.Storage = tempHDD1.Storage;
                tempHDD.Speed = tempHDD1.Speed;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][13] != null && AllItems.instance.ItemsInSlots[selectedPC][13].type != -1)
            {
                tempHDD1 = (DATA)AllItems.instance.ItemsInSlots[selectedPC][13];
                tempHDD2 = Instantiate(ItemPref.DATAPrefabs[2]).GetComponent<DATAInfo>();
                tempHDD2.StorageInGB = tempHDD1.StorageInGB;
                tempHDD2.Type = tempHDD1.Type;
                tempHDD2.Storage = tempHDD1.Storage;
                tempHDD2.Speed = tempHDD1.Speed;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][14] != null && AllItems.instance.ItemsInSlots[selectedPC][14].type != -1)
            {
                tempHDD1 = (DATA)AllItems.instance.ItemsInSlots[selectedPC][14];
                tempHDD3 = Instantiate(ItemPref.DATAPrefabs[2]).GetComponent<DATAInfo>();
                tempHDD3.StorageInGB = tempHDD1.StorageInGB;
                tempHDD3.Type = tempHDD1.Type;
                tempHDD3.Storage = tempHDD1.Storage;
                tempHDD3.Speed = tempHDD1.Speed;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][15] != null && AllItems.instance.ItemsInSlots[selectedPC][15].type != -1)
            {
                tempHDD1 = (DATA)AllItems.instance.ItemsInSlots[selectedPC][15];
                tempSSD = Instantiate(ItemPref.DATAPrefabs[2]).GetComponent<DATAInfo>();
                tempSSD.StorageInGB = tempHDD1.StorageInGB;
                tempSSD.Type = tempHDD1.Type;
                tempSSD.Storage = tempHDD1.Storage;
                tempSSD.Speed = tempHDD1.Speed;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][16] != null && AllItems.instance.ItemsInSlots[selectedPC][16].type != -1)
            {
                tempHDD1 = (DATA)AllItems.instance.ItemsInSlots[selectedPC][16];
                tempSSD2 = Instantiate(ItemPref.DATAPrefabs[2]).GetComponent<DATAInfo>();
                tempSSD2.StorageInGB = tempHDD1.StorageInGB;
                tempSSD2.Type = tempHDD1.Type;
                tempSSD2.Storage = tempHDD1.Storage;
                tempSSD2.Speed = tempHDD1.Speed;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][17] != null && AllItems.instance.ItemsInSlots[selectedPC][17].type != -1)
            {
                tempHDD1 = (DATA)AllItems.instance.ItemsInSlots[selectedPC][17];
                tempSSD3 = Instantiate(ItemPref.DATAPrefabs[2]).GetComponent<DATAInfo>();
                tempSSD3.StorageInGB = tempHDD1.StorageInGB;
                tempSSD3.Type = tempHDD1.Type;
                tempSSD3.Storage = tempHDD1.Storage;
                tempSSD3.Speed = tempHDD1.Speed;
            }
            // Slot 5 holds the required CPU; its copied socket, clock and cores feed BenchmarkCPU.
            CPU tempCPU1 = (CPU)AllItems.instance.ItemsInSlots[selectedPC][5];
            tempCPU = Instantiate(ItemPref.CPUPrefabs[3]).GetComponent<ProcessorInfo>();
            tempCPU.Hyperthreading = tempCPU1.Hyperthreading;
            tempCPU.TurboBoost = tempCPU1.TurboBoost;
            tempCPU.K = tempCPU1.K;
            tempCPU.T = tempCPU1.T;
            tempCPU.Cores = tempCPU1.Cores;
            tempCPU.PowerConsumption = tempCPU1.power;
            tempCPU.ClockSpeed = tempCPU1.ClockSpeed;
            tempCPU.Socket = tempCPU1.Socket;
            tempCPU.Index = tempCPU1.index;
            tempCPU.GetComponent<Image>().sprite = tempCPU1.sprite;
            if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1)
            {
                tempRAM1 = (RAM)AllItems.instance.ItemsInSlots[selectedPC][7];
                tempRAM2 = Instantiate(ItemPref.RAMPrefabs[tempRAM1.index]).GetComponent<RAMInfo>();
                tempRAM2.Type = tempRAM1.Type;
                tempRAM2.Capacity = tempRAM1.Capacity;
                tempRAM2.Frequency = tempRAM1.Frequency;
                tempRAM2.Index = tempRAM1.index;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1)
            {
                tempRAM1 = (RAM)AllItems.instance.ItemsInSlots[selectedPC][8];
                tempRAM3 = Instantiate(ItemPref.RAMPrefabs[tempRAM1.index]).GetComponent<RAMInfo>();
                tempRAM3.Type = tempRAM1.Type;
                tempRAM3.Capacity = tempRAM1.Capacity;
                tempRAM3.Frequency = tempRAM1.Frequency;
                tempRAM3.Index = tempRAM1.index;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1)
            {
                tempRAM1 = (RAM)AllItems.instance.ItemsInSlots[selectedPC][9];
                tempRAM4 = Instantiate(ItemPref.RAMPrefabs[tempRAM1.index]).GetComponent<RAMInfo>();
                tempRAM4.Type = tempRAM1.Type;
                tempRAM4.Capacity = tempRAM1.Capacity;
                tempRAM4.Frequency = tempRAM1.Frequency;
                tempRAM4.Index = tempRAM1.index;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1)
            {
                tempRAM1 = (RAM)AllItems.instance.ItemsInSlots[selectedPC][10];
                tempRAM5 = Instantiate(ItemPref.RAMPrefabs[tempRAM1.index]).GetComponent<RAMInfo>();
                tempRAM5.Type = tempRAM1.Type;
                tempRAM5.Capacity = tempRAM1.Capacity;
                tempRAM5.Frequency = tempRAM1.Frequency;
                tempRAM5.Index = tempRAM1.index;
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1)
            {
                tempRAM1 = (RAM)AllItems.instance.ItemsInSlots[selectedPC][11];
                tempRAM6 = Instantiate(ItemPref.RAMPrefabs[tempRAM1.index]).GetComponent<RAMInfo>();
                tempRAM6.Type = tempRAM1.Type;
                tempRAM6.Capacity = tempRAM1.Capacity;
                tempRAM6.Frequency = tempRAM1.Frequency;
                tempRAM6.Index = tempRAM1.index;
            }

            // The PC's score sums every installed GPU, RAM stick and drive plus the CPU. An
            // order's minimum counts one of each, so extra parts push the score above what a
            // single-part build reaches.
            bench += BenchmarkGPU(tempGPU);
            if (tempGPU2 != null)
            {
                bench += BenchmarkGPU(tempGPU2);
            }
            if (tempGPU3 != null)
            {
                bench += BenchmarkGPU(tempGPU3);
            }
            if (tempGPU4 != null)
            {
                bench += BenchmarkGPU(tempGPU4);
            }
            if (tempRAM != null)
            {
                bench += BenchmarkRAM(tempRAM);
            }
            if (tempHDD != null)
            {
                bench += BenchmarkDATA(tempHDD);
            }
            if (tempHDD2 != null)
            {
                bench += BenchmarkDATA(tempHDD2);
            }
            if (tempHDD3 != null)
            {
                bench += BenchmarkDATA(tempHDD3);
            }
            if (tempSSD != null)
            {
                bench += BenchmarkDATA(tempSSD);
            }
            if (tempSSD2 != null)
            {
                bench += BenchmarkDATA(tempSSD2);
            }
            if (tempSSD3 != null)
            {
                bench += BenchmarkDATA(tempSSD3);
            }
            bench += BenchmarkCPU(tempCPU);
            if (tempRAM2 != null)
            {
                bench += BenchmarkRAM(tempRAM2);
            }
            if (tempRAM3 != null)
            {
                bench += BenchmarkRAM(tempRAM3);
            }
            if (tempRAM4 != null)
            {
                bench += BenchmarkRAM(tempRAM4);
            }
            if (tempRAM5 != null)
            {
                bench += BenchmarkRAM(tempRAM5);
            }
            if (tempRAM6 != null)
            {
                bench += BenchmarkRAM(tempRAM6);
            }

            // Meeting the minimum exactly is enough.
            if (bench >= LetterInfo[openedMailIndex].minBench)
            {
                YourScoreTxt.text = bench.ToString();
                YourScoreTxt.color = GreenColor;
                Notifytxt.text = "You can sell this PC";
                Notifytxt.color = GreenColor;
                ConfirmButton.interactable = true;
                minBenchtxt.color = GreenColor;
            }
            else
            {
                YourScoreTxt.text = bench.ToString();
                YourScoreTxt.color = RedColor;
                minBenchtxt.color = RedColor;
                Notifytxt.text = "This PC is not powerful enough";
                Notifytxt.color = RedColor;
                ConfirmButton.interactable = false;
            }
            //MoreRequests
            bool moreFits = true;
            // A request of 0 means none was made. The VRAM check looks only at the main GPU in
            // slot 0.
            if (LetterInfo[openedMailIndex].moreRequests1 != 0)
            {
                if (LetterInfo[openedMailIndex].moreRequests1 <= tempGPU.VRAM)
                {
                    MoreRequests1txt.color = GreenColor;
                }
                else
                {
                    MoreRequests1txt.color = RedColor;
                    moreFits = false;
                }
            }
            if (LetterInfo[openedMailIndex].moreRequests2 != 0)
            {
                // The stored value is clock times 1000, so 3400 is compared as 3.4.
                if (LetterInfo[openedMailIndex].moreRequests2 / 1000d <= tempCPU.ClockSpeed)
                {
                    MoreRequests2txt.color = GreenColor;
                }
                else
                {
                    MoreRequests2txt.color = RedColor;
                    moreFits = false;
                }
            }
            // Sums storage over every installed drive, multiplying sizes not flagged StorageInGB
            // by 1000, as GenerateMinBench did. tempHDD is never null here because slot 3 is
            // required. Example: a drive of 2 not in GB plus one of 500 in GB give a total of
            // 2500.
            if (LetterInfo[openedMailIndex].moreRequests3 != 0)
            {
                int temp = tempHDD.Storage;
                if (!tempHDD.StorageInGB)
                {
                    temp = tempHDD.Storage * 1000;
                }
                if (tempHDD2 != null)
                {
                    if (!tempHDD2.StorageInGB)
                    {
                        temp += tempHDD2.Storage * 1000;
                    }
                    else
                    {
                        temp += tempHDD2.Storage;
                    }
                }
                if (tempHDD3 != null)
                {
                    if (!tempHDD3.StorageInGB)
                    {
                        temp += tempHDD3.Storage * 1000;
                    }
                    else
                    {
                        temp += tempHDD3.Storage;
                    }
                }
                if (tempSSD != null)
                {
                    if (!tempSSD.StorageInGB)
                    {
                        temp += tempSSD.Storage * 1000;
                    }
                    else
                    {
                        temp += tempSSD.Storage;
                    }
                }
                if (tempSSD2 != null)
                {
                    if (!tempSSD2.StorageInGB)
                    {
                        temp += tempSSD2.Storage * 1000;
                    }
                    else
                    {
                        temp += tempSSD2.Storage;
                    }
                }
                if (tempSSD3 != null)
                {
                    if (!tempSSD3.StorageInGB)
                    {
                        temp += tempSSD3.Storage * 1000;
                    }
                    else
                    {
                        temp += tempSSD3.Storage;
                    }
                }
                if (LetterInfo[openedMailIndex].moreRequests3 <= temp)
                {
                    MoreRequests3txt.color = GreenColor;
                }
                else
                {
                    MoreRequests3txt.color = RedColor;
                    moreFits = false;
                }
            }

            // A failed extra request disables selling and replaces the message, even when the
            // score passed.
            if (!moreFits)
            {
                ConfirmButton.interactable = false;
                Notifytxt.text = "Additional requirements are not met";
                Notifytxt.color = RedColor;
            }

            // Removes every temporary object created above; DestroyTempPart ignores the null ones.
            DestroyTempPart(tempGPU);
            DestroyTempPart(tempGPU2);
            DestroyTempPart(tempGPU3);
            DestroyTempPart(tempGPU4);
            DestroyTempPart(tempRAM);
            DestroyTempPart(tempRAM2);
            DestroyTempPart(tempRAM3);
            DestroyTempPart(tempRAM4);
            DestroyTempPart(tempRAM5);
            DestroyTempPart(tempRAM6);
            DestroyTempPart(tempCPU);
            DestroyTempPart(tempMOBO);
            DestroyTempPart(tempHDD);
            DestroyTempPart(tempHDD2);
            DestroyTempPart(tempHDD3);
            DestroyTempPart(tempSSD);
            DestroyTempPart(tempSSD2);
            DestroyTempPart(tempSSD3);
        }
    }

    /// <summary>
    /// Destroys the whole GameObject holding the component, not just the component, and ignores
    /// null.
    /// </summary>
    private void DestroyTempPart(Component part)
    {
        if (part != null)
        {
            Destroy(part.gameObject);
        }
    }

    /// <summary>
    /// Sells the selected PC for the opened order. It empties slots 0 to 27 of that PC, adds the
    /// letter's reward to the money, saves both, closes the letter UI and marks the letter
    /// completed. It does not run CheckIfPCFits again, so it depends on that check having enabled
    /// ConfirmButton.
    /// </summary>
    public void ConfirmSellingPC()
    {
        for (int a = 0; a < 28; a++)
        {
            AllItems.instance.ItemsInSlots[selectedPC][a] = null;
        }

        // The reward was fixed when the letter was generated.
        AllItems.instance.money += LetterInfo[openedMailIndex].reward;

        AllItems.instance.SaveItemSlots();
        AllItems.instance.SaveMoney();
        laiskai[openedMailIndex].GetComponent<letter>().CloseLetter();
        // The record stays in the list, and ReadLetter shows the Completed panel for it from now
        // on.
        LetterInfo[openedMailIndex].completed = true;
        SaveLetterInfo();
    }

    /// <summary>
    /// One saved letter: fragment indices, message text, minimum score, reward, mail ID, read and
    /// completed flags, deadline, and the three extra requests. It is a class, so assigning one
    /// array slot to another shares the object rather than copying it.
    /// </summary>
    public class letterInfo
    {
        public int WelcomeID;
        public int NameID;
        public int ReputationID;
        public int ReasonID;
        public int ProgramsID;
        public int EndLetterID;
        public string message;
        public int minBench;
        public int reward;
        public int mailID;
        public bool unredMail;
        public bool completed;
        public int untilMonth;
        public int untilDay;
        public int untilYear;
        public int moreRequests1;
        public int moreRequests2;
        public int moreRequests3;

        /// <summary>
        /// The first two parameters are the name ID and then the welcome ID, the reverse of the
        /// field order; every call in this file passes NameID first.
        /// </summary>
        public letterInfo(int tname, int twelcome, int treputation, int treason, int tprograms, int tendletter, string tmessage, int tminBench,
        int treward, int tmailID, bool tunredMail, bool tcompleted, int tuntilMonth, int tuntilDay, int tuntilYear, int tmoreRequests1, int tmoreRequests2, int tmoreRequests3)
        {
            WelcomeID = twelcome;
            NameID = tname;
            ReputationID = treputation;
            ReasonID = treason;
            ProgramsID = tprograms;
            EndLetterID = tendletter;
            message = tmessage;
            minBench = tminBench;
            reward = treward;
            mailID = tmailID;
            unredMail = tunredMail;
            completed = tcompleted;
            untilMonth = tuntilMonth;
            untilDay = tuntilDay;
            untilYear = tuntilYear;
            moreRequests1 = tmoreRequests1;
            moreRequests2 = tmoreRequests2;
            moreRequests3 = tmoreRequests3;
        }
    }

    /// <summary>
    /// Opens the letter at index: records it as openedMailIndex, marks it read and chooses which
    /// panel to show. An unfinished letter first gets the sell panel and a fresh CheckIfPCFits,
    /// after which the deadline test may switch to the Failed panel. A completed letter shows only
    /// the Completed panel.
    /// </summary>
    public void ReadLetter(int index)
    {
        openedMailIndex = index;

        
        
        // Marking as read replaces the record with a copy whose read flag is false, recolors the
        // item and saves at once.
        if (LetterInfo[index].unredMail)
        {
            LetterInfo[index] = new letterInfo(LetterInfo[index].NameID, LetterInfo[index].WelcomeID, LetterInfo[index].ReputationID, LetterInfo[index].ReasonID, LetterInfo[index].ProgramsID,
                LetterInfo[index].EndLetterID, LetterInfo[index].message, LetterInfo[index].minBench, LetterInfo[index].reward, LetterInfo[index].mailID, false, LetterInfo[index].completed, LetterInfo[index].untilMonth,
                LetterInfo[index].untilDay, LetterInfo[index].untilYear, LetterInfo[index].moreRequests1, LetterInfo[index].moreRequests2, LetterInfo[index].moreRequests3);
            laiskai[index].GetComponent<Image>().color = ReadColor;
            SaveLetterInfo();
        }

        if (!LetterInfo[index].completed)
        {
            SellPC.SetActive(true);
            MoreRequests1txt.color = BlackColor;
            MoreRequests2txt.color = BlackColor;
            MoreRequests3txt.color = BlackColor;
            minBenchtxt.color = BlackColor;
            // Runs before the deadline test, so the check is computed even for an expired letter;
            // its sell panel is then hidden.
            CheckIfPCFits();
            Failed.SetActive(false);
            Completed.SetActive(false);

            int tempDay = AllItems.instance.otherData.day;
            int tempMonth = AllItems.instance.otherData.month;
            int tempYear = AllItems.instance.otherData.year;

            // The letter fails once the current date is strictly after the deadline, so it can
            // still be sold on the deadline day. Example: a deadline of day 7 of month 3 fails on
            // day 8 of month 3, in any later month of that year, or in any later year.
            if (tempYear == LetterInfo[index].untilYear)
            {
                if (tempMonth == LetterInfo[index].untilMonth)
                {
                    if (tempDay > LetterInfo[index].untilDay)
                    {
                        SellPC.SetActive(false);
                        Failed.SetActive(true);
                        MoreRequests1txt.color = BlackColor;
                        MoreRequests2txt.color = BlackColor;
                        MoreRequests3txt.color = BlackColor;
                        minBenchtxt.color = BlackColor;
                    }
                }
                else if (tempMonth > LetterInfo[index].untilMonth)
                {
                    SellPC.SetActive(false);
                    Failed.SetActive(true);
                    MoreRequests1txt.color = BlackColor;
                    MoreRequests2txt.color = BlackColor;
                    MoreRequests3txt.color = BlackColor;
                    minBenchtxt.color = BlackColor;
                }
            }
            else if (tempYear > LetterInfo[index].untilYear)
            {
                SellPC.SetActive(false);
                Failed.SetActive(true);
                MoreRequests1txt.color = BlackColor;
                MoreRequests2txt.color = BlackColor;
                MoreRequests3txt.color = BlackColor;
                minBenchtxt.color = BlackColor;
            }
        }
        else
        {
            SellPC.SetActive(false);
            Completed.SetActive(true);
            Failed.SetActive(false);
            MoreRequests1txt.color = BlackColor;
            MoreRequests2txt.color = BlackColor;
            MoreRequests3txt.color = BlackColor;
            minBenchtxt.color = BlackColor;
        }
    }

    /// <summary>
    /// Returns a new array of length count that holds the old entries at the same indices, with
    /// zeros after them. A count smaller than the old length throws IndexOutOfRangeException during
    /// the copy.
    /// </summary>
    int[] IncreaseArraySize(int[] Array, int count)
    {
        int[] TempArray = Array;
        Array = new int[count];
        for (int a = 0; a < TempArray.Length; a++)
        {
            Array[a] = TempArray[a];
        }
        return Array;
    }
}
