/*
 * Scores a timing mini-game. Each screen press stops the next paddle in Paddle order and adds that
 * paddle's rating to bonusScore. After the last paddle, the total goes to Benchmark as BoostScore
 * and the panel hides.
 */
using UnityEngine;
using UnityEngine.UI;
public class MiniGameHandler : MonoBehaviour
{
    public Benchmark BenchScript;
    public GameObject[] Paddle;
    private int paddIndex = 0;
    private int bonusScore = 0;
    public Text bonusScoretxt;
    public Color GreenColor;
    public Color RedColor;
    public Color OrangeColor;

    public void PressedScreen()
    {
        StopPaddle();
        if(paddIndex == Paddle.Length)
        {
            EndMiniGame();
        }
    }

    private void StopPaddle()
    {
        PaddleScript PS = Paddle[paddIndex].GetComponent<PaddleScript>();
        PS.StopNow();
        // Rating 1 gives +20 (green), 2 gives +10 (orange) and 3 gives −10 (red). For example,
        // three paddles rated 1, 2 and 3 total 20.
        switch (PS.score)
        {
            case 1:
                bonusScore += 20;
                PS.gameObject.GetComponent<Image>().color = GreenColor;
                break;
            case 2:
                bonusScore += 10;
                PS.gameObject.GetComponent<Image>().color = OrangeColor;
                break;
            case 3:
                bonusScore -= 10;
                PS.gameObject.GetComponent<Image>().color = RedColor;
                break;
        }
        paddIndex++;
        IndicateScore();
    }
    private void IndicateScore()
    {
        bonusScoretxt.text = "Score: " + bonusScore;
    }
    private void EndMiniGame()
    {
        BenchScript.BoostScore = bonusScore;
        BenchScript.BoostFinished(0);
        this.gameObject.SetActive(false);
    }
}
