/*
 * Shop part button that plays a click sound and opens its details through one Buying instance,
 * found by name once and shared by all buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class PartButton : MonoBehaviour {
	private static Buying buyScript;
	public AudioSource SoundSource;

	void Start() {
		if (buyScript == null) {
			buyScript = GameObject.Find("StoreBuyer").GetComponent<Buying>();
		}
	}

	public void PartSelected() {
		SoundSource.Play();
		buyScript.SpecInfo(gameObject);
	}
}
