/*
 * Motherboard item asset; InventoryRestrictions copies CPUSocket and DIMMType to filter which CPUs
 * and which RAM can be inserted.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "MOBO", menuName = "Inventory/Item/MOBO")]
public class MOBO : Item
{
    public bool CPUOverclocking;
    public bool DualChannelRAM;

    public string CPUSocket;

    public string DIMMType;
    public int DIMMs;
    public Sprite spriteDIMM;

    public string PCIType;
    public int PCIx;
    public Sprite spritePCI;

    public string SATA;
    public int SATACount;

    public int manufacturer;


}
