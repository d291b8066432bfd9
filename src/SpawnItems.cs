/*
 * Spawns timed power-ups based on the shot streak and the sensor count. HitSensors must be called
 * by other code. At exactly 10 shots in a row with sensorsHit at 3, it spawns a double-shot item
 * through the once-only ItemCheck guard; at exactly 24 it spawns a double-points item with no
 * guard. Each spawn picks a random spawn point, waits four scaled seconds and, if the item has not
 * been collected by then, plays the expiry effects and removes it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnItems : MonoBehaviour
{
    private Score myScore;
    
    public Transform[] SpawnPoints;

    public GameObject DoubleShot, DoublePoints;

    public AudioSource ObjectSound, ObjectDie;

    /// <summary>
    /// Raised by the three sensor triggers, each at most once while its prefs flag is set, so 3
    /// means all three have been hit.
    /// </summary>
    public int sensorsHit;

    private bool isExpired;
    public bool isCollected;
    private bool itemIsSpawned;

    void Start()
    {
        myScore = FindObjectOfType<Score>();
    }

    public void HitSensors()
    {
        if (myScore.totalShotsInARow == 10 && sensorsHit == 3)
        {
            ItemCheck();
        }
        if (myScore.totalShotsInARow == 24)
        {
            StartCoroutine(SpawnDoublePoints());
        }
    }

    public void ItemCheck()
    {
        // Blocks a second double shot while one is live; the guard is cleared only when an
        // uncollected item expires.
        if (itemIsSpawned)
        {
            return;
        }

        SpawnItem();
        itemIsSpawned = true;
    }

    public void SpawnItem()
    {
        StartCoroutine(SpawnDoubleShot());
    }

    IEnumerator SpawnDoubleShot()
    {
        // Random.Range with ints excludes the upper bound, so every index is valid; SpawnPoints
        // must not be empty.
        int spawnIndex = Random.Range(0, SpawnPoints.Length);
        GameObject itemclone = Instantiate(DoubleShot, SpawnPoints[spawnIndex].position, SpawnPoints[spawnIndex].rotation);
        ObjectSound.Play();

        // Scaled seconds, so under SpeedTime's 2x scale the item lasts about 2 real seconds, and
        // at 0.75 about 5.3.
        yield return new WaitForSeconds(4);

        if (!isCollected)
        {
            isExpired = true;
            ObjectDie.Play();

            // Sets the expiry flag on the Animator of whichever object FindWithTag returns for
            // "PowerUp", and the clone is destroyed half a second later.
            GameObject.FindWithTag("PowerUp").GetComponent<Animator>().SetBool("Expired", isExpired);
            Destroy(itemclone, 0.5f);

            itemIsSpawned = false;
        }
    }

    IEnumerator SpawnDoublePoints()
    {
        int spawnIndex = Random.Range(0, SpawnPoints.Length);
        GameObject itemclone = Instantiate(DoublePoints, SpawnPoints[spawnIndex].position, SpawnPoints[spawnIndex].rotation);
        ObjectSound.Play();

        yield return new WaitForSeconds(4);

        if (!isCollected)
        {
            isExpired = true;
            ObjectDie.Play();

            GameObject.FindWithTag("PowerUp").GetComponent<Animator>().SetBool("Expired", isExpired);
            Destroy(itemclone, 0.5f);
        }
    }
}
