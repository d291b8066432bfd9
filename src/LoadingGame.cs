using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadTheGame());
    }

    public IEnumerator LoadTheGame()
    {
        yield return new WaitForSeconds(5f);

        SceneFader.instance.FadeIn("_splash1");
    }
}
