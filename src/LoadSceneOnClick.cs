/*
 * Button handlers for moving between scenes. LoadByIndex turns on the loading and blocker objects,
 * then loads a scene by build index. Every other handler passes a fixed scene name to the shared
 * SceneFader instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class LoadSceneOnClick : MonoBehaviour
{
    public GameObject loading, blocker;

    /// <summary>
    /// A coroutine runs up to its first yield inside StartCoroutine, so loading and blocker are
    /// already active when LoadScene is called.
    /// </summary>
    public void LoadByIndex(int sceneIndex)
    {
        StartCoroutine(LoadingMyScene());

        SceneManager.LoadScene(sceneIndex);
    }

    IEnumerator LoadingMyScene()
    {
        loading.SetActive(true);

        blocker.SetActive(true);

        yield return new WaitForSeconds(0.3f);
    }


    public void PlayGame()
    {
        SceneFader.instance.FadeIn("lvl_01_main");
    }

    /// <summary>
    /// Clears the bonus-entry flag and resets the stored shooter index to 0 before leaving, so a
    /// later ChangeShooter reads index 0.
    /// </summary>
    public void LevelSelect()
    {
        ObscuredPrefs.SetInt("Into Bonus Level", 0);
        ObscuredPrefs.SetInt("Current Shooter", 0);

        SceneFader.instance.FadeIn("level_select");
    }

    public void Options()
    {
        SceneFader.instance.FadeIn("_options");
    }

    public void Info()
    {
        SceneFader.instance.FadeIn("_info");
    }

    public void PlayerStats()
    {
        SceneFader.instance.FadeIn("_stats");
    }

    public void Achievements()
    {
        SceneFader.instance.FadeIn("_achievements");
    }

    public void Leaderboards()
    {
        SceneFader.instance.FadeIn("_leaderboards");
    }

    public void Store()
    {
        SceneFader.instance.FadeIn("_store");
    }

    public void OtherGames()
    {
        SceneFader.instance.FadeIn("_othergames");
    }

    public void BackToMainMenu()
    {
        SceneFader.instance.FadeIn("_menu");
    }
}
