/*
 * Closes popups and resets time scale to 1, so a paused game resumes. It can also clear the
 * bonus-level and launcher keys before fading to level select.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.EventSystems;

public class XClose : MonoBehaviour
{

    public GameObject popupWindow;
    public void ClosePopupWindow()
    {
        popupWindow.SetActive(false);
        Time.timeScale = 1;
    }

    public void KillPopup()
    {
        // Removes only this component, not the popup GameObject.
        Destroy(this);
    }


    public void LevelSelectCloseWindow()
    {

        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Current Shooter", 0);

        Time.timeScale = 1;
        popupWindow.SetActive(false);
        SceneFader.instance.FadeIn("level_select");
    }
}
