using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingGame2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadTheGame2());
    }

    public IEnumerator LoadTheGame2()
    {
        yield return new WaitForSeconds(9f);

        SceneFader.instance.FadeIn("_menu");
    }
}
