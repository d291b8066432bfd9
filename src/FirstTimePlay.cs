/*
 * Helps a first-time player on the first level: a hint after each miss and a reward message on
 * the first basket. The first basket is remembered under "First Basket", so later plays get
 * neither.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class FirstTimePlay : MonoBehaviour
{
    public GameObject firstTimeHint;
    public GameObject firstTimeReward;

    public void FirstTimeFails()
    {
        if (ObscuredPrefs.GetInt("First Basket") == 1)
        {
            return;
        }

        firstTimeHint.SetActive(true);
    }

    public void FirstTimeRewards()
    {
        if (ObscuredPrefs.GetInt("First Basket") == 1)
        {
            return;
        }

        firstTimeHint.SetActive(false);
        GameObject newObject1 = Instantiate(firstTimeReward, new Vector3(-0.88f, 4.13f, 0), Quaternion.identity);
        Destroy(newObject1, 3);

        ObscuredPrefs.SetInt("First Basket", 1);
        ObscuredPrefs.Save();
    }
}
