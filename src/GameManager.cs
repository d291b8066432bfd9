/*
 * Signs the player in to the game services and reaches their leaderboards. _isLoggedIn holds the
 * answer of the last sign-in.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public bool _isLoggedIn = false;

    public void SignInPlayer()
    {
        NPBinding.GameServices.LocalUser.Authenticate((bool success, string error) =>
        {
            _isLoggedIn = success;
            print(success ? "Sign-in successful" : "Sign-in failed: " + error);
        });
    }

    public void SubmitScore(string leaderboard, int score)
    {
        NPBinding.GameServices.ReportScore(leaderboard, score, (bool success, string error) =>
        {
            print(success ? "Reported " + score + " to " + leaderboard : "Report to " + leaderboard + " failed: " + error);
        });
    }

    public void ShowLeaderboards()
    {
        NPBinding.GameServices.ShowLeaderboardUI();
    }
}
