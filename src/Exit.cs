/*
 * Each public method loads one fixed scene by build index through SceneManager.LoadScene, which
 * replaces the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Exit : MonoBehaviour {


    public void Eshop()
    {
        SceneManager.LoadScene(4);
    }

    public void EMail()
    {
        SceneManager.LoadScene(5);
    }

    public void Events()
    {
        SceneManager.LoadScene(6);
    }

    public void DarkWeb()
    {
        SceneManager.LoadScene(7);
    }

    public void MainLoad()
    {
        SceneManager.LoadScene(0);
    }

}
