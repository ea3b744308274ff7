/*
 * Holds the Unity Inspector references and private state for a shop screen: the part-info and
 * price objects, the inventory arrays, and groups of UI toggles for CPU socket, board socket, core
 * count, VRAM, memory type, RAM size, storage and PSU power. Unity calls Awake first. Awake sets
 * the shared in-game date if it is still unset and caches the item prefab script and the grid's
 * RectTransform. Start then clears the on/off flags and the per-group counters.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    private ebuy ebuyScript;
    public Transform transformParent;
    private bool yra;

    private ProcessorInfo procas;
    private GraphicsCardInfo vaizdo;
    private DATAInfo data;
    private MotherboardInfo motka;
    private RAMInfo ramai;
    private PSUInfo psu;

    private Price kaina;

    GameObject[] cpuInventory;
    GameObject[] gpuInventory;
    GameObject[] ramInventory;
    GameObject[] moboInventory;
    GameObject[] psuInventory;
    GameObject[] dataInventory;
    GameObject[] Inventory;
    GameObject slot;
    /// <summary>
    /// The clone array has a fixed length of 350, so valid indices are 0 to 349 and any higher
    /// index throws IndexOutOfRangeException.
    /// </summary>
    GameObject[] clonas = new GameObject[350];
    
    private ItemPrefabs itemPrefabScript;
    public GameObject itemPrefabs;
    public GameObject itemSlot;
    int x;

    public GameObject grid;
    public GameObject cpuss;
    public GameObject coress;
    public GameObject moboss;
    private bool isCPUon;
    private bool isCoreon;
    private bool isMoboon;
    private bool isAlready;
    /// <summary>
    /// This is filled in Awake from the grid object, so grid must be assigned before the component
    /// wakes.
    /// </summary>
    private RectTransform rect;
    public GameObject kainos;

	public GameObject Socket;
    public Toggle LGA1155;
	public Toggle LGA2011;
	public Toggle LGA1150;
	public Toggle LGA1151;
	public Toggle LGA775;
	public Toggle LGA1156;
	public Toggle LGA1366;
	public Toggle LGA1356;
    public Toggle LGA1567;
    public Toggle LGA2066;
    public Toggle Socket754;
    public Toggle Socket939;
    public Toggle AM2;
    public Toggle AM3;
    public Toggle AM2Plus;
    public Toggle AM3Plus;
    public Toggle AM4;
    public Toggle TR4;

    public GameObject MoboSocket;
    public Toggle LGA1155m;
	public Toggle LGA2011m;
	public Toggle LGA1150m;
	public Toggle LGA1151m;
	public Toggle LGA775m;
	public Toggle LGA1156m;
	public Toggle LGA1366m;
	public Toggle LGA1356m;
    public Toggle LGA1567m;
    public Toggle LGA2066m;
    public Toggle Socket754m;
    public Toggle Socket939m;
    public Toggle SocketAm;
    public Toggle AM2m;
    public Toggle AM3m;
    public Toggle AM3Plusm;
    public Toggle AM2Plusm;
    public Toggle AM4m;
    public Toggle TR4m;

    public GameObject Cores;
    public Toggle core1;
    public Toggle core2;
    public Toggle core3;
    public Toggle core4;
    public Toggle core6;
    public Toggle core8;
    public Toggle core10;
    public Toggle core12;
    public Toggle core14;
    public Toggle core16;
    public Toggle core18;
    public Toggle core20;

    public Text Vram;
    public Toggle gb1;
    public Toggle gb2;
    public Toggle gb4;
    public Toggle gb6;
    public Toggle gb8;

    public Text GpuRam;
    public Toggle gddr2;
    public Toggle ddr3;
    public Toggle gddr3;
    public Toggle gddr5;
    public Toggle gddr5x;

    public Text MoboRam;
    public Toggle DDR2m;
    public Toggle DDR3m;
    public Toggle DDR4m;

    public Text RAMDimms;
    public Toggle DDR2;
    public Toggle DDR3;
    public Toggle DDR4;

    public Text RAMSize;
    public Toggle ram1;
    public Toggle ram2;
    public Toggle ram4;
    public Toggle ram8;

    public Text DATAtype;
    public Toggle hdd;
    public Toggle ssd;

    public Text Hdd;
    public Toggle gb500;
    public Toggle hddtb1;
    public Toggle hddtb2;

    public Text Ssd;
    public Toggle gb128;
    public Toggle gb256;
    public Toggle gb512;
    public Toggle ssdtb1;

    public Text PSUPower;
    public Toggle p300;
    public Toggle p500;
    public Toggle p700;
    public Toggle p1000;
    public Toggle p1500;

    /// <summary>
    /// These counters are set to zero in Start, which Unity calls once per component. Disabling and
    /// re-enabling the object does not reset them.
    /// </summary>
    private int kiekSocketu;
    private int kiekMoboSocketu;
    private int kiekCoru;
    private int kiekVRAM;
    private int kiekMoboRam;
    private int kiekRAM;
    private int kiekRAMDimms;
    private int kiekGPURAM;
    private int kiekDDR;
    private int kiekhdd;
    private int kiekssd;
    private int kiekpsu;

    private int pric;
    //Start is called before the first frame update
    void Start()
    {
        // Start runs after Awake and before the first frame update. The flags and counters are
        // therefore cleared only after the shared data from Awake is in place.
        isCPUon = false;
        isCoreon = false;
        isMoboon = false;
        yra = false;
        kiekpsu = 0;
        kiekhdd = 0;
        kiekssd = 0;
        kiekSocketu = 0;
        kiekMoboSocketu = 0;
        kiekCoru = 0;
        kiekVRAM = 0;
        kiekMoboRam = 0;
        kiekRAM = 0;
        kiekRAMDimms = 0;
        kiekDDR = 0;
        kiekGPURAM = 0;
    }

    void Awake()
    {
        // A year of zero marks the shared date as not yet set. Only in that case are year, month
        // and day all filled from AllItems' start values. Once the year is nonzero, later Awake
        // calls leave the date alone. AllItems.instance must already exist here, or every access
        // in this method throws NullReferenceException.
        if (AllItems.instance.otherData.year == 0)
        {
            AllItems.instance.otherData.year = AllItems.instance.start_year();
            AllItems.instance.otherData.month = AllItems.instance.start_month();
            AllItems.instance.otherData.day = AllItems.instance.start_day();
        }
        itemPrefabScript = AllItems.instance.ItemPrefs;
        // GetComponent returns null if grid has no RectTransform. If grid itself is unassigned,
        // this line throws.
        rect = grid.GetComponent<RectTransform>();
    }
}
