/*
 * The bonus-level extra life. Only an exact "PaperBall" tag adds livesToGive through
 * Score_BonusLvl, and the object is then deactivated rather than destroyed.
 */
using UnityEngine;

public class ExtraLife_BonusLvl : MonoBehaviour
{
    public int livesToGive;
    public Rigidbody2D fireBall;
    private Score_BonusLvl myScore_BonusLvl;

    // Use this for initialization
    void Start()
    {
        myScore_BonusLvl = FindObjectOfType<Score_BonusLvl>();
        fireBall = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "PaperBall")
        {
            myScore_BonusLvl.AddLives(livesToGive);
            // Deactivating keeps the object in the scene, so calling SetActive(true) on it would
            // bring it back.
            gameObject.SetActive(false);  
        }
    }
}
