/*
 * Counts the first ball to enter this trigger toward SpawnItems.sensorsHit, using a prefs flag so
 * the count is added at most once while that flag stays at 1.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Sensor1 : MonoBehaviour
{
    private SpawnItems mySpawnItems;

    public GameObject sensor1;

    private void Start()
    {
        mySpawnItems = FindObjectOfType<SpawnItems>();
    }

    private void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Contains("Ball"))
        {
            // The flag lives in prefs rather than a field, so it outlives scene reloads until the
            // key is changed.
            if (ObscuredPrefs.GetInt("Sensor1 Hit") == 1)
            {
                return;
            }

            //HIT SENSOR 1
            ObscuredPrefs.SetInt("Sensor1 Hit", 1);
            mySpawnItems.sensorsHit++;
        }
    }
}
