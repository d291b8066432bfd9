/*
 * Activates the assigned popup object whenever OpenPopup is called.
 */
using UnityEngine;

public class UnlockPopup : MonoBehaviour
{

    public GameObject unlockPopup;

    public void OpenPopup()
    {
        unlockPopup.SetActive(true);
    }
}
