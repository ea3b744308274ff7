using UnityEngine;

/// <summary>
/// Release date of a part prefab, unpacked from the item's yyyymmdd releaseDate.
/// </summary>
public class ReleaseDate : MonoBehaviour
{
    public int year;
    public int month;
    public int day;
}
