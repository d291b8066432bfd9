/*
 * Holds only a popup window reference and defines no behaviour.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class WatchRewardVideo : MonoBehaviour
{
    public GameObject popupWindow;
}
