/*
 * GPU item asset; its Architecture string is mapped to a brand when bridge and multi-GPU
 * compatibility is checked.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(fileName = "NewItem", menuName = "Inventory/Item/GPU")]
public class GPU : Item {
    public int VRAM;
    public int ClockSpeed;
    public int MaxClockSpeed;
    public int ShaderCores;
    public int Bandwidth;
    public string MemoryType;
    public Sprite OtherViewSprite;

    public string Architecture;
}
