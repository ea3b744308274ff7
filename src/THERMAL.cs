/*
 * Thermal item asset that adds one TempReduce value to Item.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "THERMAL", menuName = "Inventory/Item/THERMAL")]
public class THERMAL : Item
{
    public float TempReduce;
}
