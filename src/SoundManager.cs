/*
 * Keeps one SoundManager alive across scene loads: the first instance is stored and kept, and
 * later copies destroy their GameObject in Awake.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;

    private void Awake()
    {
        MakeSingleton();
    }

    void MakeSingleton()
    {
        if (instance != null)
        {
            // Destroys the whole GameObject, so any other components on a duplicate go with it.
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
}
