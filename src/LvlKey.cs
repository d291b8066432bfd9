/*
 * Unlocks a level the first time a ball touches this key in levels 8 to 13. On contact it reads
 * that level's lock entry in ObscuredPrefs. If the entry already holds its fixed marker value, the
 * key just disappears. If the entry is 0, the marker is written and saved, and the unlock is
 * announced with a sound and a temporary banner. The LevelManager lookup happens in Start, so the
 * trigger handler depends on Start having run.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class LvlKey : MonoBehaviour
{
    public LevelManager myLevelManager;
    public Score myScore;
    public Score_BonusLvl myScore_BonusLvl;

    public Rigidbody2D levelKey;

    /// <summary>
    /// Template cloned once per unlock to show the banner.
    /// </summary>
    public GameObject newLevelUnlockedObj;

    public AudioSource levelUnlockedSound;

    // Start is called before the first frame update
    void Start()
    {
        myLevelManager = FindObjectOfType<LevelManager>();

        myScore = FindObjectOfType<Score>();
        myScore_BonusLvl = FindObjectOfType<Score_BonusLvl>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Matches any tag containing "Ball" as a substring, such as "SpitBall", "MoonRockBall" and
    /// "GoldenBall". The level checks below are separate ifs, but a single currentLevel value lets
    /// at most one of them match.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag.Contains("Ball"))
        {
            // Level 8 uses the "Moon LvlLock" entry. A stored value that is neither 0 nor this
            // level's marker fits neither branch, so nothing is written and the key stays active.
            if (myLevelManager.currentLevel == 8)
            {
                if (ObscuredPrefs.GetInt("Moon LvlLock", 0) == 17633611)
                {
                    // Already unlocked: the key is hidden without replaying the sound or banner.
                    gameObject.SetActive(false);
                }

                else if (ObscuredPrefs.GetInt("Moon LvlLock") == 0)
                {
                    // Save runs right after the marker is set, before any effect plays.
                    ObscuredPrefs.SetInt("Moon LvlLock", 17633611);

                    ObscuredPrefs.Save();

                    levelUnlockedSound.Play();

                    // Deactivating this object does not end the current call, so the banner below
                    // is still spawned. While inactive, the key's collider raises no further
                    // triggers.
                    gameObject.SetActive(false);

                    // The banner appears at a fixed world position and is destroyed 4 seconds
                    // later.
                    GameObject tempVar = Instantiate(newLevelUnlockedObj, new Vector3(-0.88f, 5.47f, 0f), Quaternion.identity);

                    Destroy(tempVar, 4f);
                }
            }

            // Level 9 follows the same steps using "Mars LvlLock" and its own marker.
            if (myLevelManager.currentLevel == 9)
            {
                if (ObscuredPrefs.GetInt("Mars LvlLock", 0) == 954731552)
                {
                    gameObject.SetActive(false);
                }

                else if (ObscuredPrefs.GetInt("Mars LvlLock") == 0)
                {
                    ObscuredPrefs.SetInt("Mars LvlLock", 954731552);

                    ObscuredPrefs.Save();

                    levelUnlockedSound.Play();

                    gameObject.SetActive(false);

                    GameObject tempVar = Instantiate(newLevelUnlockedObj, new Vector3(-0.88f, 5.47f, 0f), Quaternion.identity);

                    Destroy(tempVar, 4f);
                }
            }

            // Level 10 uses "Volcano LvlLock" in the same way.
            if (myLevelManager.currentLevel == 10)
            {
                if (ObscuredPrefs.GetInt("Volcano LvlLock", 0) == 4633156)
                {
                    gameObject.SetActive(false);
                }

                else if (ObscuredPrefs.GetInt("Volcano LvlLock") == 0)
                {
                    ObscuredPrefs.SetInt("Volcano LvlLock", 4633156);

                    ObscuredPrefs.Save();

                    levelUnlockedSound.Play();

                    gameObject.SetActive(false);

                    GameObject tempVar = Instantiate(newLevelUnlockedObj, new Vector3(-0.88f, 5.47f, 0f), Quaternion.identity);

                    Destroy(tempVar, 4f);
                }
            }

            // Level 11 uses "SpaceShip LvlLock" in the same way.
            if (myLevelManager.currentLevel == 11)
            {
                if (ObscuredPrefs.GetInt("SpaceShip LvlLock", 0) == 17135455)
                {
                    gameObject.SetActive(false);
                }

                else if (ObscuredPrefs.GetInt("SpaceShip LvlLock") == 0)
                {
                    ObscuredPrefs.SetInt("SpaceShip LvlLock", 17135455);

                    ObscuredPrefs.Save();

                    levelUnlockedSound.Play();

                    gameObject.SetActive(false);

                    GameObject tempVar = Instantiate(newLevelUnlockedObj, new Vector3(-0.88f, 5.47f, 0f), Quaternion.identity);

                    Destroy(tempVar, 4f);
                }
            }

            // Level 12 uses "Antarctica LvlLock" in the same way.
            if (myLevelManager.currentLevel == 12)
            {
                if (ObscuredPrefs.GetInt("Antarctica LvlLock", 0) == 7557395)
                {
                    gameObject.SetActive(false);
                }

                else if (ObscuredPrefs.GetInt("Antarctica LvlLock") == 0)
                {
                    ObscuredPrefs.SetInt("Antarctica LvlLock", 7557395);

                    ObscuredPrefs.Save();

                    levelUnlockedSound.Play();

                    gameObject.SetActive(false);

                    GameObject tempVar = Instantiate(newLevelUnlockedObj, new Vector3(-0.88f, 5.47f, 0f), Quaternion.identity);

                    Destroy(tempVar, 4f);
                }
            }

            // Level 13 uses "Canyon LvlLock". Any level outside 8 to 13 reaches none of these
            // branches, so the key stays active and nothing is stored.
            if (myLevelManager.currentLevel == 13)
            {
                if (ObscuredPrefs.GetInt("Canyon LvlLock", 0) == 315765343)
                {
                    gameObject.SetActive(false);
                }

                else if (ObscuredPrefs.GetInt("Canyon LvlLock") == 0)
                {
                    ObscuredPrefs.SetInt("Canyon LvlLock", 315765343);

                    ObscuredPrefs.Save();

                    levelUnlockedSound.Play();

                    gameObject.SetActive(false);

                    GameObject tempVar = Instantiate(newLevelUnlockedObj, new Vector3(-0.88f, 5.47f, 0f), Quaternion.identity);

                    Destroy(tempVar, 4f);
                }
            }
        }
    }
}
