/*
 * A double-points pickup. When any collider whose tag contains "Ball" enters it, it writes a value
 * to the "DoublePoints" pref and removes the pickup. It then sets SpawnItems.isCollected and shows
 * reward text for three seconds.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class DoublePoints : MonoBehaviour
{
    private SpawnItems mySpawnItems;

    public Rigidbody2D doublepoints;

    public GameObject RewardText;
    public AudioSource RewardSound;

    // Use this for initialization
    void Start()
    {
        doublepoints = GetComponent<Rigidbody2D>();
        mySpawnItems = FindObjectOfType<SpawnItems>();   
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Contains matches any tag with "Ball" inside it, such as "PaperBall".
        if (other.tag.Contains("Ball"))
        {
            ObscuredPrefs.SetInt("DoublePoints", 2769521);
            // GameObject.Find returns the first active object with exactly this name, so the clone
            // removed is found by name, not by this component's reference.
            Destroy(GameObject.Find("POWERUP-DOUBLE-POINTS(Clone)"));
            mySpawnItems.isCollected = true;
            // The reward text always appears at the same world position and is destroyed 3 seconds
            // after it is created.
            GameObject go = Instantiate(RewardText, new Vector3(-0.88f, 3.49f, 0f), Quaternion.identity);
            Destroy(go, 3f);
        }
    }
}
