/*
 * Holds the health count and copies it into a UI text; once health reaches 0, add_hp ignores later
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthScript : MonoBehaviour
{
    public int health;
    public Text hp;

    [ContextMenu("add hp")]
    public void add_hp(int number)
    {
        if(health == 0)
            return;
        health+= number;
        hp.text = health.ToString();
    }
}
