/*
 * Fires paper projectiles from arrowEnd when ButtonPress is called. Values stored in ObscuredPrefs
 * choose between two prefabs and between one shot and two. Every projectile is spawned at
 * arrowEnd's position and rotation and given a speed of 13 along its own up axis, so the aim comes
 * entirely from how arrowEnd is rotated. Double shots run as coroutines so the second projectile
 * can follow 0.05 seconds after the first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class TossPaper : MonoBehaviour
{
    public PauseScreen myPauseScreen;

    public Rigidbody2D paperPrefab;
    public Rigidbody2D paperPrefab2;
    public Transform arrowEnd;
    public bool canShoot;

    void Start()
    {
        myPauseScreen = FindObjectOfType<PauseScreen>();
        canShoot = true;
    }

    public void ButtonPress()
    {
        canShoot = true;

        if (canShoot)
        {
            // When OnFireFlames matches its fixed value, paperPrefab2 is used; otherwise
            // paperPrefab is used. DoubleShot separately decides between two shots and one.
            if (ObscuredPrefs.GetInt("OnFireFlames") == 12345)
            {
                if (ObscuredPrefs.GetInt("DoubleShot") == 263235)
                {
                    StartCoroutine(DoubleFlames());
                }
                else
                {
                    Rigidbody2D paperInstance;
                    paperInstance = Instantiate(paperPrefab2, arrowEnd.position, arrowEnd.rotation);
                    paperInstance.velocity = 13f * paperInstance.transform.up;
                }
            }
            else
            {
                if (ObscuredPrefs.GetInt("DoubleShot") == 263235)
                {
                    StartCoroutine(DoubleRegular());
                }
                else
                {
                    Rigidbody2D paperInstance;
                    paperInstance = Instantiate(paperPrefab, arrowEnd.position, arrowEnd.rotation);
                    paperInstance.velocity = 13f * paperInstance.transform.up;
                }
            }
        }
    }

    public IEnumerator DoubleFlames()
    {
        Rigidbody2D paperInstance;
        paperInstance = Instantiate(paperPrefab2, arrowEnd.position, arrowEnd.rotation);
        paperInstance.velocity = 13f * paperInstance.transform.up;
        // WaitForSeconds uses scaled time, so while Time.timeScale is 0 the second shot is held
        // back until time runs again.
        yield return new WaitForSeconds(0.05f);
        paperInstance = Instantiate(paperPrefab2, arrowEnd.position, arrowEnd.rotation);
        paperInstance.velocity = 13f * paperInstance.transform.up;
    }

    public IEnumerator DoubleRegular()
    {
        Rigidbody2D paperInstance;
        paperInstance = Instantiate(paperPrefab, arrowEnd.position, arrowEnd.rotation);
        paperInstance.velocity = 13f * paperInstance.transform.up;
        yield return new WaitForSeconds(0.05f);
        paperInstance = Instantiate(paperPrefab, arrowEnd.position, arrowEnd.rotation);
        paperInstance.velocity = 13f * paperInstance.transform.up;
    }
}
