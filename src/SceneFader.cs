/*
 * Fades between scenes and is kept across scene loads as a singleton. FadeIn shows the fade panel,
 * waits in real time (callers may have stopped time), loads the scene by name and hides the
 * panel. FadeIn3 does the same by build index. FadeIn2 only fades, for callers that load the scene
 * themselves.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneFader : MonoBehaviour
{
    public static SceneFader instance;

    public GameObject fadePanel;

    private void Awake()
    {
        MakeSingleton();
    }

    void MakeSingleton()
    {
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public void FadeIn(string levelName)
    {
        StartCoroutine(FadeInAnimation(levelName));
    }

    public void FadeIn2()
    {
        StartCoroutine(FadeInAnimation(null));
    }

    public void FadeIn3(int levelIndex)
    {
        StartCoroutine(FadeInAnimation(levelIndex));
    }

    IEnumerator FadeInAnimation(object level)
    {
        fadePanel.SetActive(true);
        yield return new WaitForSecondsRealtime(0.5f);

        if (level is string)
        {
            SceneManager.LoadScene((string)level);
        }
        else if (level is int)
        {
            SceneManager.LoadScene((int)level);
        }

        fadePanel.SetActive(false);
    }
}
