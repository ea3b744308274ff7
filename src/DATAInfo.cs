using UnityEngine;

/// <summary>
/// Storage stats on a part prefab or a spawned part, copied from a DATA item.
/// </summary>
public class DATAInfo : MonoBehaviour
{
    public bool StorageInGB;
    public string Type;
    public int Storage;
    public float Speed;
    public Sprite OtherViewSprite;
    public int Index;
    public bool Insertable = true;
}
