/*
 * Handles a leaderboard button press through GameManager, signing the player in first when they
 * are logged out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class LeaderboardBtn : MonoBehaviour
{
    public GameManager myGameManager;

    private bool _isAvailable = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    #region Leaderboards and Achievement Buttons

    public void LeaderboardButton()
    {
        if (myGameManager._isLoggedIn)
        {
            myGameManager.ShowLeaderboards();
        }

        else
        {
            // If game services are not available, the press does nothing. Otherwise sign-in and
            // the leaderboard request run back to back in this one call.
            _isAvailable = NPBinding.GameServices.IsAvailable();

            if (_isAvailable)
            {
                myGameManager.SignInPlayer();

                myGameManager.ShowLeaderboards();
            }
        }
    }
    #endregion
}
