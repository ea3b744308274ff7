/*
 * Shows or hides its GameObject once at Start to match AllItems.instance.Lock, inverted when
 * opposite is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectLock : MonoBehaviour {
	public bool opposite;
	void Start () {
		RecheckStatus ();
	}

	void RecheckStatus(){
		if (opposite == false) {
			this.gameObject.SetActive (AllItems.instance.Lock);
		} else {
			this.gameObject.SetActive (!AllItems.instance.Lock);
		}
	}
}
