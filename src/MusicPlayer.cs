/*
 * Plays music that survives scene loads: the intro on menu scenes and cycling clips during levels.
 * ChangeMusic chooses by scene name. The PlayMusicLvl methods start a clip and set musicOn, after
 * which Update calls NextClip once the timer passes clipLength plus one second. clipNum and
 * levelClip form the shared cursor into clips.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class MusicPlayer : MonoBehaviour {

    private LevelManager myLevelManager;
   
    private MusicManager myMusicManager;
    

   
    public AudioSource introMusic;
    public AudioSource welcome;

    [Space]
    public AudioClip[] clips;
    [Space]
    public AudioSource source;
    [Space]
    public float clipLength;
    public float timer = 0f;
    public int clipNum;
    public int levelClip;
    public bool musicOn = false;

    public object Instance { get; private set; }

    private void Awake()
    {
        this.MakeSingleton();
        myLevelManager = FindObjectOfType<LevelManager>();
        myMusicManager = FindObjectOfType<MusicManager>();
        source = gameObject.GetComponent<AudioSource>();

    }

    /// <summary>
    /// Every copy persists and registers itself, then counts objects tagged Music. If more than one
    /// exists, this copy is destroyed, so the kept player needs that tag.
    /// </summary>
    private void MakeSingleton()
    {



        DontDestroyOnLoad(gameObject);
        Instance = this;

        GameObject[] musics = GameObject.FindGameObjectsWithTag("Music");


        if (musics.Length > 1)
        {
            Destroy(gameObject);




        }
        else
        {
            return;
        }

    }







    void Start()
    {

        // A stored value of 1 skips the intro at startup. Any other value plays it.
        if (ObscuredPrefs.GetInt("introMuted", 0) == 1)
        {
            return;
        }

        introMusic.Play();




    }


    // Update is called once per frame
    void Update()
    {
        if (musicOn == true)
        {

            timer += Time.deltaTime;


            // The extra second leaves a gap after each clip. Until NextClip or RandomClip sets
            // clipLength it is 0, so the first NextClip comes after one second.
            if (timer >= (clipLength + 1f))
            {

                NextClip();
                timer = 0;
            }
            else
            {

                return;

            }




        }
        else {
            return;

        }

    }



    /// <summary>
    /// Steps through clips from index 1 and wraps back to 1. Example with 9 clips: clipNum 8
    /// becomes 9, which is not below 9, so it resets to 1 while levelClip keeps 9. A clip starts
    /// only when the source is silent, but clipLength updates either way.
    /// </summary>
    public void NextClip()
    {

        clipNum = clipNum + 1;        // Picks clip on array

        levelClip = clipNum;

        if (clipNum >= clips.Length)
        {           // resets clip

            clipNum = 1;
        }

        if (levelClip > clips.Length)
        {
            levelClip = 1;
        }
        if (!source.isPlaying)
        {
            source.loop = true;
            source.PlayOneShot(clips[clipNum]);

        }

        clipLength = clips[clipNum].length;   //takes the clip length

    }


    public void RandomClip()
    {

        // The int overload of Random.Range excludes the upper bound, so the pick runs from 1 to
        // clips.Length - 1.
        clipNum = Random.Range(1, clips.Length);        // Picks clip on array




        if (!source.isPlaying)
        {
            source.loop = true;
            source.PlayOneShot(clips[clipNum]);

        }

        clipLength = clips[clipNum].length;   //takes the clip length

    }







    public void ChangeMusic()
    {
        Scene scene = SceneManager.GetActiveScene();
        
        string sceneName = scene.name;

        // Menu scenes stop level music and keep the intro going. The listed level scenes only stop
        // the intro. Any other scene name changes nothing.
        if (sceneName == "_menu" || sceneName == "level_select" || sceneName == "_info" ||  sceneName == "_options" || sceneName == "_stats" || sceneName == "_store" || sceneName == "_achievements" || sceneName == "_othergames") {

            source.Stop();
            if (introMusic.isPlaying)
            {

                return;
            }
            else
            {

                introMusic.Play();
            }
        }
        else if (sceneName == "lvl_01_main" || sceneName == "lvl_02_volcano" || sceneName == "lvl_03_antarctica" || sceneName == "lvl_04_spaceship" || sceneName == "lvl_05_moon"
                    || sceneName == "lvl_06_mars" || sceneName == "lvl_07_canyon" || sceneName == "lvl_14_timewarp")
        {
            if (introMusic.isPlaying)
            {

                introMusic.Stop();  //If you want to keep the last music playing, remove this line of code.
            } else
            {
                return;
            }

        }


        
    }


    public void PlayMusicLvl1()
    {
      
        source.PlayOneShot(clips[1]);
        musicOn = true;


    }

    public void PlayMusicLvl2()
    {

        source.PlayOneShot(clips[2]);
        musicOn = true;

    }


    public void PlayMusicLvl3()
    {
        source.PlayOneShot(clips[3]);
        musicOn = true;

    }



    public void PlayMusicLvl4()
    {
       source.PlayOneShot(clips[4]);
        musicOn = true;

    }



    public void PlayMusicLvl5()
    {
        // Level 5 plays clips[6] and level 6 plays clips[5]. Level 14 uses index 8, so clips needs
        // at least nine entries.
        source.PlayOneShot(clips[6]);
        musicOn = true;

    }

    public void PlayMusicLvl6()
    {
       source.PlayOneShot(clips[5]);
        musicOn = true;

    }

    public void PlayMusicLvl7()
    {
        source.PlayOneShot(clips[7]);
        musicOn = true;
    }

    public void PlayMusicLvl14()
    {
        source.PlayOneShot(clips[8]);
        musicOn=true;
    }



    public void SkipTrack()
    {

        musicOn = true;
        RandomClip();
    }

    public void StopMusic()
    {

        musicOn = false;

        if (source.isPlaying)
        {
            source.Stop();
            clipNum = levelClip;

        }else
        {
            return;
        }

    }



   



    
}
