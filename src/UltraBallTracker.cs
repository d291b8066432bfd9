/*
 * Shows the player's ultra ball collection. At start it displays the saved total as text. For each
 * of the eight per-level flags set to 1, it switches the filled icon on and the empty one off.
 * Icons for levels whose flag is unset are left as the scene has them, since nothing is switched
 * back here. It also stores the eight-ball value when the saved count is exactly 8.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class UltraBallTracker : MonoBehaviour
{
    public int ultraBallCount;
    public Text ultraBalls;

    public GameObject officeUltra;
    public GameObject officeUltraEmpty;
    public GameObject volcanoUltra;
    public GameObject volcanoUltraEmpty;
    public GameObject antarcticaUltra;
    public GameObject antarcticaUltraEmpty;
    public GameObject spaceshipUltra;
    public GameObject spaceshipUltraEmpty;
    public GameObject moonUltra;
    public GameObject moonUltraEmpty;
    public GameObject marsUltra;
    public GameObject marsUltraEmpty;
    public GameObject canyonUltra;
    public GameObject canyonUltraEmpty;
    public GameObject timewarpUltra;
    public GameObject timewarpUltraEmpty;

    // Start is called before the first frame update
    void Start()
    {
        // Shown as, for example, "3 /8". The number comes from the saved count, not from counting
        // the flags below.
        ultraBallCount = ObscuredPrefs.GetInt("ultraBallCount");
        ultraBalls.text = ultraBallCount.ToString() + " /8";
        DisplayUltraBallLevelEarned();
    }

    public void DisplayUltraBallLevelEarned()
    {
        if (ObscuredPrefs.GetInt("ultraBallOffice", 0) == 1)
        {
            officeUltra.SetActive(true);
            officeUltraEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("ultraBallVolcano", 0) == 1)
        {
            volcanoUltra.SetActive(true);
            volcanoUltraEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("ultraBallAntarctica", 0) == 1)
        {
            antarcticaUltra.SetActive(true);
            antarcticaUltraEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("ultraBallSpaceship", 0) == 1)
        {
            spaceshipUltra.SetActive(true);
            spaceshipUltraEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("ultraBallMoon", 0) == 1)
        {
            moonUltra.SetActive(true);
            moonUltraEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("ultraBallMars", 0) == 1)
        {
            marsUltra.SetActive(true);
            marsUltraEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("ultraBallCanyon", 0) == 1)
        {
            canyonUltra.SetActive(true);
            canyonUltraEmpty.SetActive(false);
        }

        if (ObscuredPrefs.GetInt("ultraBallTimeWarp", 0) == 1)
        {
            timewarpUltra.SetActive(true);
            timewarpUltraEmpty.SetActive(false);
        }
        // Writes and saves ultraBalls8 each time this runs with a count of 8. Unlike the pickup
        // path in UltraBall, it does not unlock any shooter.
        if (ObscuredPrefs.GetInt("ultraBallCount") == 8)
        {
            ObscuredPrefs.SetInt("ultraBalls8", 8);
            ObscuredPrefs.Save();
        }
    }
}
