/*
 * Holds the score as a static counter and copies it into both score labels every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Points : MonoBehaviour
{
    public static int points = 0;
    public Text pointText;
    public Text gameOverPointsText;

    private void Update()
    {
        pointText.text = "" + points;
        gameOverPointsText.text = "Score: " + points;
    }
}
