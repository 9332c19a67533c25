using UnityEngine;

public class PipeSpawnerScript : MonoBehaviour
{
    public GameObject Pipe;
    public float SpawnRate;
    private float timer = 0;
    public float range;

    // Start is called before the first frame update
    void Start()
    {
        // The first pipe spawns at once instead of after one interval.
        SpawnPipe();
    }
    // Update is called once per frame
    void Update()
    {
        if(timer < SpawnRate) {
            timer += Time.deltaTime;
        }
        else
        {
            timer = 0;
            // spawn pipe
            SpawnPipe();
            // Each spawn shortens the interval by 0.05 until it falls below 2.
            if(SpawnRate >= 2)
                SpawnRate -= 0.05f;
        }
    }

    void SpawnPipe()
    {
        // Pipe height is random within range above or below the spawner.
        float lowestPoint = transform.position.y - range;
        float highestPoint = transform.position.y + range;

        Instantiate(Pipe, new Vector3(transform.position.x, Random.Range(lowestPoint, highestPoint), 0), transform.rotation);

    }
}
