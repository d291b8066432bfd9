/*
 * Sends a ball that enters this portal into a bonus level chosen by the current level number.
 * Before leaving, it stores the run state in ObscuredPrefs, so score, ball count and shooter are
 * kept for the bonus scene. It then disables itself and fades out. Unlike PortalVolcano, it also
 * clears DoublePoints and sets "FromRandomPortal" to 0.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class PortalWarp : MonoBehaviour
    {
       private LevelManager myLevelManager;
       private Score myScore;
       public Score_BonusLvl myScore_BonusLvl;
       public Rigidbody2D Portal;



    // Use this for initialization
    void Start () {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();
        myScore_BonusLvl = FindObjectOfType<Score_BonusLvl>();
        Portal = GetComponent<Rigidbody2D>();

    }



        // Update is called once per frame
        void Update () {

        }

    void OnTriggerEnter2D(Collider2D other)

    {
        if (other.tag.Contains("Ball"))
        {

            // "Previous Level" and "Previous Shooter" record where the player came from, and
            // setting "Into Bonus Level" to 1 flags the next scene as a bonus run.
            ObscuredPrefs.SetInt("Previous Level", myLevelManager.currentLevel);
            ObscuredPrefs.SetInt("Current Score", myScore.score);
            ObscuredPrefs.SetInt("Paperball Count", myScore.paperBallCount);
            ObscuredPrefs.SetInt("Into Bonus Level", 1);
            ObscuredPrefs.SetInt("Previous Shooter", myLevelManager.currentShooter);
            ObscuredPrefs.SetInt("OnFireFlames", 0);
            ObscuredPrefs.SetInt("DoubleShot", 0);
            ObscuredPrefs.SetInt("DoublePoints", 0);
            ObscuredPrefs.SetInt("FromRandomPortal", 0);

            ObscuredPrefs.Save();


            gameObject.SetActive(false);

            // Level 1 leads to the spaceship bonus, 2 to antarctica, 3 to canyon, 4 to moon and 5
            // to mars. For any other level the values are still saved and the portal still
            // disables, but no scene load is started.
            if (myLevelManager.currentLevel == 1)
            {
                SceneFader.instance.FadeIn("lvl_11_bonus_spaceship");
            }
            else if (myLevelManager.currentLevel == 2)
            {
                SceneFader.instance.FadeIn("lvl_12_bonus_antarctica");
            }
            else if (myLevelManager.currentLevel == 3)
            {
                SceneFader.instance.FadeIn("lvl_13_bonus_canyon");
            }
            else if (myLevelManager.currentLevel == 4)
            {
                SceneFader.instance.FadeIn("lvl_08_bonus_moon");
            }
            else if (myLevelManager.currentLevel == 5)
            {
                SceneFader.instance.FadeIn("lvl_09_bonus_mars");
            }
        }
    }


}
