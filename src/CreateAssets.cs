/*
 * Exposes a public ItemPrefabs field and defines no behaviour of its own.
 */
using UnityEngine;

public class CreateAssets : MonoBehaviour {
	public ItemPrefabs itemPrefs;
}
