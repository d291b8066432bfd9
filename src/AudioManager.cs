/*
 * Keeps four audio mixer volumes and an intro-mute flag in ObscuredPrefs. Awake reads the saved
 * volumes into fields, and Start copies them into the sliders. Each Set method writes one exposed
 * AudioMixer parameter and saves the same key, so the mixer parameter names and pref keys must
 * match.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Every AudioManager's Awake assigns this, so the last one to wake is the one it holds.
    /// </summary>
    public static AudioManager instance;

    public float masterVolume;
    public float musicVolume;
    public float vocalVolume;
    public float sfxVolume;

    public AudioMixer masterMixer;

    public Slider masterSlider;
    public Slider musicSlider;
    public Slider vocalSlider;
    public Slider sfxSlider;

    public Toggle introIsMuted;
    


    private void Awake()
    {
        instance = this;
        // If a volume was never saved, ObscuredPrefs returns its default of 0.
        masterVolume = ObscuredPrefs.GetFloat("masterVol");
        musicVolume = ObscuredPrefs.GetFloat("musicVol");
        vocalVolume = ObscuredPrefs.GetFloat("vocalVol");
        sfxVolume = ObscuredPrefs.GetFloat("sfxVol");
    }

    // Start is called before the first frame update
    void Start()
    {
        // Slider positions come from ObscuredPrefs rather than from the mixer, so they show the
        // last saved values.
        SetSliderValues();

        // The toggle is only touched when "introMuted" was saved as 1; otherwise it keeps its
        // state from the scene.
        if(ObscuredPrefs.GetInt("introMuted") == 1)
        {
            introIsMuted.isOn = introIsMuted;
        }
    }

    void SetSliderValues()
    {
        masterSlider.value = ObscuredPrefs.GetFloat("masterVol");
        musicSlider.value = ObscuredPrefs.GetFloat("musicVol");
        vocalSlider.value = ObscuredPrefs.GetFloat("vocalVol");
        sfxSlider.value = ObscuredPrefs.GetFloat("sfxVol");
    }

    //Controls master volume in Main Menu panel. 
    public void SetMasterVolume(float masterVolume)
    {
        // Applies the value to the mixer and saves it at once, so the setting survives a restart
        // without a separate save step.
        masterMixer.SetFloat("masterVol", masterVolume);
        ObscuredPrefs.SetFloat("masterVol", masterVolume);
        ObscuredPrefs.Save();
    }

    //Controls master music volume in Main Menu panel. 
    public void SetMusicVolume(float musicVolume)
    {
        masterMixer.SetFloat("musicVol", musicVolume);
        ObscuredPrefs.SetFloat("musicVol", musicVolume);
        ObscuredPrefs.Save();
    }

    //Controls master vocal volume in Main Menu panel. 
    public void SetVocalVolume(float vocalVolume)
    {
        masterMixer.SetFloat("vocalVol", vocalVolume);
        ObscuredPrefs.SetFloat("vocalVol", vocalVolume);
        ObscuredPrefs.Save();
    }

    //Controls master sound effect volume in Main Menu panel. 
    public void SetSfxVolume(float sfxVolume)
    {
        masterMixer.SetFloat("sfxVol", sfxVolume);
        ObscuredPrefs.SetFloat("sfxVol", sfxVolume);
        ObscuredPrefs.Save();
    }

    //If toggle is on, intro is muted throughout the entire game
    public void MuteIntro(bool isMuted)
    {
        // The flag is stored as 1 for muted and 0 otherwise, the same encoding Start checks.
        if (isMuted == true)
        {
            ObscuredPrefs.SetInt("introMuted", 1);
            ObscuredPrefs.Save();
        }
        else
        {
            ObscuredPrefs.SetInt("introMuted", 0);
            ObscuredPrefs.Save();
        }
    }

}
