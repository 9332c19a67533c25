using UnityEngine;

public class Pipe_Moving_Script : MonoBehaviour
{
    public float moveSpeed;
    private float deadZone = -110;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += Vector3.left * moveSpeed * Time.deltaTime;
        // Pipes past x = -110 are destroyed so they do not pile up offscreen.
        if (transform.position.x < deadZone)
        {
            Destroy(gameObject);
            Debug.Log("Pipe deleted\n");
        }
    }
}
