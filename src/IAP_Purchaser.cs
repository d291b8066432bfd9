/*
 * Gives each store button a handler that either reports an item as already owned or starts its
 * purchase. Every handler reads one ObscuredPrefs key and compares it with a fixed integer tied to
 * that item. On a match it shows the shared already-owned popup and plays its sound. Otherwise it
 * hands off to the matching buy method on the IAPManager singleton. None of these handlers record
 * the purchase themselves, so an item shows as owned only once the expected value is stored under
 * its key.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class IAP_Purchaser : MonoBehaviour
{
    IAPManager myIAPManager;

    /// <summary>
    /// Shared by every handler, so one popup and one sound serve all items.
    /// </summary>
    public GameObject alreadyOwnThisPopup;
    public AudioSource alreadyOwnedSound;


    public GameObject youHavePurchasedPopup;
    public UnityEngine.UI.Text itemPurchasedText;


    public GameObject specialDealPopup;
    public AudioSource purchaseSound;



    // Start is called before the first frame update
    void Start()
    {
        IAPManager myIAPManager = FindObjectOfType<IAPManager>();
    }



    /// <summary>
    /// Ownership here is a stored value of 1, unlike the other items, which compare against their
    /// own specific integers; any other value lets the purchase start.
    /// </summary>
    public void NoAds()
    {
        if (ObscuredPrefs.GetInt("AdFree") == 1)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            // Reached through the static IAPManager.Instance accessor.
            IAPManager.Instance.BuyNoAds();
        }
    }


    /// <summary>
    /// Shares its key and expected value with ExtraLifeDeal, so owning either one blocks both.
    /// </summary>
    public void ExtraLife()
    {
        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyExtraLife();
        }
    }


    public void AllLevels()
    {
        // Keys contain spaces and must match character for character the string used wherever the
        // unlock value is written.
        if (ObscuredPrefs.GetInt("ALL LEVELS UNLOCK") == 133354531)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyAllLevels();
        }
    }


    public void AllShooters()
    {
        if (ObscuredPrefs.GetInt("ALL SHOOTERS UNLOCK") == 18662591)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyAllShooters();
        }
    }



    /// <summary>
    /// The level unlocks follow one pattern: only an exact match with the item's expected number
    /// counts as owned, so any other stored number, not just 0, reads as not owned and lets the
    /// purchase start again.
    /// </summary>
    public void MoonLvl()
    {
        if (ObscuredPrefs.GetInt("Moon LvlLock") == 17633611)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyMoonLvl();
        }
    }


    public void SpaceshipLvl()
    {
        if (ObscuredPrefs.GetInt("SpaceShip LvlLock") == 17135455)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuySpaceshipLvl();
        }
    }


    public void MarsLvl()
    {
        if (ObscuredPrefs.GetInt("Mars LvlLock") == 954731552)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyMarsLvl();
        }
    }
    public void VolcanoLvl()
    {
        if (ObscuredPrefs.GetInt("Volcano LvlLock") == 4633156)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyVolcanoLvl();
        }
    }


    public void AntarcticaLvl()
    {
        if (ObscuredPrefs.GetInt("Antarctica LvlLock") == 7557395)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyAntarcticaLvl();
        }
    }


    public void CanyonLvl()
    {
        if (ObscuredPrefs.GetInt("Canyon LvlLock") == 315765343)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyCanyonLvl();
        }
    }


    public void TimeWarpLvl()
    {
        if (ObscuredPrefs.GetInt("TimeWarp LvlLock") == 632212955)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyTimeWarpLvl();
        }
    }

    /// <summary>
    /// Shooter unlocks work the same way as the levels, each with its own key ending in ShooterLock
    /// and its own expected value.
    /// </summary>
    public void SpitballShooter()
    {
        if (ObscuredPrefs.GetInt("SpitBall ShooterLock") == 1792451)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuySpitballShooter();
        }
    }

    
    public void MoonRockShooter()
    {
        if (ObscuredPrefs.GetInt("MoonRock ShooterLock") == 96354655)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyMoonRockShooter();
        }
    }


    public void LavaRockShooter()
    {
        if (ObscuredPrefs.GetInt("LavaRock ShooterLock") == 86212366)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyLavaRockShooter();
        }
    }


    public void SnowballShooter()
    {
        if (ObscuredPrefs.GetInt("SnowBall ShooterLock") == 2993634)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuySnowballShooter();
        }
    }


    public void TheRockShooter()
    {
        if (ObscuredPrefs.GetInt("Rock ShooterLock") == 96327499)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyTheRockShooter();
        }
    }


    public void TheClockShooter()
    {
        if (ObscuredPrefs.GetInt("Clock ShooterLock") == 5629451)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyTheClockShooter();
        }
    }


    public void UltraBallShooter()
    {
        if (ObscuredPrefs.GetInt("UltraBall ShooterLock") == 332912133)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            // The IAPManager method name here does not mirror the handler name, so check the
            // manager's names when adding or renaming items.
            IAPManager.Instance.BuyTheUltraBallShooter();
        }
    }

    /// <summary>
    /// Checks the same key and value as ExtraLife but starts a different purchase, so the deal and
    /// the regular item count as one owned item.
    /// </summary>
    public void ExtraLifeDeal()
    {
        if (ObscuredPrefs.GetInt("ExtraPaperBallHealth") == 43965)
        {
            alreadyOwnThisPopup.SetActive(true);
            alreadyOwnedSound.Play();
        }

        else
        {
            IAPManager.Instance.BuyExtraLifeDeal();
        }
    }
}
