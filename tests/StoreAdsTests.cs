/*
 * Drives the store and ads through the GameTest harness: Run sends clicks, the store declines each
 * unpaid purchase, and Complete hands a finished purchase straight to IAPManager.ProcessPurchase
 * so the tests can check the stored unlock value, the popups and the already-owned sound. The ad
 * tests zero the static game counter and play three games to reach one interstitial.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Purchasing;
using Xunit;

public class StoreAdsTests : GameTest
{
    // A completed purchase, which the store stand-in never gives: the tests alone hand one in.
    static void Complete(string productId) =>
        IAPManager.Instance.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(productId, ProductType.NonConsumable))));

    [Fact]
    public void StoreDeclinesUnpaidPurchasesAndGrantsCompletedOnes()
    {
        // Clicking a buy button only starts a purchase; the unpaid attempt must leave Moon LvlLock
        // at 0 so the grant seen after Complete comes from ProcessPurchase alone.
        Run("load _store", "click IAP_Purchaser.MoonLvl");
        Assert.Contains("[store] purchase of moon_lvl declined: unpaid", Lines);
        Assert.Contains("[log] OnPurchaseFailed: FAIL. Product: 'moon_lvl', PurchaseFailureReason: PaymentDeclined", Lines);
        Assert.Equal(0, Pref("Moon LvlLock"));
        Complete("moon_lvl");
        IAP_Purchaser purchaser = Find<IAP_Purchaser>();
        Assert.Equal(17633611, Pref("Moon LvlLock"));
        Assert.True(purchaser.youHavePurchasedPopup.activeSelf);
        Assert.Equal("You have unlocked \n The Moon Level!", purchaser.itemPurchasedText.text);
        Run("click IAP_Purchaser.MoonLvl");
        Assert.True(purchaser.alreadyOwnThisPopup.activeSelf);
        Assert.Contains("[sound] alreadyOwnedSound", Lines);
        Run("click IAPManager.RestorePurchases");
        Assert.Contains("[log] RestorePurchases FAIL. Not supported on this platform. Current = Android", Lines);
        Complete("bogus");
        Assert.Contains("[log] ProcessPurchase: FAIL. Unrecognized product: WTF", Lines);
    }

    [Fact]
    public void EachStoreItemIsBoughtUntilOwnedThenSaysSo()
    {
        // Each row pairs a purchaser button with its product id, the preference key it unlocks and
        // the exact value ProcessPurchase must store there.
        var items = new (string button, string product, string key, int value)[]
        {
            ("NoAds", "noads", "AdFree", 1), ("ExtraLife", "extralife", "ExtraPaperBallHealth", 43965),
            ("MoonLvl", "moon_lvl", "Moon LvlLock", 17633611), ("SpaceshipLvl", "spaceship_lvl", "SpaceShip LvlLock", 17135455),
            ("MarsLvl", "mars_lvl", "Mars LvlLock", 954731552), ("VolcanoLvl", "volcano_lvl", "Volcano LvlLock", 4633156),
            ("AntarcticaLvl", "antarctica_lvl", "Antarctica LvlLock", 7557395), ("CanyonLvl", "canyon_lvl", "Canyon LvlLock", 315765343),
            ("TimeWarpLvl", "timewarp_lvl", "TimeWarp LvlLock", 632212955), ("SpitballShooter", "spitball_shooter", "SpitBall ShooterLock", 1792451),
            ("MoonRockShooter", "moonrock_shooter", "MoonRock ShooterLock", 96354655), ("LavaRockShooter", "lavarock_shooter", "LavaRock ShooterLock", 86212366),
            ("SnowballShooter", "snowball_shooter", "SnowBall ShooterLock", 2993634), ("TheRockShooter", "rock_shooter", "Rock ShooterLock", 96327499),
            ("TheClockShooter", "clock_shooter", "Clock ShooterLock", 5629451), ("UltraBallShooter", "ultraball_shooter", "UltraBall ShooterLock", 332912133),
            ("AllLevels", "all_levels", "ALL LEVELS UNLOCK", 133354531), ("AllShooters", "all_shooters", "ALL SHOOTERS UNLOCK", 18662591),
        };
        Run("load _store");
        for (int i = 0; i < items.Length; i++)
        {
            var (button, product, key, value) = items[i];
            Run("click IAP_Purchaser." + button);
            Assert.Contains("[store] purchase of " + product + " declined: unpaid", Lines);
            Complete(product);
            Assert.Equal(value, Pref(key));
            Run("click IAP_Purchaser." + button);
            // The already-owned sound lines pile up across the loop, so after item i there must be
            // exactly i + 1 of them, one per item bought so far, proving each owned item answers
            // its own second click.
            Assert.Equal(i + 1, System.Array.FindAll(Lines, l => l == "[sound] alreadyOwnedSound").Length);
        }
        Run("click IAP_Purchaser.ExtraLifeDeal");
        Assert.DoesNotContain("[store] purchase of extralifedeal declined: unpaid", Lines);
    }

    [Fact]
    public void AdsLoadUnlessAdFreeAndAnInterstitialShowsEveryThirdGameOver()
    {
        // gameCount is static and so keeps its value between tests; zeroing it makes the
        // every-third-game count start from this test.
        AdsManager.gameCount = 0;
        Run("wait 0.1");
        Assert.Contains("[ad] banner loaded (ca-app-pub-3940256099942544/6300978111)", Lines);
        for (int game = 1; game <= 3; game++)
        {
            Assert.DoesNotContain("[ad] interstitial shown", Lines);
            Play("lvl_01_main");
            // Four misses end a game; the check at the top of the loop confirms no interstitial
            // after games one and two, and the Single check after the loop finds exactly one after
            // the third.
            Repeat(4, "enter MissAndDestroy PaperBall");
        }
        Assert.Single(Lines, "[ad] interstitial shown");

        // The first show comes before any request, so it must log that the rewarded video is not
        // ready; requesting then showing loads and plays it.
        Run("click AdsManager.ShowRewardBasedVideo");
        Assert.Contains("[log] Reward based video ad is not ready yet", Lines);
        Run("click AdsManager.RequestRewardBasedVideo", "click AdsManager.ShowRewardBasedVideo");
        Assert.Contains("[ad] rewarded video loaded (YOUR_REWARDED_AD_UNIT_ID)", Lines);
        Assert.Contains("[ad] rewarded video shown", Lines);

        Run("click AdsManager.RemoveAds");
        Assert.Equal(1, Pref("AdFree"));
        Assert.Contains("[ad] banner removed", Lines);
        Run("click AdsManager.RemoveAds");
        Assert.Contains("[log] Ads already removed", Lines);
    }

    [Fact]
    public void NoAdsAreRequestedWhenAdFree()
    {
        ObscuredPrefs.SetInt("AdFree", 1);
        AdsManager.gameCount = 0;
        Run("wait 0.1");
        for (int game = 1; game <= 3; game++)
        {
            Play("lvl_01_main");
            Repeat(4, "enter MissAndDestroy PaperBall");
        }
        // Any line starting with [error] also fails the test, so skipping the ad requests must not
        // log errors along the way.
        Assert.DoesNotContain(Lines, l => l.StartsWith("[ad] banner") || l.StartsWith("[ad] interstitial") || l.StartsWith("[error]"));
    }
}
