/*
 * Waits three seconds of scaled game time after the scene starts, then asks the shared SceneFader
 * to go to "_splash2".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingGame1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        LoadNext();
    }

    public void LoadNext()
    {
        StartCoroutine(LoadTheGame2());
    }

    public IEnumerator LoadTheGame2()
    {
        yield return new WaitForSeconds(3f);

        SceneFader.instance.FadeIn("_splash2");
    }
}
