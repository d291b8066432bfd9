/*
 * Controls two flame objects: StartCanOnFire shows the first and sets "CanOnFire" to 1, and
 * IncreaseFlame swaps it for the second. FireOut hides both and sets the pref back to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CanOnFire : MonoBehaviour
{
    Score myScore;

    public GameObject canFireObj;
    public GameObject canFire1Obj;

    // Use this for initialization
    void Start()
    {       
        myScore = FindObjectOfType<Score>();
        canFireObj.SetActive(false);
    }

    public void StartCanOnFire()
    {
        canFireObj.SetActive(true);
        ObscuredPrefs.SetInt("CanOnFire", 1);
    }

    public void IncreaseFlame()
    {
        canFire1Obj.SetActive(true);
        canFireObj.SetActive(false);
    }

    public void FireOut()
    {
        ObscuredPrefs.SetInt("CanOnFire", 0);
        canFireObj.SetActive(false);
        canFire1Obj.SetActive(false);
    }
}
