/*
 * On Start, makes the persistent MusicPlayer choose music for this scene.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {



    private MusicPlayer myMusicPlayer;


    // Use this for initialization
    void Start()
    {

        myMusicPlayer = FindObjectOfType<MusicPlayer>();
        myMusicPlayer.ChangeMusic();

    }


}
