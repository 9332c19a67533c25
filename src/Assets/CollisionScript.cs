using UnityEngine;

public class CollisionScript : MonoBehaviour
{
    public HealthScript HP;
    // Start is called before the first frame update
    void Start()
    {
        HP = GameObject.FindGameObjectWithTag("HP").GetComponent<HealthScript>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Only objects on layer 3 cost health; each new contact removes exactly one point.
        if(collision.gameObject.layer == 3)
        {
            HP.add_hp(-1);
        }
    }
}
