/*
 * In the scene with build index 4 only, Start writes "Shipping N days" into the Text on the
 * parent's child at index 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Shipping : MonoBehaviour
{
	public int howLong;
	
	private Text howLongText;
    // Use this for initialization
    void Start()
    {
    	if(SceneManager.GetActiveScene().buildIndex == 4)
    	{
    		howLongText = gameObject.transform.parent.GetChild(3).GetComponent<Text>();
			howLongText.text = "Shipping " + howLong + " days";
    	}
    }


}
