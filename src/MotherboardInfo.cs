using UnityEngine;

/// <summary>
/// Motherboard stats on a part prefab or a spawned part, copied from a MOBO item.
/// </summary>
public class MotherboardInfo : MonoBehaviour
{
    public bool CPUOverclocking;
    public bool DualChannelRAM;
    public string CPUSocket;
    public string DIMMType;
    public int DIMMs;
    public string PCIType;
    public int PCIx;
    public string SATA;
    public int Index;
    public bool Insertable = true;
}
