/*
 * Holds the prefab arrays for each part type and, in Awake, writes each prefab's array position
 * into its info component's Index, so GPUPrefabs[3] gets Index 3. The loops start at 1 and leave
 * element 0 untouched. The case prefabs and the case sprite arrays are not indexed.
 */
using UnityEngine;
using UnityEngine.UI;
public class ItemPrefabs : MonoBehaviour
{
    //Each type of items prefabs array. (all available in game items)
    public GameObject[] GPUPrefabs;
    public GameObject[] RAMPrefabs;
    public GameObject[] MOBOPrefabs;
    public GameObject[] PSUPrefabs;
    public GameObject[] DATAPrefabs;
    public GameObject[] CPUPrefabs;
    public GameObject[] CasePrefabs;

public Sprite[] CaseH, CaseL, CaseP;
    void Awake()
    {
        //Giving every prefab item unique type index.
        for(int i = 1; i < GPUPrefabs.Length; i++)
        {
            GPUPrefabs[i].GetComponent<GraphicsCardInfo>().Index = i;
        }
        for (int i = 1; i < RAMPrefabs.Length; i++)
        {
            RAMPrefabs[i].GetComponent<RAMInfo>().Index = i;
        }
        for (int i = 1; i < MOBOPrefabs.Length; i++)
        {
            MOBOPrefabs[i].GetComponent<MotherboardInfo>().Index = i;
        }
        for (int i = 1; i < PSUPrefabs.Length; i++)
        {
            PSUPrefabs[i].GetComponent<PSUInfo>().Index = i;
        }
        for (int i = 1; i < DATAPrefabs.Length; i++)
        {
            DATAPrefabs[i].GetComponent<DATAInfo>().Index = i;
        }
        for (int i = 1; i < CPUPrefabs.Length; i++)
        {
            CPUPrefabs[i].GetComponent<ProcessorInfo>().Index = i;
        }
    }

    private void Start()
    {
        // The name is set in Start, so a lookup by this name before Start runs will not match it.
        name = "ItemPrefabs";
    }

    //Just random number method.
    public int GetRandom(int min, int max)
    {
        // Unity's integer Random.Range excludes max: GetRandom(1, 4) returns 1, 2 or 3.
        return Random.Range(min, max);
    }
}
