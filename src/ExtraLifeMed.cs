/*
 * The medium extra-life pickup. A "Ball" tag match adds livesToGive to Score, then the first
 * active object named "POWERUP-EXTRA-LIFE-med(Clone)" is destroyed.
 */
using UnityEngine;

public class ExtraLifeMed : MonoBehaviour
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
        if (other.tag.Contains("Ball"))
        {
            myScore.AddLives(livesToGive);
            Destroy(GameObject.Find("POWERUP-EXTRA-LIFE-med(Clone)"));
        }
    }
}
