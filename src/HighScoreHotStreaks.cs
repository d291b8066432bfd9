/*
 * Fills two columns of per-level labels, best score and best hot streak, from values kept in
 * ObscuredPrefs. Start runs GetHighScore and then GetHotStreaks once. Both methods are public and
 * only read stored data, so calling either again refreshes its labels without changing anything
 * saved.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class HighScoreHotStreaks : MonoBehaviour
{
    [Header("HIGH SCORE TEXT"), Space(5)]
    public Text highScoreOffice;
    public Text highScoreVolcano;
    public Text highScoreAntarctica;
    public Text highScoreSpaceShip;
    public Text highScoreMoon;
    public Text highScoreMars;
    public Text highScoreCanyon;
    public Text highScoreTimeWarp;

    [Header("HOT STREAK TEXT"), Space(5)]
    public Text hotStreakOffice;
    public Text hotStreakVolcano;
    public Text hotStreakAntarctica;
    public Text hotStreakSpaceShip;
    public Text hotStreakMoon;
    public Text hotStreakMars;
    public Text hotStreakCanyon;
    public Text hotStreakTimeWarp;



    // Start is called before the first frame update
    void Start()
    {
        //PLAYERPREFS
        GetHighScore();
        GetHotStreaks();
    }



    /// <summary>
    /// Each label gets its stored integer as text through string concatenation; a key that was
    /// never written falls back to 0, so a level with no saved score shows "0".
    /// </summary>
    public void GetHighScore()
    {
        // The Office label reads the key named Main, not Office, so renaming either side breaks
        // the link to saved scores.
        highScoreOffice.text = string.Empty + (ObscuredPrefs.GetInt("MainHighscore", 0));
        highScoreVolcano.text = string.Empty + (ObscuredPrefs.GetInt("VolcanoHighscore", 0));
        highScoreAntarctica.text = string.Empty + (ObscuredPrefs.GetInt("AntarcticaHighscore", 0));
        highScoreSpaceShip.text = string.Empty + (ObscuredPrefs.GetInt("SpaceShipHighscore", 0));
        highScoreMoon.text = string.Empty + (ObscuredPrefs.GetInt("MoonHighscore", 0));
        highScoreMars.text = string.Empty + (ObscuredPrefs.GetInt("MarsHighscore", 0));
        highScoreCanyon.text = string.Empty + (ObscuredPrefs.GetInt("CanyonHighscore", 0));
        highScoreTimeWarp.text = string.Empty + (ObscuredPrefs.GetInt("TimeWarpHighscore", 0));
    }


    /// <summary>
    /// Uses the same level order and fallback of 0 as GetHighScore, with keys ending in HotStreak;
    /// the Office label again reads the Main key.
    /// </summary>
    public void GetHotStreaks()
    {
        hotStreakOffice.text = string.Empty + (ObscuredPrefs.GetInt("MainHotStreak", 0));
        hotStreakVolcano.text = string.Empty + (ObscuredPrefs.GetInt("VolcanoHotStreak", 0));
        hotStreakAntarctica.text = string.Empty + (ObscuredPrefs.GetInt("AntarcticaHotStreak", 0));
        hotStreakSpaceShip.text = string.Empty + (ObscuredPrefs.GetInt("SpaceShipHotStreak", 0));
        hotStreakMoon.text = string.Empty + (ObscuredPrefs.GetInt("MoonHotStreak", 0));
        hotStreakMars.text = string.Empty + (ObscuredPrefs.GetInt("MarsHotStreak", 0));
        hotStreakCanyon.text = string.Empty + (ObscuredPrefs.GetInt("CanyonHotStreak", 0));
        hotStreakTimeWarp.text = string.Empty + (ObscuredPrefs.GetInt("TimeWarpHotStreak", 0));
    }
}
