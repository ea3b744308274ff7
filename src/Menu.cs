/*
 * Moves the attached menu panel through three local positions, then loads scene index 1; buttons
 * also open external pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    private bool next=false;
    private bool nextN = false;
    private Vector3 pabaiga = new Vector3(0f, -283f, 0f);
    private Vector3 vidurys = new Vector3(0f, 35f, 0f);
    private Vector3 pradzia = new Vector3(0f, 45f, 0f);
    private void Update()
    {
        // First stage: move fast toward pradzia until the slow stage has begun.
        if (transform.localPosition != pradzia && !next) {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, pradzia, 700.0f * Time.deltaTime);
        }
        // && binds before ||, so this runs at pradzia or while next is set and nextN is not, and
        // next keeps the slow drift going after the panel leaves pradzia.
        if (transform.localPosition == pradzia || next && !nextN) {
            next = true;
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, vidurys,10.0f * Time.deltaTime);
        }
        if(transform.localPosition == vidurys) {
            nextN = true;
        }
        // MoveTowards lands exactly on its target, so the equality checks succeed: once at vidurys
        // the panel slides to pabaiga, and arriving there loads the scene.
        if (nextN) {
            transform.localPosition = Vector2.MoveTowards(transform.localPosition, pabaiga, 700.0f*Time.deltaTime);
        }
        if(transform.localPosition == pabaiga){
            SceneManager.LoadScene(1);
        }
    }
    public void Facebook(){
        Application.OpenURL("https://www.facebook.com/StudioPage/?fref=ts");
    }
    public void Twitter(){
        Application.OpenURL("https://twitter.com/StudioPage");
    }
    public void TALNEZO(){
        Application.OpenURL("http://www.studio.example/");
    }
}
