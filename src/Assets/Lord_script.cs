/*
 * Moves the player each frame from keys: Space or W sets an upward velocity, D or A jumps 20 units
 * sideways and leaves a spawned shadow behind, and S stops horizontal motion. Leaving the outer
 * boundary drains all health, while staying between the inner and outer boundaries costs one
 * health per 300 frames in a row.
 */
using UnityEngine;

public class Lord_script : MonoBehaviour
{
    public GameObject Lord_shadow;
    public Rigidbody2D myRigidBody;
    public float flyingStrength;
    public HealthScript HP;
    public GameObject gameOverScreen;
    public GameObject BGM;
    public GameObject LoseAudio;
    public GameObject MoveAudio;
    /// <summary>
    /// Counts frames in a row spent between the inner and outer boundaries; it resets to 0 back
    /// inside.
    /// </summary>
    int minusPt = 0;

    // Start is called before the first frame update
    void Start()
    {
        HP = GameObject.FindGameObjectWithTag("HP").GetComponent<HealthScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (gameOverScreen.activeSelf)
        {
            myRigidBody.freezeRotation = false;
            BGM.SetActive(false);
            LoseAudio.SetActive(true);
        }
        // Once health is 0, input and boundary checks stop, but the game-over audio switch above
        // still runs.
        if (HP.health == 0)
            return;
        if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.W))
        {
            myRigidBody.velocity = new Vector2(myRigidBody.velocity.x, 1 * flyingStrength);//velocity is chaning the whole thing
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            Instantiate(Lord_shadow, transform.position, transform.rotation);
            myRigidBody.transform.position += new Vector3(20, 0, 0);
            MoveAudio.SetActive(false);
            MoveAudio.SetActive(true);
        }
        else if (Input.GetKeyDown(KeyCode.A))
        {
            Instantiate(Lord_shadow, transform.position, transform.rotation);
            myRigidBody.transform.position -= new Vector3(20, 0, 0);
            MoveAudio.SetActive(false);
            MoveAudio.SetActive(true);
        }
        else if (Input.GetKeyDown(KeyCode.S))
        {
            myRigidBody.velocity = new Vector2(0, myRigidBody.velocity.y);
        }
        //障壁外
        if (Mathf.Abs(transform.position.y) > 62 || Mathf.Abs(transform.position.x) > 98)
        {
            Debug.Log("fall out of edge");
            // Adding the negative of the current health always leaves exactly 0, for example 3 +
            // (-3), which add_hp then locks.
            HP.add_hp(-(HP.health));
        }
        else
        if (Mathf.Abs(transform.position.y) > 40 || Mathf.Abs(transform.position.x) > 81)
        {
            minusPt++;
        }
        else
            minusPt = 0;
        // The penalty counts frames, not seconds, so at 60 frames per second it comes about every
        // 5 seconds.
        if(minusPt == 300)
        {
            Debug.Log("minus Hp due to out of bound!\n");
            minusPt = 0;
            HP.add_hp(-1);
        }
    }
}
