using UnityEngine;

public class pipeMiddleScript : MonoBehaviour
{
    public ScoreScript score;

    // Start is called before the first frame update
    void Start()
    {
        score = GameObject.FindGameObjectWithTag("Score").GetComponent<ScoreScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only layer 3 scores; each entry into the trigger adds one point.
        if(collision.gameObject.layer == 3)
        {
            score.addScore(1);
            Debug.Log("score add 1");
        }
    }
}
