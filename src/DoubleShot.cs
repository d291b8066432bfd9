/*
 * A double-shot pickup. When a collider whose tag contains "Ball" enters it, it writes to the
 * "DoubleShot" pref, removes the pickup clone found by name, and sets SpawnItems.isCollected. It
 * then shows reward text at a fixed position for three seconds.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class DoubleShot : MonoBehaviour
{
    private SpawnItems mySpawnItems;

    public Rigidbody2D doubleshot;

    public GameObject RewardText;
    public AudioSource RewardSound;

    // Use this for initialization
    void Start()
    {
        doubleshot = GetComponent<Rigidbody2D>();
        mySpawnItems = FindObjectOfType<SpawnItems>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Contains("Ball"))
        {
            ObscuredPrefs.SetInt("DoubleShot", 263235);
            // Finds the pickup by its exact clone name rather than using this component's own
            // GameObject.
            Destroy(GameObject.Find("POWERUP-DOUBLE-SHOT(Clone)"));
            mySpawnItems.isCollected = true;
            GameObject go = Instantiate(RewardText, new Vector3(-0.88f, 3.49f, 0f), Quaternion.identity);
            Destroy(go, 3f);
        }
    }
}
