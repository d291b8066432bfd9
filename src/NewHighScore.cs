/*
 * Fills the high-score popup once on Start. It hides the game-over text and audio controls, then
 * writes the high score, total shots and missed shots from Score, and the best streak from prefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;

public class NewHighScore : MonoBehaviour {
    private Score myScore;

    private MissAndDestroy myMissAndDestroy;
    private LevelManager myLevelManager;
    private LeaderboardScript myLeaderboardScript;
    public GameObject newHighScorePopup;
    public Text newHighScoreText;
    [Space]
    public Text bestHotStreakText;

    [Space]
    public Text totalShotsText;
    public Text totalMissedShotsText;
    public Text accuracyText;

    [Space]
    public GameObject GameOverText;
    public GameObject audioControls;

    [Space]
    public GameObject FBPanel;
   


    private void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();
        myScore = FindObjectOfType<Score>();
        myMissAndDestroy = FindObjectOfType<MissAndDestroy>();
        myLeaderboardScript = FindObjectOfType<LeaderboardScript>();

        GameOverText.SetActive(false);
        audioControls.SetActive(false);
        newHighScoreText.text = "Your High Score = " + myScore.highScore.ToString();
        // This reads the same HotStreak key that MissAndDestroy.SetHotStreak updates.
        bestHotStreakText.text = "Hot Streak Best = " + ObscuredPrefs.GetInt("HotStreak");
        totalShotsText.text = "Total Shots: " + myScore.totalShots.ToString();
        // Missed shots come from Score.totalDeaths, which MissAndDestroy raises once per miss.
        totalMissedShotsText.text = "Shots Missed: " + myScore.totalDeaths.ToString();
    }



}
