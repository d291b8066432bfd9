/*
 * Routes UI button presses to GameManager, either to open the leaderboards or to submit the stored
 * high score under one of eight named boards. Both references are looked up in Start, so the
 * handlers depend on Start having run and on a Score and a GameManager existing in the scene.
 */
using UnityEngine;

public class LeaderboardScript : MonoBehaviour
{
    public Score myScore;
    public GameManager myGameManager;

    // Start is called before the first frame update
    void Start()
    {
        // These scene searches replace anything assigned in the Inspector.
        myScore = FindObjectOfType<Score>();
        myGameManager = FindObjectOfType<GameManager>();
    }

    #region Leaderboards and Achievement Buttons

    public void LeaderboardButton()
    {
        ShowAllLeaderboards();
    }

    #endregion

    #region Leaderboards

    public void CheckLoginStatus()
    {
    }

    /// <summary>
    /// ShowAllLeaderboards and ShowLeaderboard make the same GameManager call.
    /// </summary>
    public void ShowAllLeaderboards()
    {
        myGameManager.ShowLeaderboards();
    }

    public void ShowLeaderboard()
    {
        myGameManager.ShowLeaderboards();
    }

    #endregion

    #region Submit Leaderboards

    /// <summary>
    /// Each submit handler sends a fixed board name with myScore.highScore as it is at the moment
    /// of the press, so every board gets the same field's value.
    /// </summary>
    public void OfficeSubmitScore()
    {
        myGameManager.SubmitScore("Office", myScore.highScore);
    }

    public void VolcanoSubmitScore()
    {
        myGameManager.SubmitScore("Volcano", myScore.highScore);
    }

    public void AntarcticaSubmitScore()
    {
        myGameManager.SubmitScore("Antarctica", myScore.highScore);
    }

    public void SpaceshipSubmitScore()
    {
        myGameManager.SubmitScore("Spaceship", myScore.highScore);
    }

    public void MoonSubmitScore()
    {
        myGameManager.SubmitScore("Moon", myScore.highScore);
    }

    public void MarsSubmitScore()
    {
        myGameManager.SubmitScore("Mars", myScore.highScore);
    }

    public void CanyonSubmitScore()
    {
        myGameManager.SubmitScore("Canyon", myScore.highScore);
    }

    public void TimeWarpSubmitScore()
    {
        myGameManager.SubmitScore("TimeWarp", myScore.highScore);
    }
    #endregion

    #region Achievements

    public void ShowAchievements()
    {
    }

    public void SubmitAchievements()
    {
    }

    #endregion
}
