/*
 * When a ball enters this portal's trigger, saves the current level, score, ball count and
 * shooter, and marks the player as entering a bonus level. It also clears the fire and double-shot
 * flags, then fades to the volcano bonus scene. myLevelManager and myScore are found in the scene
 * at Start.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class PortalVolcano : MonoBehaviour
{
    private LevelManager myLevelManager;
    public Score myScore;
    public Rigidbody2D volcanoPortal;



    // Use this for initialization
    void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();
        volcanoPortal = GetComponent<Rigidbody2D>();

    }



    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)

    {
        // Any tag containing "Ball" counts, so every ball variant tagged that way triggers the
        // portal.
        if (other.tag.Contains("Ball"))
        {

            ObscuredPrefs.SetInt("Previous Level", myLevelManager.currentLevel);
            ObscuredPrefs.SetInt("Current Score", myScore.score);
            ObscuredPrefs.SetInt("Paperball Count", myScore.paperBallCount);
            ObscuredPrefs.SetInt("Into Bonus Level", 1);
            ObscuredPrefs.SetInt("Previous Shooter", myLevelManager.currentShooter);
            ObscuredPrefs.SetInt("OnFireFlames", 0);
            ObscuredPrefs.SetInt("DoubleShot", 0);
            ObscuredPrefs.SetInt("FromRandomPortal", 0);

            ObscuredPrefs.Save();


            // Disabling the portal stops further entries while the scene fades.
            gameObject.SetActive(false);

            SceneFader.instance.FadeIn("lvl_10_bonus_volcano");
        }
    }

}
