/*
 * Get opens a fixed store page through Application.OpenURL.
 */
using UnityEngine;

public class GetAdvanced : MonoBehaviour {
	public void Get(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ObneVio.PCArchitectAdvanced");
	}
}
