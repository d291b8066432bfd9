/*
 * Sets the "RollUpRim" flag to 1 and saves ObscuredPrefs straight away; repeated calls write the
 * same value again.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;


public class RollUpTheRim : MonoBehaviour
{

    public void RollUpRimAch()
    {
        ObscuredPrefs.SetInt("RollUpRim", 1);

        ObscuredPrefs.Save();
    }
}
