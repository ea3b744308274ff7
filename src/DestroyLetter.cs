/*
 * A component whose DestroyLetters method can be bound to UI events; every shown method body is
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class DestroyLetter: MonoBehaviour {

    private SpawnLetters SpawnLettersScript;

	void Start () {
		
	}
	
	void Update () {
		
	}

    public void DestroyLetters()
    {
    }
}
