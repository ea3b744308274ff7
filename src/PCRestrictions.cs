/*
 * Works out which slots of one PC can take parts, from what is already installed. Only the case
 * slot (6) starts usable. A case opens slots 4 and 2 and shows the extra cooler slots its flags
 * allow. Once slot 2 holds a motherboard, most slots open. The counts on the motherboard, case and
 * slot-18 item then decide how many extra RAM, data and GPU slots are shown or usable. Every call
 * ends by refreshing each slot's status.
 */
using UnityEngine;

public class PCRestrictions : MonoBehaviour
{
    public SlotInfo[] SlotsInfo;
    public GameObject[] AdditionalRAMSlots;
    public SlotInfo[] AdditionalDATASlots;
    public SlotInfo[] AdditionalGPUSlots;
    public GameObject[] AdditionalCaseCoolerSlots;
    public Inventory InvScript;
    public GameObject[] SlotGroups;
    public int pcID;
    void Start()
    {
        Recheck();
    }

    public void Recheck()
    {
        foreach (SlotInfo slot in SlotsInfo)
        {
            slot.interactable = false;
        }
        // Every slot is disabled first, so only the case slot stays open when nothing is
        // installed.
        SlotsInfo[6].interactable = true;
        if (SlotsInfo[6].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
        {
            SlotsInfo[4].interactable = true;
            SlotsInfo[2].interactable = true;
            PCCASE CASEPart = (PCCASE)SlotsInfo[6].transform.GetChild(0).GetComponent<ItemFrame>().item;
            foreach (GameObject additional in AdditionalCaseCoolerSlots)
            {
                additional.gameObject.SetActive(false);
            }
            if (CASEPart.backCooler)
            {
                AdditionalCaseCoolerSlots[1].gameObject.SetActive(true);
            }
            if (CASEPart.frontCooler)
            {
                AdditionalCaseCoolerSlots[0].gameObject.SetActive(true);
            }
            if (CASEPart.topCooler)
            {
                AdditionalCaseCoolerSlots[2].gameObject.SetActive(true);
            }
            if (SlotsInfo[2].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
            {
                foreach (SlotInfo slot in SlotsInfo)
                {
                    slot.interactable = true;
                }
                // With a motherboard fitted, the case slot is locked. The motherboard itself is
                // locked once any other slot is filled, so parts must come out in reverse order.
                SlotsInfo[6].interactable = false;

				for (int i = 0; i < SlotsInfo.Length; i++)
				{
					if (SlotsInfo[i].transform.GetChild(0).GetComponent<ItemFrame>().item != null && i != 6 && i != 2)
					{
						SlotsInfo[2].interactable = false;
                        break;
					}
				}

                MOBO MOBOPart = (MOBO)SlotsInfo[2].transform.GetChild(0).GetComponent<ItemFrame>().item;
                CASEPart = (PCCASE)SlotsInfo[6].transform.GetChild(0).GetComponent<ItemFrame>().item;

                // A filled slot 18 locks slot 0.
                if (SlotsInfo[18].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
                {
                    SlotsInfo[0].interactable = false;
                }

                foreach (GameObject additional in AdditionalRAMSlots)
                {
                    additional.SetActive(false);
                }
                // Each extra-slot count subtracts one because the base slot already counts as one.
                // For example, 4 DIMMs show 3 extra RAM slots.
                for (int i = 0; i < (MOBOPart.DIMMs - 1); i++)
                {
                    AdditionalRAMSlots[i].SetActive(true);
                }
                foreach (SlotInfo additional in AdditionalDATASlots)
                {
                    additional.gameObject.SetActive(false);
                    additional.interactable = false;
                }

				// Data slots are shown by the case's capacity but enabled by the motherboard's
				// SATA count. For example, a case supporting 4 with 2 SATA shows 3 extra slots,
				// and only the first can be used.
				for (int i = 0; i < (CASEPart.supportedDATACount - 1); i++)
				{
                    AdditionalDATASlots[i].gameObject.SetActive(true);
				}

				for (int i = 0; i < (MOBOPart.SATACount - 1); i++)
				{
					AdditionalDATASlots[i].interactable = true;
				}

                if (AllItems.instance.debug)
                {
                    Debug.Log("pc" + pcID);
                }
				// Slot 18 opens only when slot 0 holds a part and slots 25 to 27 are all empty.
				if (AllItems.instance.PartInSlotNotNull(pcID, 0))
                {
                    SlotsInfo[18].interactable = true;
                }
                else
                {
    				SlotsInfo[18].interactable = false;
                }

                if(AllItems.instance.PartInSlotNotNull(pcID, 25) || AllItems.instance.PartInSlotNotNull(pcID, 26) || AllItems.instance.PartInSlotNotNull(pcID, 27))
                {
                    SlotsInfo[18].interactable = false;
                }
				
				foreach (SlotInfo additional in AdditionalGPUSlots)
				{
					additional.gameObject.SetActive(false);
                    additional.interactable = false;
				}

				// Extra GPU slots are shown by the PCIx count but enabled only by the Ways of the
				// item in slot 18.
				for (int i = 0; i < (MOBOPart.PCIx - 1); i++)
				{
					AdditionalGPUSlots[i].gameObject.SetActive(true);
				}

                if(SlotsInfo[18].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
                {
                    BRIDGE BRIDGEPart = (BRIDGE)SlotsInfo[18].transform.GetChild(0).GetComponent<ItemFrame>().item;
                    for (int i = 0; i < (BRIDGEPart.Ways - 1); i++)
                    {
                        AdditionalGPUSlots[i].interactable = true;
                    }
                }
            }
            else
            {
                // Without a motherboard, RAM and GPU extras are hidden, and data slots are shown
                // by case capacity but left unusable.
                CASEPart = (PCCASE)SlotsInfo[6].transform.GetChild(0).GetComponent<ItemFrame>().item;
                foreach (GameObject additional in AdditionalRAMSlots)
                {
                    additional.SetActive(false);
                }

				foreach (SlotInfo additional in AdditionalDATASlots)
				{
					additional.gameObject.SetActive(false);
					additional.interactable = false;
				}

				for (int i = 0; i < (CASEPart.supportedDATACount - 1); i++)
				{
					AdditionalDATASlots[i].gameObject.SetActive(true);
				}

                foreach (SlotInfo additional in AdditionalGPUSlots)
				{
					additional.gameObject.SetActive(false);
				}
            }
        }
        else
        {
            // With no case, only the data extras are hidden here.
            foreach (SlotInfo additional in AdditionalDATASlots)
			{
				additional.gameObject.SetActive(false);
			}
        }

        for (int i = 0; i < SlotsInfo.Length; i++)
		{
            SlotsInfo[i].RefreshSlotStatus();
		}
    }
}
