/*
 * Bounces a UI object with random pushes. Each collision with a MovingBenchObject-tagged body
 * flips its color, and every second hit (red back to blue) adds another push.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovingBench : MonoBehaviour {
    public Rigidbody2D rb;
    public Color Blue;
    public Color Red;
    public bool isBlue = true;
    // Use this for initialization
    public void Start () {

    }
    public void StartBenchmark()
    {
        // Each axis gets a whole-number force from −10000 to 9999.
        rb.AddForce(new Vector2(UnityEngine.Random.Range(-10000, 10000), UnityEngine.Random.Range(-10000, 10000)));
    }
	void OnCollisionEnter2D(Collision2D collision)
	{
        if (collision.gameObject.tag == "MovingBenchObject")
        {
            if (isBlue)
            {
                this.gameObject.GetComponent<Image>().color = Red;
                isBlue = false;
            }
            else
            {
                rb.AddForce(new Vector2(UnityEngine.Random.Range(-10000, 10000), UnityEngine.Random.Range(-10000, 10000)));
                this.gameObject.GetComponent<Image>().color = Blue;
                isBlue = true;
            }
        }
    }
}
