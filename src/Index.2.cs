using UnityEngine;

/// <summary>
/// Catalogue index of a case prefab or spawned case (cases have no part-info component).
/// </summary>
public class Index : MonoBehaviour
{
    public int index;
    public bool Insertable = true;
}
