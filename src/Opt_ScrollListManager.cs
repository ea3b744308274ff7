/*
 * Fills a UI container with amount copies of the Slot prefab at start. Starting 15 seconds later,
 * it applies the next entry of Materials to every copy's Image and shows that material's name in
 * indicator. Each call to NextMaterial schedules the next one, so the cycle repeats every 15
 * seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class Opt_ScrollListManager : MonoBehaviour {
    public GameObject Slot;
    public Transform ContetntParent;
    public int amount;
    public Material[] Materials;
    private int materialID;
    public List<GameObject> Slots;
    public Text indicator;

    void Start()
    {
        for (int a = 0; a < amount; a++)
        {
            Slots.Add(Instantiate(Slot, ContetntParent));
            
        }

        Invoke("NextMaterial", 15);
    }

    void NextMaterial()
    {
        // materialID is increased before use, so Materials[0] is applied only after the wrap.
        materialID = (materialID + 1) % Materials.Length;
        indicator.text = Materials[materialID].name;
        // Counts to amount rather than Slots.Count, so Slots must hold at least amount entries.
        for (int a = 0; a < amount; a++)
        {
            Slots[a].GetComponent<Image>().material = Materials[materialID];
        }
        Invoke("NextMaterial", 15);
    }
}
