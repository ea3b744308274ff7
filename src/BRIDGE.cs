/*
 * Bridge item asset; InventoryRestrictions compares its Support string with GPU brands.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "BRIDGE", menuName = "Inventory/Item/BRIDGE")]
public class BRIDGE : Item
{
    public int Ways;
    public string Support;
}
