/*
 * CPU item asset; InventoryRestrictions reads only Socket, matching it against the motherboard
 * CPUSocket with a few cross-socket exceptions.
 */
using System;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "CPU", menuName = "Inventory/Item/CPU")]
public class CPU : Item {
    
    public bool Hyperthreading;
    public bool TurboBoost;
    public bool K;
    public bool T;
    public int Cores;
    public double ClockSpeed;
    public double MaxClockSpeed;
    public double cache;
    public string Socket;
}
