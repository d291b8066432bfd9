/*
 * Shows which level-select entries are open: Start always opens level 1 and then runs UnlockLvl
 * once. Each other listed level opens only when its ObscuredPrefs lock key holds one exact code.
 * Because the check runs only on Start, a key written later has no effect until UnlockLvl is
 * called again.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class LvlUnlock : MonoBehaviour {



    /// <summary>
    /// Each flag is only ever set to true here. Nothing in this class reads them or resets them to
    /// false.
    /// </summary>
    public bool lvl1Unlocked;
    public bool lvl2Unlocked;
    public bool lvl3Unlocked;
    public bool lvl4Unlocked;
    public bool lvl5Unlocked;
    public bool lvl6Unlocked;
    public bool lvl7Unlocked;
    public bool lvl14Unlocked;

    /// <summary>
    /// Each overlay covers a locked entry, and deactivating it shows that level as open. An overlay
    /// is touched only when its key matches, so an unassigned one throws only in that case.
    /// </summary>
    public GameObject lvlLocked1;
    public GameObject lvlLocked2;
    public GameObject lvlLocked3;
    public GameObject lvlLocked4;
    public GameObject lvlLocked5;
    public GameObject lvlLocked6;
    public GameObject lvlLocked7;
    public GameObject lvlLocked14;

    public AudioSource locked;



    // Use this for initialization
    void Start()
    {
        lvl1Unlocked = true;
        lvlLocked1.SetActive(false);
        UnlockLvl();
    }

    void Update()
    {


    }



    public void UnlockLvl()
    {
        // The first read in each pair discards its result, and the decision rests on the second
        // read. A stored value that differs from the code in any way leaves the level locked.
        ObscuredPrefs.GetInt("Volcano LvlLock", 0);
        if (ObscuredPrefs.GetInt("Volcano LvlLock") == 4633156)
        {
            lvl2Unlocked = true;
            lvlLocked2.SetActive(false);
        }

        ObscuredPrefs.GetInt("Antarctica LvlLock", 0);
        if (ObscuredPrefs.GetInt("Antarctica LvlLock") == 7557395)
        {
            lvl3Unlocked = true;
            lvlLocked3.SetActive(false);
        }

        ObscuredPrefs.GetInt("SpaceShip LvlLock", 0);
        if (ObscuredPrefs.GetInt("SpaceShip LvlLock") == 17135455)
        {
            lvl4Unlocked = true;
            lvlLocked4.SetActive(false);
        }

        ObscuredPrefs.GetInt("Moon LvlLock", 0);
        if (ObscuredPrefs.GetInt("Moon LvlLock") == 17633611)
        {
            lvl5Unlocked = true;
            lvlLocked5.SetActive(false);
        }

        ObscuredPrefs.GetInt("Mars LvlLock", 0);
        if (ObscuredPrefs.GetInt("Mars LvlLock") == 954731552)
        {
            lvl6Unlocked = true;
            lvlLocked6.SetActive(false);
        }

        ObscuredPrefs.GetInt("Canyon LvlLock", 0);
        if (ObscuredPrefs.GetInt("Canyon LvlLock") == 315765343)
        {
            lvl7Unlocked = true;
            lvlLocked7.SetActive(false);
        }

        ObscuredPrefs.GetInt("TimeWarp LvlLock", 0);
        if (ObscuredPrefs.GetInt("TimeWarp LvlLock") == 632212955)
        {
            lvl14Unlocked = true;
            lvlLocked14.SetActive(false);
        }
    }
}
