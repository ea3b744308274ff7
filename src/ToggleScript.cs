/*
 * Each Changed call flips the enabled flag, then shows objectEnabled or objectDisabled to match
 * and hides the other.
 */
using UnityEngine;

public class ToggleScript : MonoBehaviour
{
    public GameObject objectEnabled;
    public GameObject objectDisabled;
    public bool enabled;

    public void Changed() {
        enabled = !enabled;
        if (enabled) {
            objectDisabled.SetActive(false);
            objectEnabled.SetActive(true);
        } else {
            objectDisabled.SetActive(true);
            objectEnabled.SetActive(false);
        }
    }
}
