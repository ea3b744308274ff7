using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Simple class where game objects can be assigned. Then it is easier to access them, because this script is in all scenes.
/// </summary>
public class AsignGameObjects : MonoBehaviour {

    /// <summary>
    /// Obj_1 and Obj_2 are set in the editor and read by other scripts.
    /// </summary>
    public GameObject Obj_1;    //Assigned in Editor
    public GameObject Obj_2;
    

}
