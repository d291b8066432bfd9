/*
 * Sets or clears the OnFireFlames pref. A miss in MissAndDestroy also clears it to 0.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class OnFireFlames : MonoBehaviour {



	// Use this for initialization
	void Start () {
		
	}

    
    public void FlamesOn()
    {
        ObscuredPrefs.SetInt("OnFireFlames", 12345);

    }

    public void FlamesOff()
    {

        ObscuredPrefs.SetInt("OnFireFlames", 0);
        
    }
}
