/*
 * Moves the player into another scene when a paper ball hits this object. Before loading, it saves
 * the current level, score and paper ball count, plus an "Into Bonus Level" flag, to
 * ObscuredPrefs, so the values are kept after the scene changes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class BonusLevelMoonRock : MonoBehaviour
{
    private LevelManager myLevelManager;
    public Score myScore;

    public Rigidbody2D bonusMoonRock;

    // Use this for initialization
    void Start()
    {      
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();

        bonusMoonRock = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // The tag must equal "PaperBall" exactly. The prefs are saved before the object is hidden
        // and build-index scene 8 is loaded.
        if (other.tag == "PaperBall")
        {
            ObscuredPrefs.SetInt("Previous Level", myLevelManager.currentLevel);
            ObscuredPrefs.SetInt("Current Score", myScore.score);
            ObscuredPrefs.SetInt("Previous Level Paperball Count", myScore.paperBallCount);
            ObscuredPrefs.SetInt("Into Bonus Level", 1);
            ObscuredPrefs.Save();
            gameObject.SetActive(false);
            SceneManager.LoadScene(8);
        }
    }

}
