using UnityEngine;

/// <summary>
/// Row position of a cart button in the old cart's arrays.
/// </summary>
public class index : MonoBehaviour    // dropdown cart indeksai
{
    public int indeksas;

}
