using UnityEngine;

/// <summary>
/// RAM stats on a part prefab or a spawned part, copied from a RAM item.
/// </summary>
public class RAMInfo : MonoBehaviour
{
    public string Type;
    public int Capacity;
    public int Frequency;
    public Sprite OtherViewSprite;
    public int Index;
    public int Integrity;
    public bool Insertable = true;
}
