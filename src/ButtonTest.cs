/*
 * Provides two button actions that grant or remove the extra life. Each one writes the
 * "ExtraPaperBallHealth" pref and sets Score.extrahealth, so the stored value and the live flag
 * agree.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class ButtonTest : MonoBehaviour
{

    public Score myScore;

    // Start is called before the first frame update
    void Start()
    {
        myScore = FindObjectOfType<Score>();
    }

    public void GimmeExtraLife()
    {
        ObscuredPrefs.SetInt("ExtraPaperBallHealth", 43965);
        myScore.extrahealth = true;
    }

    public void TakeExtraLife()
    {
        ObscuredPrefs.SetInt("ExtraPaperBallHealth", 0);
        myScore.extrahealth = false;
    }

}
