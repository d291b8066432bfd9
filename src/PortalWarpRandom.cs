/*
 * Saves the run the same way as PortalWarp, but sets "FromRandomPortal" to 1 and picks the bonus
 * level at random instead of by the current level. The chosen number is passed to
 * SceneFader.FadeIn3.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class PortalWarpRandom : MonoBehaviour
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

            ObscuredPrefs.SetInt("Previous Level", myLevelManager.currentLevel);
            ObscuredPrefs.SetInt("Current Score", myScore.score);
            ObscuredPrefs.SetInt("Paperball Count", myScore.paperBallCount);
            ObscuredPrefs.SetInt("Into Bonus Level", 1);
            ObscuredPrefs.SetInt("Previous Shooter", myLevelManager.currentShooter);
            ObscuredPrefs.SetInt("OnFireFlames", 0);
            ObscuredPrefs.SetInt("DoubleShot", 0);
            ObscuredPrefs.SetInt("DoublePoints", 0);
            ObscuredPrefs.SetInt("FromRandomPortal", 1);
            

        ObscuredPrefs.Save();


            gameObject.SetActive(false);

            // Random.Range with int arguments leaves out the upper bound, so myLevel is 8, 9, 10,
            // 11 or 12, each equally likely.
            int myLevel = Random.Range (8,13);

                SceneFader.instance.FadeIn3(myLevel);
            
        }
    }


}
