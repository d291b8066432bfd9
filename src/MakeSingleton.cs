/*
 * Keeps the first instance alive across scene loads. Any later copy whose Awake runs while one
 * exists is destroyed.
 */
using UnityEngine;

public class MakeSingleton : MonoBehaviour {

    public static MakeSingleton instance;

    void Awake()
    {
        Make_Singleton();
    }



    void Make_Singleton()
    {
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
}
