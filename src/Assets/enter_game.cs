/*
 * Loads "SampleScene" on request and keeps a click-sound object, hidden at start, alive through
 * that load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class enter_game : MonoBehaviour
{
    public GameObject clickSound;
    // Start is called before the first frame update
    void Start()
    {
        clickSound.SetActive(false);
        // Because the object survives the load, the sound turned on by playSound can go on after
        // switch_scene.
        DontDestroyOnLoad(clickSound);
    }

    public void switch_scene()
    {
        SceneManager.LoadScene("SampleScene");
    }
    public void playSound()
    {
        clickSound.SetActive(true);
        Debug.Log("clickSound Created");
    }
}
