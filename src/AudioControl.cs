/*
 * Handles the in-game music buttons. The min and max objects are two states of the audio menu:
 * OpenAudioMenu shows max, while the close, play and stop paths go back to min. Play chooses a
 * track method from LevelManager.currentLevel, which Start fetches once. Play, Stop and SkipTrack
 * each look up the MusicPlayer again before using it.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{

    private MusicPlayer myMusicPlayer;
    private LevelManager myLevelManager;

    /// <summary>
    /// min and max are always set to opposite active states, so exactly one of them shows at a
    /// time.
    /// </summary>
    [Header("Audio Control Buttons")]
    public GameObject min;
    public GameObject max;

    // Use this for initialization
    private void Start()
    {
        myMusicPlayer = FindObjectOfType<MusicPlayer>();
        myLevelManager = FindObjectOfType<LevelManager>();
    }

    public void OpenAudioMenu()
    {
        min.SetActive(false);
        max.SetActive(true);
    }

    public void CloseAudioMenu()
    {
        min.SetActive(true);
        max.SetActive(false);
    }

    //Play songs at the respective level scene
    public void Play()
    {
        // The MusicPlayer is looked up again on each call instead of relying on the reference from
        // Start.
        myMusicPlayer = FindObjectOfType<MusicPlayer>();

        // A new track starts only when nothing is playing. Levels 1–7 and 14 have their own track;
        // for any other level nothing starts. In every case the menu goes back to the min state.
        if(myMusicPlayer.source.isPlaying == false)
        {
            if (myLevelManager.currentLevel == 1)
            {
                myMusicPlayer.PlayMusicLvl1();
            }
            else if (myLevelManager.currentLevel == 2)
            {
                myMusicPlayer.PlayMusicLvl2();
            }
            else if (myLevelManager.currentLevel == 3)
            {
                myMusicPlayer.PlayMusicLvl3();
            }
            else if (myLevelManager.currentLevel == 4)
            {
                myMusicPlayer.PlayMusicLvl4();
            }
            else if (myLevelManager.currentLevel == 5)
            {
                myMusicPlayer.PlayMusicLvl5();
            }
            else if (myLevelManager.currentLevel == 6)
            {
                myMusicPlayer.PlayMusicLvl6();
            }
            else if (myLevelManager.currentLevel == 7)
            {
                myMusicPlayer.PlayMusicLvl7();
            }
            else if (myLevelManager.currentLevel == 14)
            {
                myMusicPlayer.PlayMusicLvl14();
            }

            min.SetActive(true);
            max.SetActive(false);
        }
        else
        {
            min.SetActive(true);
            max.SetActive(false);
        }    
    }

    //Stop any music playing
    public void Stop()
    {
        myMusicPlayer = FindObjectOfType<MusicPlayer>();

        // When music is already stopped, the method returns without changing the menu.
        if (myMusicPlayer.source.isPlaying == true)
        {
            myMusicPlayer.StopMusic();
            min.SetActive(true);
            max.SetActive(false);
        } 
        else if (myMusicPlayer.source.isPlaying == false)
        {
            return;
        }
    }

    //Skip the current song and play the next one.
    public void SkipTrack()
    {
        myMusicPlayer = FindObjectOfType<MusicPlayer>();

        // Stops any current playback first, then hands track changing to MusicPlayer.SkipTrack.
        if(myMusicPlayer.source.isPlaying == true)
        {
            myMusicPlayer.StopMusic();
        }
        
        myMusicPlayer.SkipTrack();
        
    }

}
