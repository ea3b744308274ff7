/*
 * Moves a paddle by speed each physics step and reverses it at Border colliders. StopNow freezes
 * it and rates how close to the vertical center it stopped.
 */
using UnityEngine;

public class PaddleScript : MonoBehaviour {
    private Rigidbody2D rb;
    public float speed;
    public bool MoveUp;
    public bool Stop = false;
    public int score = 1;
    // Use this for initialization
    void Start () {
        rb = gameObject.GetComponent<Rigidbody2D>();
    }
	
	// Update is called once per frame
	void FixedUpdate () {
        if (!Stop)
        {
            if(MoveUp)
                this.gameObject.transform.Translate(new Vector2(0, speed));
            if(!MoveUp)
                this.gameObject.transform.Translate(new Vector2(0, -speed));
        }
	}
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Border")
        {
            // The paddle's own side of zero decides the bounce: above center turns it down, below
            // turns it up.
            if (this.gameObject.transform.localPosition.y > 0)
            {
                MoveUp = false;
            }
        }
        if (coll.gameObject.tag == "Border")
        {
            if (this.gameObject.transform.localPosition.y < 0)
            {
                MoveUp = true;
            }
        }
    }
    public void StopNow()
    {
        Stop = true;
        float yCoord = this.transform.localPosition.y;
        // Within 11 of local y 0 rates 1, within 33 rates 2, and beyond rates 3; for example, y =
        // −20 rates 2.
        if(yCoord <= 11 && yCoord >= -11)
        {
            score = 1;//green
        }
        else if(yCoord <= 33 && yCoord >= -33)
        {
            score = 2;//orange
        }
        else
        {
            score = 3;//red
        }
    }
}
