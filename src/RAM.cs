/*
 * RAM item asset; its Type must equal the motherboard DIMMType for insertion.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "RAM", menuName = "Inventory/Item/RAM")]
public class RAM : Item {
    
    public string Type;
    public int Capacity;
    public int Frequency;
    public int MaxFrequency;

    public Sprite OtherViewSprite;

}
