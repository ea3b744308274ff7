using UnityEngine;

/// <summary>
/// Power supply stats on a part prefab or a spawned part; MaximumPower is the PSU item's power.
/// </summary>
public class PSUInfo : MonoBehaviour
{
    public int MaximumPower;
    public int Index;
    public bool Insertable = true;
}
