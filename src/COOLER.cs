/*
 * Cooler item asset, made from the Unity asset menu, that adds heat, airflow and water-cooling
 * fields to Item.
 */
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "COOLER", menuName = "Inventory/Item/COOLER")]
public class COOLER : Item
{
    public int MaxTDP;
    public double TempReduce;
    public double airFlow;
    public Sprite SecondViewSprite;
    public bool WaterCooler = false;



}
