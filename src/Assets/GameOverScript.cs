/*
 * Shows the game-over screen once the health label reads 0, reloads the current scene on restart,
 * and keeps a hidden click-sound object alive across that reload.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOverScript : MonoBehaviour
{
    public Text hpEval;
    public GameObject gameOverScreen;

    public GameObject clickVoice;

    // Start is called before the first frame update
    void Start()
    {
        clickVoice.SetActive(false);
        DontDestroyOnLoad(clickVoice);
    }

    // Update is called once per frame
    void Update()
    {
        // Checks the label text every frame, so the screen turns on the first frame it reads 0.
        if(int.Parse(hpEval.text) == 0)
        {
            gameOverScreen.SetActive(true);
        }
    }

    public void restartGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        gameOverScreen.SetActive(false);
    }

    public void playSound()
    {
        clickVoice.SetActive(true);
        Debug.Log("clickVoice Created");
    }
}
