using UnityEngine;

/// <summary>
/// GPU stats on a part prefab or a spawned part, copied from a GPU item.
/// </summary>
public class GraphicsCardInfo : MonoBehaviour
{
    public int VRAM;
    /// <summary>In MHz, like GPU.ClockSpeed.</summary>
    public int ClockSpeed;
    public int ShaderCores;
    public int Bandwidth;
    public string MemoryType;
    public string Architecture;
    public Sprite OtherViewSprite;
    public int Index;
    public int Integrity;
    public bool Insertable = true;
}
