/*
 * Skin item asset with an extra BTCPrice beside the base prices.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "SKIN", menuName = "Inventory/Item/SKIN")]
public class SKIN : Item
{
    public int BTCPrice;
}
