using UnityEngine;

public class ShadowScript : MonoBehaviour
{
    private float timer = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts frames, not seconds, so the shadow lasts about 50 frames.
        if(timer >= 50)
        {
            Destroy(gameObject);
            Debug.Log("shadow destroyed");
        }
        timer++;
    }
}
