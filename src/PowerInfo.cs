using UnityEngine;

/// <summary>
/// Power draw in watts of a part prefab or spawned part, and whether it is enhanced.
/// </summary>
public class PowerInfo : MonoBehaviour
{
    public int Power;
    public bool Enhanced;
}
