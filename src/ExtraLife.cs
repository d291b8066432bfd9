/*
 * An extra-life pickup. A collider whose tag contains "Ball" adds livesToGive through
 * Score.AddLives, then the first active object named "POWERUP-EXTRA-LIFE(Clone)" is destroyed.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ExtraLife : MonoBehaviour
{
    public int livesToGive;
    public Rigidbody2D fireBall;
    private Score myScore;

    // Use this for initialization
    void Start()
    {
        myScore = FindObjectOfType<Score>();
        fireBall = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Any tag with "Ball" inside it counts, not only an exact match.
        if (other.tag.Contains("Ball"))
        {
            myScore.AddLives(livesToGive);
            Destroy(GameObject.Find("POWERUP-EXTRA-LIFE(Clone)"));
        }
    }

}
