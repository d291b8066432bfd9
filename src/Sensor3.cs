/*
 * Third of the sensor triggers: the first ball-tagged collider adds one to SpawnItems.sensorsHit
 * and sets the "Sensor3 Hit" prefs flag.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Sensor3 : MonoBehaviour
{
    private SpawnItems mySpawnItems;

    public GameObject sensor3;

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
            // While the stored flag is 1, later hits do nothing, so this sensor contributes at
            // most one to the count.
            if (ObscuredPrefs.GetInt("Sensor3 Hit") == 1)
            {
                return;
            }

            //HIT SENSOR 3
            ObscuredPrefs.SetInt("Sensor3 Hit", 1);
            mySpawnItems.sensorsHit++;
        }
    }
}
