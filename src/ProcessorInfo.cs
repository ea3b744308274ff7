using UnityEngine;

/// <summary>
/// CPU stats on a part prefab or a spawned part, copied from a CPU item.
/// </summary>
public class ProcessorInfo : MonoBehaviour
{
    public bool Hyperthreading;
    public bool TurboBoost;
    public bool K;
    public bool T;
    public int Cores;
    public int PowerConsumption;
    /// <summary>In GHz, like CPU.ClockSpeed.</summary>
    public double ClockSpeed;
    public string Socket;
    public int Index;
    public bool Insertable = true;
}
