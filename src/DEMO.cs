/*
 * Shows the first-play instructions. Start checks the "Has played before" pref and shows demoObj
 * only when it is not 1, setting the flag at that moment so later checks skip it. HideInstructions
 * turns on the exit animation object and hides the button, then a coroutine hides the panel after
 * a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class DEMO : MonoBehaviour
{
    public GameObject button;
    public GameObject animOut;
    public GameObject demoObj;
    public GameObject demoObj1;
    public GameObject demoObj2;
    public GameObject demoObj3;
    public GameObject demoObj4;
    public GameObject demoObj5;

    // Start is called before the first frame update
    void Start()
    {
        NeedInstructions();
    }

    public void NeedInstructions()
    {
        if (ObscuredPrefs.GetInt("Has played before") == 1)
        {
            demoObj.SetActive(false);
        }
        else
        {
            demoObj.SetActive(true);
            ObscuredPrefs.SetInt("Has played before", 1);
        }
    }

    public void HideInstructions()
    {
        animOut.SetActive(true);
        button.SetActive(false);
        StartCoroutine(InstructionGone());
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so if Time.timeScale is 0 the 12-second wait does not end
    /// and the panel stays visible.
    /// </summary>
    public IEnumerator InstructionGone()
    {
        yield return new WaitForSeconds(12f);
        demoObj.SetActive(false);
    }
}
