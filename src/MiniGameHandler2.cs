/*
 * Runs a reaction mini-game: after a countdown, one of nine tiles turns red. Each press is scored
 * by whether it hit the red tile and how fast, and then a new red tile is picked. Once the press
 * count reaches maxPresses, the score goes to Benchmark as BoostScore and the panel hides.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class MiniGameHandler2 : MonoBehaviour
{
    public GameObject[] Objects;
    /// <summary>
    /// Lies outside the 0–8 tile range, so the first GenerateNew recolors every tile and accepts
    /// any pick.
    /// </summary>
    private int redIndex = 100;
    public Color RedColor;
    public Color NormalColor;
    public Color GreenColor;
    public Color OrangeColor;
    public Color BlackColor;
    public Color VeryBlackColor;
    public int score = 0;
    public int maxPresses;
    private int countPresses = 0;
    private float countdownTimeLeft = 3.0f;
    private float genTime;
    public Text CountDowntxt;
    public Text ScoreTxt;
    private bool startCountdown = false;
    public Benchmark BenchScript;

    void Start()
    {
        StartMiniGame();
    }
    // Update is called once per frame
    public void Update()
    {
        if (startCountdown)
        {
            countdownTimeLeft -= Time.deltaTime;
            // Casting truncates, so the label shows 2, then 1, and switches to GO once less than
            // one second remains.
            CountDowntxt.text = ((int)countdownTimeLeft) + "";
            if ((int)countdownTimeLeft == 0)
            {
                CountDowntxt.text = "GO";
                startCountdown = false;
                GenerateNew();
                CountDowntxt.transform.parent.GetComponent<xyScaleAnim>().GoBack();
            }
        }
    }
    public void StartMiniGame()
    {
        CountDowntxt.transform.parent.GetComponent<xyScaleAnim>().GoForward();
        startCountdown = true;
    }
    private void GenerateNew()
    {
        for (int i = 0; i < Objects.Length; i++)
        {
            // The previous red tile is skipped, so the feedback color from the last press stays
            // visible for a round.
            if (i != redIndex)
                Objects[i].GetComponent<Image>().color = NormalColor;
        }
        int LastRed = redIndex;
        while (redIndex == LastRed)
        {
            redIndex = UnityEngine.Random.Range(0, 9);
        }
        Objects[redIndex].GetComponent<Image>().color = RedColor;

        genTime = Time.fixedUnscaledTime;
    }


    public void Pressed(int index)
    {
        float pressTime = Time.fixedUnscaledTime;
        // The counter rises before the check, so the maxPresses-th press only ends the game; with
        // maxPresses 10, nine presses are scored.
        countPresses++;
        if (countPresses < maxPresses)
        {
            if (index == redIndex)
            {
                // Time since the tile lit: under 0.5 s gives +20, under 0.7 s gives +10, and
                // slower gives −5.
                if(pressTime - genTime < 0.5f)
                {
                    score += 20;
                    Objects[redIndex].GetComponent<Image>().color = GreenColor;
                }
                else if (pressTime - genTime < 0.7)
                {
                    score += 10;
                    Objects[redIndex].GetComponent<Image>().color = OrangeColor;
                }
                else
                {
                    score -= 5;
                    Objects[redIndex].GetComponent<Image>().color = BlackColor;
                }
                if (AllItems.instance.debug)
                {
                    Debug.Log(pressTime - genTime);
                }
            }
            else
            {
                score -= 10;
                // A miss costs 10. The pressed tile becomes the one kept dark by the next
                // GenerateNew, and the new red tile avoids it.
                redIndex = index;
                Objects[redIndex].GetComponent<Image>().color = VeryBlackColor;
            }
            GenerateNew();

        }
        else
        {
            EndMiniGame();
        }
        ScoreTxt.text = "Score: " + score;
    }
    private void EndMiniGame()
    {
        BenchScript.BoostScore = score;
        BenchScript.BoostFinished(0);
        this.gameObject.SetActive(false);
    }
}
