/*
 * Case item asset; for type 6 items ItemFrame puts spriteFront and spritePanel on two child
 * images.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "CASE", menuName = "Inventory/Item/CASE")]
public class PCCASE : Item
{
    public Sprite spriteFront;
    public Sprite spritePanel;
    public int supportedDATACount;


    public bool frontCooler;
    public bool backCooler;
    public bool topCooler;
    public double airFlow;
}
