/*
 * Cycles the game through timed speed stages forever, starting from Start. Each stage plays a
 * sound, writes a stage code under "TimeSpeed", waits 0.1 scaled seconds and swaps the indicator
 * object. It changes Time.timeScale only when the saved shooter index is 0 or 7. Stage lengths use
 * real-time waits, so they stay at 6 seconds whatever the scale. One pass runs normal, +25%, -25%,
 * 2x, normal, +25%, 2x, -25%, +25%, normal and takes 51 real seconds plus nine short scaled waits.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpeedTime : MonoBehaviour
{
	/// <summary>
	/// Each stage turns off the previous stage's indicator and turns on its own.
	/// </summary>
	public GameObject speedPlus25, speedMinus25, twoXSpeed, plus50percent, normalSpeed;

    public AudioSource timeSlow, timeSpeed, timeSpeed2x, timeNormal;

    void Start()
    {
        // Started once; the coroutine never ends on its own, so it runs until this object is
        // destroyed or its GameObject is deactivated, as happens when SelectShooter reloads the
        // scene.
        StartCoroutine(SpeedChange());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public IEnumerator SpeedChange()
    {
        while (true)
        {
            // Top of each pass: only the stored code returns to normal here, since on later passes
            // the previous pass already ended with the normal indicator and scale.
            ObscuredPrefs.SetInt("TimeSpeed", 10);
            //TIME SPEED NORMAL
            
            yield return new WaitForSecondsRealtime(3);

            // The stage sound plays before the code changes and 0.1 scaled seconds before the
            // visible switch.
            timeSpeed.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 125);
            //SPEED + 25%

            yield return new WaitForSeconds(0.1f);
            // This follows a scaled 0.1-second wait: at a scale of 2 it is 0.05 real seconds, at
            // 0.75 about 0.13, and with timeScale at 0 it would not finish, holding the cycle.
            normalSpeed.SetActive(false);
            speedPlus25.SetActive(true);
            // Only shooter index 0 (paper ball) or 7 (golden ball) gets the scale change; for the
            // others the scale stays where it was, which SelectShooter sets to 1 on each
            // selection.
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 1.25f;
            }

            // Real-time wait, so each stage lasts 6 real seconds regardless of the scale just set.
            yield return new WaitForSecondsRealtime(6);

            timeSlow.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 75);
            //SPEED - 25%

            yield return new WaitForSeconds(0.1f);
            speedPlus25.SetActive(false);
            speedMinus25.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 0.75f;
            }

            yield return new WaitForSecondsRealtime(6);

            timeSpeed2x.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 222);
            //2X SPEED

            yield return new WaitForSeconds(0.1f);
            speedMinus25.SetActive(false);
            twoXSpeed.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 2f;
            }

            yield return new WaitForSecondsRealtime(6);

            timeNormal.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 10);
            //NORMAL SPEED

            yield return new WaitForSeconds(0.1f);
            twoXSpeed.SetActive(false);
            normalSpeed.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 1f;
            }









            // The second half of the pass visits the stages in a different order: +25%, 2x, -25%,
            // +25%, then normal.
            yield return new WaitForSecondsRealtime(6);

            timeSpeed.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 125);
            //SPEED + 25%

            yield return new WaitForSeconds(0.1f);
            normalSpeed.SetActive(false);
            speedPlus25.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 1.25f;
            }

            yield return new WaitForSecondsRealtime(6);

            timeSpeed2x.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 222);
            //2X SPEED

            yield return new WaitForSeconds(0.1f);
            speedPlus25.SetActive(false);
            twoXSpeed.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 2f;
            }

            yield return new WaitForSecondsRealtime(6);

            timeSlow.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 75);
            //SPEED - 25%

            yield return new WaitForSeconds(0.1f);
            twoXSpeed.SetActive(false);
            speedMinus25.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 0.75f;
            }

            yield return new WaitForSecondsRealtime(6);

            timeSpeed.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 125);
            //SPEED + 25%

            yield return new WaitForSeconds(0.1f);
            speedMinus25.SetActive(false);
            speedPlus25.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 1.25f;
            }

            yield return new WaitForSecondsRealtime(6);

            timeNormal.Play();

            ObscuredPrefs.SetInt("TimeSpeed", 10);
            //NORMAL SPEED

            yield return new WaitForSeconds(0.1f);
            // After this last stage the loop restarts, and its 3-second real-time wait makes this
            // normal stage shorter than the 6-second ones.
            speedPlus25.SetActive(false);
            normalSpeed.SetActive(true);
            if (ObscuredPrefs.GetInt("Current Shooter") == 0 || ObscuredPrefs.GetInt("Current Shooter") == 7)
            {
                Time.timeScale = 1f;
            }
        }

    }
}
