/*
 * Storage drive item asset that adds capacity, speed, type and a second view sprite to Item.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "DATA", menuName = "Inventory/Item/DATA")]
public class DATA : Item {
    public bool StorageInGB;
    public float Speed;

    public string Type;
    public int Storage;
    public Sprite OtherViewSprite;
}
