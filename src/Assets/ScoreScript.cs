/*
 * Adds to the player's score and writes the new total to a UI text on each addScore call.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreScript : MonoBehaviour
{
    public int player_score;
    public Text scoreText;

    [ContextMenu("Increase Score")]
    public void addScore(int scoreToAdd)
    {
        player_score += scoreToAdd;
        scoreText.text = player_score.ToString();
    }
}
