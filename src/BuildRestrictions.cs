/*
 * Marks inventory part buttons as insertable or blocked while a PC is assembled, by setting each
 * part component's Insertable flag and tinting its Button with BlockedColor or NormalColor.
 * CheckAvailableParts is the main entry. It first resets the tracked lists through ReApplyParts,
 * then blocks motherboards unless UIScript.Slot[12] has exactly three children. It then either
 * blocks the remaining part lists through DisableParts or filters CPUs and RAM against a given
 * MotherboardInfo, depending on whether UIScript.Slot[3] has exactly three children. Part
 * components are read from child index 1 of each slot, except in the CPU socket check.
 */
using UnityEngine.UI;
using UnityEngine;

public class BuildRestrictions : MonoBehaviour {
    public GameObject test;

    public UiManager UIScript;

    /// <summary>
    /// Each slot array is filled in the inspector, and every element is expected to carry a Button.
    /// For the typed lists, the element's child at index 1 must hold that list's info component,
    /// since the loops below read it there.
    /// </summary>
    public GameObject[] CPUInventorySlot;
    public GameObject[] RAMInventorySlot;
    public GameObject[] MOBOInventorySlot;
    public GameObject[] GPUInventorySlot;
    public GameObject[] DATAInventorySlot;
    public GameObject[] PSUInventorySlot;
    public GameObject[] CaseInventorySlot;

    /// <summary>
    /// BlockedColor marks a button whose part cannot be inserted now, and NormalColor marks one
    /// that can. Every loop sets both the normal and the highlighted colour, so the tint stays the
    /// same while the pointer is over the button.
    /// </summary>
    public Color BlockedColor;
    public Color NormalColor;

    /// <summary>
    /// Acts on the motherboard list only. When UIScript.Slot[12] does not hold exactly three
    /// children, every motherboard is blocked; otherwise every one is made insertable and
    /// normal-coloured again, and the other lists are left as they are.
    /// </summary>
    public void CheckAvailableMobos()
    {
        if (UIScript.Slot[12].transform.childCount != 3)
        {
            Debug.Log(MOBOInventorySlot.Length);
            for (int i = 0; i < MOBOInventorySlot.Length; i++)
            {
                MOBOInventorySlot[i].transform.GetChild(1).GetComponent<MotherboardInfo>().Insertable = false;
                // Button.colors hands back a ColorBlock struct, so the edited copy has to be
                // assigned back to the button or the change is lost. Every loop below uses the
                // same read, edit and write-back pattern.
                ColorBlock colors = MOBOInventorySlot[i].GetComponent<Button>().colors;
                colors.normalColor = BlockedColor;
                colors.highlightedColor = BlockedColor;
                MOBOInventorySlot[i].GetComponent<Button>().colors = colors;
            }
        }
        else
        {
            for (int i = 0; i < MOBOInventorySlot.Length; i++)
            {
                MOBOInventorySlot[i].transform.GetChild(1).GetComponent<MotherboardInfo>().Insertable = true;
                ColorBlock colors = MOBOInventorySlot[i].GetComponent<Button>().colors;
                colors.normalColor = NormalColor;
                colors.highlightedColor = NormalColor;
                MOBOInventorySlot[i].GetComponent<Button>().colors = colors;
            }
        }
    }


    /// <summary>
    /// The two child-count checks on UIScript.Slot[12] and UIScript.Slot[3] decide which
    /// restrictions apply. The MotherboardInfo argument is dereferenced only when Slot[3] has
    /// exactly three children, so it must be non-null in that case.
    /// </summary>
    public void CheckAvailableParts(MotherboardInfo MotherboardInfo, string test)
    {
        // Resetting first is what lets the checks below only ever block. CheckAvailableCPUs and
        // CheckAvailableRAMs set Insertable to false on a mismatch but never back to true, so
        // without this reset a part blocked for an earlier motherboard would stay blocked.
        ReApplyParts();
        if (UIScript.Slot[12].transform.childCount != 3)
        {
            for (int i = 0; i < MOBOInventorySlot.Length; i++)
            {
               MOBOInventorySlot[i].transform.GetChild(1).GetComponent<MotherboardInfo>().Insertable = false;
                ColorBlock colors = MOBOInventorySlot[i].GetComponent<Button>().colors;
                colors.normalColor = BlockedColor;
                colors.highlightedColor = BlockedColor;
                MOBOInventorySlot[i].GetComponent<Button>().colors = colors;
            }
        }
        // When Slot[3] does not have three children, CPU, RAM, GPU, data and PSU entries are all
        // blocked. Otherwise GPU, data and PSU entries keep the insertable state from
        // ReApplyParts, and only CPUs and RAM are filtered against the board.
        if (UIScript.Slot[3].transform.childCount != 3)
        {
            DisableParts();
        }
        else
        {
            CheckAvailableCPUs(MotherboardInfo);
            CheckAvailableRAMs(MotherboardInfo);
        }
    }

    /// <summary>
    /// Compares each CPU's Socket string with the board's CPUSocket. Besides an exact match, four
    /// pairs pass: CPU "AM3" on board "AM2+", "AM2+" on "AM2", "AM2" on "AM2+" and "AM3+" on "AM3".
    /// For example, an "AM3" CPU on an "AM2+" board passes, while an "AM2+" CPU on an "AM3" board
    /// matches no branch and is blocked.
    /// </summary>
    void CheckAvailableCPUs(MotherboardInfo MotherboardInfo)
    {
        ProcessorInfo ProcessorInfo;
        for (int i = 0; i < CPUInventorySlot.Length; i++)
        {
            // Unlike the other loops, this one finds ProcessorInfo by searching the slot's
            // hierarchy instead of taking child index 1, so it uses the first ProcessorInfo found
            // there.
            ProcessorInfo = CPUInventorySlot[i].GetComponentInChildren<ProcessorInfo>();
            bool worked = false;
            if (ProcessorInfo.Socket == MotherboardInfo.CPUSocket)
            {
                worked = true;
            }  
            else if (ProcessorInfo.Socket == "AM3" && MotherboardInfo.CPUSocket == "AM2+")
            {
                worked = true;
            }
            else if (ProcessorInfo.Socket == "AM2+" && MotherboardInfo.CPUSocket == "AM2")
            {
                worked = true;
            }
            else if (ProcessorInfo.Socket == "AM2" && MotherboardInfo.CPUSocket == "AM2+")
            {
                worked = true;
            }
            else if (ProcessorInfo.Socket == "AM3+" && MotherboardInfo.CPUSocket == "AM3")
            {
                worked = true;
            }

            // A passing CPU is only recoloured; its Insertable flag keeps whatever value
            // ReApplyParts gave it.
            if (worked) {
                ColorBlock colors = CPUInventorySlot[i].GetComponent<Button>().colors;
                colors.normalColor = NormalColor;
                colors.highlightedColor = NormalColor;
                CPUInventorySlot[i].GetComponent<Button>().colors = colors;

            }

            else
            {
                ProcessorInfo.Insertable = false;
                ColorBlock colors = CPUInventorySlot[i].GetComponent<Button>().colors;
                colors.normalColor = BlockedColor;
                colors.highlightedColor = BlockedColor;
                CPUInventorySlot[i].GetComponent<Button>().colors = colors;
            }
        }
    }

    /// <summary>
    /// A RAM entry keeps its insertable state only when its Type equals the board's DIMMType, and
    /// any difference blocks it. Like the CPU check, a match recolours the button but does not set
    /// Insertable to true.
    /// </summary>
    void CheckAvailableRAMs(MotherboardInfo MotherboardInfo)
    {
        RAMInfo RAMInfo;
        for (int i = 0; i < RAMInventorySlot.Length; i++)
        {
            RAMInfo = RAMInventorySlot[i].transform.GetChild(1).GetComponent<RAMInfo>();
            if (RAMInfo.Type != MotherboardInfo.DIMMType)
            {
                RAMInfo.Insertable = false;
                ColorBlock colors = RAMInventorySlot[i].GetComponent<Button>().colors;
                colors.normalColor = BlockedColor;
                colors.highlightedColor = BlockedColor;
                RAMInventorySlot[i].GetComponent<Button>().colors = colors;

            }
            else
            {
                ColorBlock colors = RAMInventorySlot[i].GetComponent<Button>().colors;
                colors.normalColor = NormalColor;
                colors.highlightedColor = NormalColor;
                RAMInventorySlot[i].GetComponent<Button>().colors = colors;
            }
        }
    }

    /// <summary>
    /// Makes motherboard, CPU, RAM, GPU, data and PSU entries insertable and normal-coloured.
    /// CaseInventorySlot is not part of this reset.
    /// </summary>
    public void ReApplyParts()
    {
        for (int i = 0; i < MOBOInventorySlot.Length; i++)
        {
            MOBOInventorySlot[i].transform.GetChild(1).GetComponent<MotherboardInfo>().Insertable = true;
            ColorBlock colors = MOBOInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = NormalColor;
            colors.highlightedColor = NormalColor;
            MOBOInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < CPUInventorySlot.Length; i++)
        {
            CPUInventorySlot[i].transform.GetChild(1).GetComponent<ProcessorInfo>().Insertable = true;
            ColorBlock colors = CPUInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = NormalColor;
            colors.highlightedColor = NormalColor;
            CPUInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < RAMInventorySlot.Length; i++)
        {
            RAMInventorySlot[i].transform.GetChild(1).GetComponent<RAMInfo>().Insertable = true;
            ColorBlock colors = RAMInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = NormalColor;
            colors.highlightedColor = NormalColor;
            RAMInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < GPUInventorySlot.Length; i++)
        {
            GPUInventorySlot[i].transform.GetChild(1).GetComponent<GraphicsCardInfo>().Insertable = true;
            ColorBlock colors = GPUInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = NormalColor;
            colors.highlightedColor = NormalColor;
            GPUInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < DATAInventorySlot.Length; i++)
        {
            DATAInventorySlot[i].transform.GetChild(1).GetComponent<DATAInfo>().Insertable = true;
            ColorBlock colors = DATAInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = NormalColor;
            colors.highlightedColor = NormalColor;
            DATAInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < PSUInventorySlot.Length; i++)
        {
            PSUInventorySlot[i].transform.GetChild(1).GetComponent<PSUInfo>().Insertable = true;
            ColorBlock colors = PSUInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = NormalColor;
            colors.highlightedColor = NormalColor;
            PSUInventorySlot[i].GetComponent<Button>().colors = colors;
        }

    }

    /// <summary>
    /// Only tints the given list's buttons with BlockedColor; the Insertable flags of those parts
    /// are left as they are.
    /// </summary>
    void Disable(GameObject[] InventorySlot, int type)
    {
        for (int i = 0; i < InventorySlot.Length; i++)
        {
            ColorBlock colors = InventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = BlockedColor;
            colors.highlightedColor = BlockedColor;
            InventorySlot[i].GetComponent<Button>().colors = colors;
        }
    }

    /// <summary>
    /// Blocks CPU, RAM, GPU, data and PSU entries, both flag and colour. Motherboards and cases are
    /// not touched, which is why CheckAvailableParts blocks motherboards separately through its
    /// Slot[12] check.
    /// </summary>
    public void DisableParts()
    {
        for (int i = 0; i < CPUInventorySlot.Length; i++)
        {
            CPUInventorySlot[i].transform.GetChild(1).GetComponent<ProcessorInfo>().Insertable = false;
            ColorBlock colors = CPUInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = BlockedColor;
            colors.highlightedColor = BlockedColor;
            CPUInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < RAMInventorySlot.Length; i++)
        {
            RAMInventorySlot[i].transform.GetChild(1).GetComponent<RAMInfo>().Insertable = false;
            ColorBlock colors = RAMInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = BlockedColor;
            colors.highlightedColor = BlockedColor;
            RAMInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < GPUInventorySlot.Length; i++)
        {
            GPUInventorySlot[i].transform.GetChild(1).GetComponent<GraphicsCardInfo>().Insertable = false;
            ColorBlock colors = GPUInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = BlockedColor;
            colors.highlightedColor = BlockedColor;
            GPUInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < DATAInventorySlot.Length; i++)
        {
            DATAInventorySlot[i].transform.GetChild(1).GetComponent<DATAInfo>().Insertable = false;
            ColorBlock colors = DATAInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = BlockedColor;
            colors.highlightedColor = BlockedColor;
            DATAInventorySlot[i].GetComponent<Button>().colors = colors;
        }
        for (int i = 0; i < PSUInventorySlot.Length; i++)
        {
            PSUInventorySlot[i].transform.GetChild(1).GetComponent<PSUInfo>().Insertable = false;
            ColorBlock colors = PSUInventorySlot[i].GetComponent<Button>().colors;
            colors.normalColor = BlockedColor;
            colors.highlightedColor = BlockedColor;
            PSUInventorySlot[i].GetComponent<Button>().colors = colors;
        }

    }
}
