/*
 * Holds inspector-assigned prefab arrays, one per part category, with no behaviour of its own.
 */
using UnityEngine;

public class itemPrefab : MonoBehaviour
{

    public GameObject[] GPUPrefabs;
    public GameObject[] RAMPrefabs;
    public GameObject[] MOBOPrefabs;
    public GameObject[] PSUPrefabs;
    public GameObject[] DATAPrefabs;
    public GameObject[] CPUPrefabs;
}
