/*
 * Shows up to three PCs' installed parts as Unity UI images by turning per-slot GameObjects on or
 * off and swapping their sprites. Awake groups the three per-PC part arrays into PCParts, which
 * later calls index by PC and slot. AddedPartToPC and RemovedPartFromPC handle one part at a time
 * and choose behaviour by slot number or by part type. Some slots repoint their PCParts entry to
 * another object, such as a CPU variant or a drive bay in a prebuilt case. BuildPC and RemovePC
 * replay a whole PC's 28 slots from AllItems.instance.ItemsInSlots onto display 0, and RemovePC
 * clears whichever PC it recorded on its previous call.
 */
using UnityEngine;
using UnityEngine.UI;

public class RepresentPC : MonoBehaviour
{
    public Sprite EmptyCase;

    public GameObject[] PCOneParts;
    public GameObject[] PCTwoParts;
    public GameObject[] PCThreeParts;
    /// <summary>
    /// Jagged view built in RefreshPCParts. Its rows are the same array objects as PCOneParts,
    /// PCTwoParts and PCThreeParts, so writing PCParts[p][s] also changes the matching per-PC
    /// array.
    /// </summary>
    public GameObject[][] PCParts;

    /// <summary>
    /// Each holds two CPU display variants for its PC: element 0 is used for parts whose name
    /// starts with Kintel, element 1 for every other CPU. RemovedPartFromPC hides all elements.
    /// </summary>
    public GameObject[] InsertedCPUs1;
    public GameObject[] InsertedCPUs2;
    public GameObject[] InsertedCPUs3;

    //This is for the prebuild cases
    public GameObject[] CaseDataSlots1;
    public GameObject[] CaseDataSlots2;
    public GameObject[] CaseDataSlots3;

    /// <summary>
    /// One socket object per PC, indexed by PCID, and shown only for Kintel CPUs.
    /// </summary>
    public GameObject[] InsertedSocket;

    /// <summary>
    /// Per-PC parents whose children are individual slot images; a motherboard turns children on in
    /// order starting from child 0.
    /// </summary>
    public GameObject[] PCIESlotGroup;
    public GameObject[] DIMMSlotGroup;
    public GameObject[] CPUSlotGroup;
    public Sprite[] Sprites_Bridge;
    public Sprite[] Sprites_EkBlock;

    /// <summary>
    /// PCParts must exist before any add or remove call, since both index it directly.
    /// </summary>
    private void Awake()
    {
        RefreshPCParts();
       
    }


    /// <summary>
    /// PC whose parts the next RemovePC call clears; it starts at 0.
    /// </summary>
    private int benchPrevPC;


    /// <summary>
    /// Replays every filled slot 0 to 27 of the chosen PC, in slot order, onto display PC 0
    /// regardless of selectedPC.
    /// </summary>
    public void BuildPC(int selectedPC)
    {
        for (int i = 0; i < 28; i++)
        {
            if (AllItems.instance.PartInSlotNotNull(selectedPC, i))
            {
                AddedPartToPC(AllItems.instance.ItemsInSlots[selectedPC][i], i, 0);
            }
        }

    }


    /// <summary>
    /// Clears the parts of benchPrevPC, not of selectedPC, from display 0, then records selectedPC
    /// so the next call clears that PC instead. Example: RemovePC(2) followed by RemovePC(1) first
    /// clears PC 0's parts (the starting value), then PC 2's.
    /// </summary>
    public void RemovePC(int selectedPC)
    {
        for (int i = 0; i < 28; i++)
        {

            if (AllItems.instance.PartInSlotNotNull(benchPrevPC, i))
            {
                RemovedPartFromPC(AllItems.instance.ItemsInSlots[benchPrevPC][i], i, 0);
            }
        }

        benchPrevPC = selectedPC;
    }


    private void RefreshPCParts()
    {
        PCParts = new GameObject[3][];
        PCParts[0] = PCOneParts;
        PCParts[1] = PCTwoParts;
        PCParts[2] = PCThreeParts;
        //0 GPU 1 RAM 2 CPU bg 3 disk 4 mobo shadow 5 cpu 6 case 7ram 8 ram 9 ram 10 ram 11 ram 12 mobo 13-17 disk 18 mobo pannel 19 cooler 20 ssd stand 21-23 cooler 24 cooler backplate 25 gpu 26 gpu 27 gpu
    }


    /// <summary>
    /// Shows one part in one slot of display PCID. Case, CPU and drive slots first pick or repoint
    /// the slot's object, and motherboards and coolers set up child images. The slot object is then
    /// activated and given a sprite. The casts throw InvalidCastException if the part's class does
    /// not match its slot.
    /// </summary>
    public void AddedPartToPC(Item Part, int slot, int PCID)
    {


        GameObject[] casePrebuildSlot = CaseDataSlots1; //Gives this a value if the part is a prebuildcase, and later proceeds to take one of the cases based on the index

        // A PCID outside 0 to 2 keeps CaseDataSlots1.
        switch (PCID)
        {
            case 0:
                casePrebuildSlot = CaseDataSlots1;
                break;
            case 1:
                casePrebuildSlot = CaseDataSlots2;
                break;
            case 2:
                casePrebuildSlot = CaseDataSlots3;
                break;
        }

 


        if (slot == 6)
        {
            // The case sets three images: its body, Obj_1 with the front sprite and Obj_2 with the
            // panel sprite. Both children are activated further down.
            PCCASE pcCase = (PCCASE)Part;

            //Case
            PCParts[PCID][6].GetComponent<Image>().sprite = Part.sprite;

            //Front bits
            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_1.gameObject.GetComponent<Image>().sprite = pcCase.spriteFront;
            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_1.gameObject.GetComponent<DeactivateSelf>().Recheck();

            //Window
            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_2.GetComponent<Image>().sprite = pcCase.spritePanel;
            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_2.GetComponent<DeactivateSelf>().Recheck();



        }


        if (slot == 5)
        {
            
            //DA SKT
            if (Part.name.StartsWith("Kintel") || Part.name.StartsWith("kintel"))
            {
                // Only Kintel CPUs show the socket overlay.
                InsertedSocket[PCID].SetActive(true);

                switch (PCID)
                {
                    case 0:
                        // Repointing slot 5 changes which object the activation and sprite steps
                        // below touch. Because PCParts rows share storage with the per-PC arrays,
                        // the swap remains after this call returns.
                        PCParts[PCID][5] = InsertedCPUs1[0];
                        break;
                    case 1:
                        PCParts[PCID][5] = InsertedCPUs2[0];
                        break;

                    case 2:
                        PCParts[PCID][5] = InsertedCPUs3[0];
                        break;
                }
            }
            //AMD
            else
            {

                switch (PCID)
                {
                    case 0:
                        PCParts[PCID][5] = InsertedCPUs1[1];
                        break;
                    case 1:
                        PCParts[PCID][5] = InsertedCPUs2[1];
                        break;

                    case 2:
                        PCParts[PCID][5] = InsertedCPUs3[1];
                        break;
                }
            }
        }


        //THIS FOR CASE DRIVES 3 ,THese are:SSD MECHANICAL
        //Special slots for cases
        if (slot == 3 || slot == 13 || slot == 14 || slot == 15 || slot == 16 || slot == 17)
        {
            // Maps the drive slot to a child index inside a prebuilt case slot set: 3 becomes 0,
            // and 13 to 17 become 1 to 5.
            int i = 0;
            switch (slot)
            {
                case 3:
                    i = 0;
                    break;
                case 13:
                    i = 1;
                    break;
                case 14:
                    i = 2;
                    break;
                case 15:
                    i = 3;
                    break;
                case 16:
                    i = 4;
                    break;
                case 17:
                    i = 5;
                    break;
            }

            // Takes the first PC in ItemsInSlots that contains this same part object and reads the
            // index of the case in its slot 6.
            int index = AllItems.instance.ItemsInSlots.Find(pc => pc.Contains(Part))[6].index;

            // Hides every prebuilt set so that only the current case's set shows.
            for (int j = 0; j < casePrebuildSlot.Length ; j++)
            {
                casePrebuildSlot[j].SetActive(false);
            }

    

            // The case item's index is 1-based, so case index 1 uses the first prebuilt slot set.
            // An index of 0 or beyond the array length throws here. A case must already sit in
            // slot 6 of the drive's PC, since its index is read from ItemsInSlots.
            casePrebuildSlot[index - 1].SetActive(true);

            // The drive slot now points at child i of that set. Example: slot 14 in a case with
            // index 2 uses child 2 of casePrebuildSlot[1].
            PCParts[PCID][slot] = casePrebuildSlot[index - 1].transform.GetChild(i).gameObject;

        }





        // Type 2 is handled as a motherboard, keyed on the part's type rather than its slot.
        if (Part.type == 2)
        {

            MOBO mobo = (MOBO)Part;
            
            int prebuildCaseNumber = -1;
            // DIMMs of 4 shows DIMM child 0, and 6 shows children 0 and 1. Any other count leaves
            // -1, so the loop shows none.
            switch (mobo.DIMMs)
            {
                case 4:
                    prebuildCaseNumber = 0;
                    break;
                case 6:

                    prebuildCaseNumber = 1;
                    break;
            }
            for (int j = 0; j <= prebuildCaseNumber; j++)
            {
                DIMMSlotGroup[PCID].transform.GetChild(j).gameObject.SetActive(true);
                DIMMSlotGroup[PCID].transform.GetChild(j).GetComponent<Image>().sprite = mobo.spriteDIMM;
            }

            //Create PCIX slots
            int slotCount = -1;
            // PCIx of 2, 3 or 4 shows one, two or three PCIe children after the reset loop. Any
            // other value shows none.
            switch (mobo.PCIx)
            {
                case 2:
                    slotCount = 0;
                    break;
                case 3:
                    slotCount = 1;
                    break;
                case 4:
                    slotCount = 2;
                    break;
            }

            //Deactivate all pcix
            for (int j = 0; j < PCIESlotGroup[PCID].transform.childCount; j++)
            {
                PCIESlotGroup[PCID].transform.GetChild(j).gameObject.SetActive(false);
            }

            //Activate selected ones
            for (int j = 0; j <= slotCount; j++)
            {
                PCIESlotGroup[PCID].transform.GetChild(j).gameObject.SetActive(true);
                PCIESlotGroup[PCID].transform.GetChild(j).GetComponent<Image>().sprite = mobo.spritePCI;
            }

            // manufacturer is used as 1-based, so 1 shows child 0. A value of 0, or one above
            // childCount, throws.
            CPUSlotGroup[PCID].transform.GetChild(mobo.manufacturer - 1).gameObject.SetActive(true);
        }

        if (slot == 19)
        {
            COOLER cooler = (COOLER)Part;
            // Water coolers use child 1 and air coolers child 0. Each gets the part sprite, and
            // the slot object itself is activated below.
            if (cooler.WaterCooler)
            {
                PCParts[PCID][slot].transform.GetChild(1).gameObject.SetActive(true);
                PCParts[PCID][slot].transform.GetChild(1).GetComponent<Image>().sprite = Part.sprite;
            }
            else
            {
                PCParts[PCID][slot].transform.GetChild(0).gameObject.SetActive(true);
                PCParts[PCID][slot].transform.GetChild(0).GetComponent<Image>().sprite = Part.sprite;
            }
        }
        Debug.Log("prbl " + PCID + " " + slot);
        // Only this activation step tolerates a slot entry that is still null.
        if (PCParts[PCID][slot] != null)
        {
            PCParts[PCID][slot].SetActive(true);
        }


        //Component sprite changes
        //if its in these slots, just set a single sprte
        if (slot == 2 || slot == 4 || slot == 5 || slot == 12 || slot == 18 || slot == 20)
        {
            // These slots use the part's main sprite, including slot 5, which by now refers to the
            // chosen CPU variant.
            PCParts[PCID][slot].GetComponent<Image>().sprite = Part.sprite;
        }

        //Specail handlings
        if (slot == 6)
        {
            // The case's front and panel children are activated after their sprites are set and
            // Recheck is called above.
            PCParts[PCID][slot].GetComponent<AsignGameObjects>().Obj_1.SetActive(true);
            PCParts[PCID][slot].GetComponent<AsignGameObjects>().Obj_2.SetActive(true);
        }

        else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
        {
            // RAM, drive, GPU and extra cooler slots show an alternate view sprite instead of
            // Part.sprite.
            RAM ramCast = (RAM)Part;

            PCParts[PCID][slot].GetComponent<Image>().sprite = ramCast.OtherViewSprite;
        }
        else if (slot == 3 || slot == 13 || slot == 14 || slot == 15 || slot == 16 || slot == 17)
        {
            DATA dataCast = (DATA)Part;
            PCParts[PCID][slot].GetComponent<Image>().sprite = dataCast.OtherViewSprite;


        }
        else if (slot == 0 || slot == 25 || slot == 26 || slot == 27)
        {
            GPU GPUcast = (GPU)Part;
            PCParts[PCID][slot].GetComponent<Image>().sprite = GPUcast.OtherViewSprite;


        }
        else if (slot == 21 || slot == 22 || slot == 23)
        {
            COOLER CoolerCast = (COOLER)Part;
            PCParts[PCID][slot].GetComponent<Image>().sprite = CoolerCast.SecondViewSprite;


        }

    }



    /// <summary>
    /// Undoes AddedPartToPC for one slot of display PCID by hiding the child images the add step
    /// turned on, then the slot object itself, except in the case slot.
    /// </summary>
    public void RemovedPartFromPC(Item Part, int slot, int PCID)
    {

        Debug.Log("Removinam: " + Part.name + " " + slot + " " + PCID);


        // A motherboard hides every DIMM, PCIe and CPU slot child, however many were shown.
        if (Part.type == 2)
        {

            MOBO mobol = (MOBO)Part;

            for (int j = 0; j < DIMMSlotGroup[PCID].transform.childCount; j++)
            {
                DIMMSlotGroup[PCID].transform.GetChild(j).gameObject.SetActive(false);
            }
            for (int j = 0; j < PCIESlotGroup[PCID].transform.childCount; j++)
            {
                PCIESlotGroup[PCID].transform.GetChild(j).gameObject.SetActive(false);
            }

            for (int j = 0; j < CPUSlotGroup[PCID].transform.childCount; j++)
            {
                CPUSlotGroup[PCID].transform.GetChild(j).gameObject.SetActive(false);
            }
        }

        if (slot == 19)
        {
            COOLER cooler = (COOLER)Part;
            // Both cooler children are hidden, since either one may have been used.
            PCParts[PCID][slot].transform.GetChild(1).gameObject.SetActive(false);
            PCParts[PCID][slot].transform.GetChild(0).gameObject.SetActive(false);

        }




        if (slot == 6)
        {

            //Reset case
            PCParts[PCID][6].GetComponent<Image>().sprite = EmptyCase;

            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_1.GetComponent<Image>().sprite = null;
            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_1.GetComponent<DeactivateSelf>().Recheck();
            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_2.GetComponent<Image>().sprite = null;
            PCParts[PCID][6].GetComponent<AsignGameObjects>().Obj_2.GetComponent<DeactivateSelf>().Recheck();

        }
        else if (slot == 5)
        {
            //Reset socket
            InsertedSocket[PCID].SetActive(false);

            //Reset best guess UI positions
            switch (PCID)
            {
                // Every CPU variant for this PC is hidden, not just the one slot 5 points to.
                case 0:
                    foreach (GameObject insertedCPU in InsertedCPUs1)
                    {
                        insertedCPU.SetActive(false);
                    }
                    break;
                case 1:
                    foreach (GameObject insertedCPU in InsertedCPUs2)
                    {
                        insertedCPU.SetActive(false);
                    }
                    break;
                case 2:
                    foreach (GameObject insertedCPU in InsertedCPUs3)
                    {
                        insertedCPU.SetActive(false);
                    }
                    break;
            }
        }


        Debug.Log("prbl " + PCID + " " + slot);
        // Slot 5 and the drive slots still point at the objects chosen when the part was added, so
        // those are the objects hidden here. The prebuilt set's parent stays active.
        if (slot != 6 && PCParts[PCID][slot] != null)
        {
            PCParts[PCID][slot].SetActive(false);
        }
    }

}
