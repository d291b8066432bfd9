/*
 * Adds one to SpawnItems.sensorsHit when a ball first enters this trigger, guarded by its own
 * "Sensor2 Hit" prefs flag.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Sensor2 : MonoBehaviour
{
    private SpawnItems mySpawnItems;

    public GameObject sensor2;

    private void Start()
    {
        mySpawnItems = FindObjectOfType<SpawnItems>();
    }

    private void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Any tag containing "Ball" counts, so every projectile whose tag includes that text trips
        // the sensor.
        if (other.tag.Contains("Ball"))
        {
            if (ObscuredPrefs.GetInt("Sensor2 Hit") == 1)
            {
                return;
            }

            //HIT SENSOR 2
            ObscuredPrefs.SetInt("Sensor2 Hit", 1);
            mySpawnItems.sensorsHit++;
        }
    }
}
