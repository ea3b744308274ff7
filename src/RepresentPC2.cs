/*
 * Draws a layered picture of one PC from the items stored in its slots. ReloadPC first calls
 * TurnOffPrevious to hide every layer, then rebuilds the picture only when slot 2 holds a
 * motherboard. The motherboard's index picks which CPU socket, upper socket, RAM group and GPU
 * object to show. Each shown layer then gets a sprite looked up in ItemPrefabs by the index of the
 * item in the matching slot. A slot counts as empty when it is null or its item has type -1.
 */
using UnityEngine;
using UnityEngine.UI;

public class RepresentPC2 : MonoBehaviour
{
    public Image CaseL;
    public Image CaseH;
    public Image CaseP;
    public Image Motherboard;
    public Image Skin;

    /// <summary>
    /// ReloadPC indexes CPUSockets with values up to 9 and SocketsUP with values up to 4, so these
    /// arrays need at least ten and five entries.
    /// </summary>
    public GameObject[] CPUSockets;
    public GameObject[] SocketsUP;

    /// <summary>
    /// RAMs is indexed from 0 to 3, and each entry needs at least six children because both methods
    /// address children 0 to 5. GPUs is indexed with 0 or 1.
    /// </summary>
    public GameObject[] RAMs;
    public GameObject[] DATAs;
    public GameObject[] GPUs;

    /// <summary>
    /// ReloadPC takes a parameter with the same name, and inside that method the parameter hides
    /// this field.
    /// </summary>
    private ItemPrefabs ItemPrefs;
    public Sprite EmptySprite;

    /// <summary>
    /// selectedPC is the row of AllItems.instance.ItemsInSlots to draw. From the sprites they feed,
    /// slot 0 holds the GPU, slot 2 the motherboard, slot 5 the CPU, slot 6 the case, slot 12 the
    /// skin, and slots 1 and 7 to 11 the RAM.
    /// </summary>
    public void ReloadPC(int selectedPC, ItemPrefabs ItemPrefs)
    {
        // Hiding everything first stops parts from the PC drawn before from staying visible when
        // this PC lacks them.
        TurnOffPrevious();

        // Every layer depends on the motherboard, so with no motherboard the whole picture stays
        // hidden.
        if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type != -1)
        {
            // The `as` cast gives null when slot 6 holds something other than a PCCASE, and the
            // case layers are then hidden.
            PCCASE cs = AllItems.instance.ItemsInSlots[selectedPC][6] as PCCASE;
            bool hasCase = cs != null && cs.type != -1;
            CaseL.gameObject.SetActive(hasCase);
            CaseH.gameObject.SetActive(hasCase);
            CaseP.gameObject.SetActive(hasCase);

            if (hasCase)
            {
                CaseL.sprite = cs.sprite;
                CaseH.sprite = cs.spriteFront;
                CaseP.sprite = cs.spritePanel;
            }

            // 100 marks "no upper socket". For example, index 2 gives SocketI 8 and SocketUp 3,
            // while index 33 gives SocketI 1 and leaves SocketUp at 100. An index not listed keeps
            // socket 0 and no upper socket.
            int SocketI = 0;
            int SocketUp = 100;
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1: SocketI = 6; SocketUp = 1; break;
                case 2: case 18: SocketI = 8; SocketUp = 3; break;
                case 3: case 6: case 9: case 12: case 14: case 15: case 16: case 17: case 19: case 20: case 43: SocketI = 6; SocketUp = 1; break;
                case 4: case 8: case 11: SocketI = 7; SocketUp = 2; break;
                case 5: case 13: case 22: SocketI = 5; SocketUp = 0; break;
                case 7: case 10: case 21: case 23: case 24: case 25: case 26: case 45: SocketI = 9; SocketUp = 4; break;
                case 27: case 29: case 31: case 36: SocketI = 0; break;
                case 28: case 35: case 37: case 39: SocketI = 0; break;
                case 30: case 32: case 41: SocketI = 2; break;
                case 33: SocketI = 1; break;
                case 34: SocketI = 2; break;
                case 38: case 40: case 42: case 44: SocketI = 3; break;
            }
            // The socket is shown even when no CPU is installed. In that case its sprite keeps
            // whatever it was set to last.
            CPUSockets[SocketI].gameObject.SetActive(true);
            if (AllItems.instance.ItemsInSlots[selectedPC][5] != null && AllItems.instance.ItemsInSlots[selectedPC][5].type != -1)
            {
                CPUSockets[SocketI].GetComponent<Image>().sprite = ItemPrefs.CPUPrefabs[AllItems.instance.ItemsInSlots[selectedPC][5].index].GetComponent<Image>().sprite;
            }
            // Upper sockets are only shown for motherboard indexes that set SocketUp, which is the
            // cases before 27.
            if (SocketUp != 100)
            {
                SocketsUP[SocketUp].gameObject.SetActive(true);
            }
            // PrefabI chooses which RAM group to show. For example, motherboard index 4 gives
            // group 2, and index 28 gives group 3.
            int PrefabI = 0;
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1: PrefabI = 1; break;
                case 2: case 18: PrefabI = 3; break;
                case 3: case 6: case 9: case 12: case 14: case 15: case 16: case 17: case 19: case 20: case 43: PrefabI = 1; break;
                case 4: case 8: case 11: PrefabI = 2; break;
                case 5: case 13: case 22: PrefabI = 0; break;
                case 7: case 10: case 21: case 23: case 24: case 25: case 26: case 45: PrefabI = 1; break;
                case 27: case 29: case 31: case 36: PrefabI = 2; break;
                case 28: case 35: case 37: case 39: PrefabI = 3; break;
                case 30: case 32: case 41: PrefabI = 3; break;
                case 33: PrefabI = 0; break;
                case 34: PrefabI = 1; break;
                case 38: case 40: case 42: case 44: PrefabI = 1; break;
            }

            //MEMORY SPRITE STARTPOINTS

            RAMs[PrefabI].gameObject.SetActive(true);
            
            // RAM slots 1, 7, 8, 9, 10 and 11 fill children 0 to 5 of the chosen group in that
            // order. Each filled stick uses the side-view sprite from its prefab's RAMInfo.
            if (AllItems.instance.ItemsInSlots[selectedPC][1] != null && AllItems.instance.ItemsInSlots[selectedPC][1].type != -1)
            {   
                RAMs[PrefabI].transform.GetChild(0).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][1].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[PrefabI].transform.GetChild(0).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1)
            {
                RAMs[PrefabI].transform.GetChild(1).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][7].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[PrefabI].transform.GetChild(1).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1)
            {
                RAMs[PrefabI].transform.GetChild(2).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][8].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[PrefabI].transform.GetChild(2).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1)
            {
                RAMs[PrefabI].transform.GetChild(3).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][9].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[PrefabI].transform.GetChild(3).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1)
            {
                RAMs[PrefabI].transform.GetChild(4).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][10].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[PrefabI].transform.GetChild(4).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1)
            {
                RAMs[PrefabI].transform.GetChild(5).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][11].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[PrefabI].transform.GetChild(5).gameObject.SetActive(true);
            }

            // Only motherboard indexes 5, 13, 22 and 33, and any index not listed, choose GPU
            // object 0. Every other listed index chooses object 1.
            int GPUI = 0;
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1: GPUI = 1; break;
                case 2: case 18: GPUI = 1; break;
                case 3: case 6: case 9: case 12: case 14: case 15: case 16: case 17: case 19: case 20: case 43: GPUI = 1; break;
                case 4: case 8: case 11: GPUI = 1; break;
                case 5: case 13: case 22: GPUI = 0; break;
                case 7: case 10: case 21: case 23: case 24: case 25: case 26: case 45: GPUI = 1; break;
                case 27: case 29: case 31: case 36: GPUI = 1; break;
                case 28: case 35: case 37: case 39: GPUI = 1; break;
                case 30: case 32: case 41: GPUI = 1; break;
                case 33: GPUI = 0; break;
                case 34: GPUI = 1; break;
                case 38: case 40: case 42: case 44: GPUI = 1; break;
            }

            // As with the CPU socket, the GPU object is shown even when it is empty. Its sprite is
            // replaced only when slot 0 holds a card.
            GPUs[GPUI].gameObject.SetActive(true);
            if (AllItems.instance.ItemsInSlots[selectedPC][0] != null && AllItems.instance.ItemsInSlots[selectedPC][0].type != -1)
            {
                GPUs[GPUI].GetComponent<Image>().sprite = ItemPrefs.GPUPrefabs[AllItems.instance.ItemsInSlots[selectedPC][0].index].GetComponent<GraphicsCardInfo>().OtherViewSprite;
            }

            // The motherboard image comes from MOBOPrefabs at the same index that chose the
            // socket, RAM and GPU layout above.
            if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type != -1)
            {
                Motherboard.gameObject.SetActive(true);
                Motherboard.sprite = ItemPrefs.MOBOPrefabs[AllItems.instance.ItemsInSlots[selectedPC][2].index].GetComponent<Image>().sprite;
            }
            // The skin uses the sprite stored on the slot-12 item itself, not a prefab lookup.
            if (AllItems.instance.ItemsInSlots[selectedPC][12] != null && AllItems.instance.ItemsInSlots[selectedPC][12].type != -1)
            {
                Skin.gameObject.SetActive(true);
                Skin.sprite = AllItems.instance.ItemsInSlots[selectedPC][12].sprite;
            }
        }
    }

    /// <summary>
    /// Hides every layer ReloadPC can show but leaves sprites unchanged. Each RAM object must have
    /// at least six children, or GetChild throws.
    /// </summary>
    private void TurnOffPrevious()
    {
        foreach (GameObject r in RAMs)
        {
            for (int i = 0; i < 6; i++)
            {
                // Only the RAM children are hidden here, while the RAM group objects themselves
                // are not deactivated.
                r.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        foreach (GameObject s in CPUSockets)
        {
            s.SetActive(false);
        }
        foreach (GameObject s in SocketsUP)
        {
            s.SetActive(false);
        }
        foreach (GameObject gp in GPUs)
        {
            gp.SetActive(false);
        }
        // The case layers are hidden here as well, so they stay hidden whenever ReloadPC finds no
        // motherboard.
        Motherboard.gameObject.SetActive(false);
        CaseL.gameObject.SetActive(false);
        CaseH.gameObject.SetActive(false);
        CaseP.gameObject.SetActive(false);
        Skin.gameObject.SetActive(false);
    }
}
