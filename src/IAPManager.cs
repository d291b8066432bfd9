/*
 * Sells the game's in-app products through Unity IAP and grants each one by writing unlock values
 * to ObscuredPrefs. Awake fills the static Instance slot and caches scene helpers, and Start then
 * calls InitializePurchasing only while the static store controller is still null, so
 * initialization runs once per process. Buy calls all go through BuyProductID. The store later
 * calls back into ProcessPurchase, which matches the product id, saves that product's keys, shows
 * the purchase popup from the scene's IAP_Purchaser and, for levels and shooters, asks the current
 * scene's LvlUnlock or SelectShooter to refresh. Until OnInitialized has stored the controller and
 * extension provider, buying and restoring only log a message.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

/// <summary>
/// Implements IStoreListener so that UnityPurchasing.Initialize can deliver its callbacks here:
/// OnInitialized, OnInitializeFailed, ProcessPurchase and OnPurchaseFailed.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Set in Awake. When isPersistent is true, the first instance to wake keeps this slot, and any
	/// later copy destroys its own game object.
	/// </summary>
	public static IAPManager Instance;
	/// <summary>
	/// Static, so the controller outlives any one IAPManager. Once OnInitialized sets it, a manager
	/// created later in another scene sees it as non-null and skips initialization in Start.
	/// </summary>
	private static IStoreController m_StoreController;    
	private static IExtensionProvider m_StoreExtensionProvider;
	/// <summary>
	/// Product ids. The same strings are used to register products in InitializePurchasing and to
	/// pick the branch in ProcessPurchase, so an id must match in both places and in the store's
	/// own product setup.
	/// </summary>
	public static string PRODUCT_LVL_MOON = "moon_lvl";
	public static string PRODUCT_LVL_SPACESHIP = "spaceship_lvl";
	public static string PRODUCT_LVL_MARS = "mars_lvl";
	public static string PRODUCT_LVL_VOLCANO = "volcano_lvl";
	public static string PRODUCT_LVL_ANTARCTICA = "antarctica_lvl";
	public static string PRODUCT_LVL_CANYON = "canyon_lvl";
	public static string PRODUCT_LVL_TIMEWARP = "timewarp_lvl";
	
	public static string PRODUCT_SHOOTER_SPITBALL = "spitball_shooter";
	public static string PRODUCT_SHOOTER_MOONROCK = "moonrock_shooter";
	public static string PRODUCT_SHOOTER_LAVAROCK = "lavarock_shooter";
	public static string PRODUCT_SHOOTER_SNOWBALL = "snowball_shooter";
	public static string PRODUCT_SHOOTER_ROCK = "rock_shooter";
	public static string PRODUCT_SHOOTER_CLOCK = "clock_shooter";
	public static string PRODUCT_SHOOTER_ULTRABALL = "ultraball_shooter";

	public static string PRODUCT_NO_ADS = "noads";
	public static string PRODUCT_EXTRALIFE = "extralife";
	public static string PRODUCT_EXTRALIFEDEAL = "extralifedeal";
	/// <summary>
	/// Bundle ids. Their branches in ProcessPurchase write the same key and value pairs as the
	/// matching single-item branches, plus one extra bundle key each.
	/// </summary>
	public static string PRODUCT_ALL_LEVELS = "all_levels";
	public static string PRODUCT_ALL_SHOOTERS = "all_shooters";
	/// <summary>
	/// When true, Awake detaches this object and keeps it alive across scene loads. When false,
	/// each new instance simply overwrites Instance.
	/// </summary>
	public bool isPersistent = true;

	/// <summary>
	/// Components looked up in the active scene. ProcessPurchase looks these up again before use,
	/// because the scene may have changed since Awake ran.
	/// </summary>
	LvlUnlock myLvlUnlock;
	AdsManager myAdsManager;
	IAP_Purchaser myIAP_Purchaser;
	SelectShooter mySelectShooter;

	public virtual void Awake()
	{
		if (isPersistent) 
		{
			// DontDestroyOnLoad only applies to root game objects, so the object is detached from
			// its parent first.
			transform.parent = null;
			// A UnityEngine.Object converts to false when it is null or destroyed, so a destroyed
			// earlier instance leaves this slot free for this one.
			if (!Instance) 
			{
				Instance = this;
			}else {DestroyObject(this.gameObject);}
			DontDestroyOnLoad(this.gameObject);
		}else
		{
			Instance = this;
		}
		// FindObjectOfType returns null when no active component of that type exists in the
		// current scene. These fields can therefore be null in scenes without the component.
		myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
		myLvlUnlock = FindObjectOfType<LvlUnlock>();
		myAdsManager = FindObjectOfType<AdsManager>();
		mySelectShooter = FindObjectOfType<SelectShooter>();
	}

	void Start()
	{
		// Initialization starts only if no controller exists yet. If an earlier Initialize is
		// still pending, IsInitialized is also false, so this can request it again.
		if (m_StoreController == null)
		{
			InitializePurchasing();
		}
	}

	public void InitializePurchasing() 
	{
		if (IsInitialized())
		{
			return;
		}
		// StandardPurchasingModule picks the store backend for the platform the game is built for.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		// All 19 ids are registered as NonConsumable. The store therefore records ownership, and a
		// restore can deliver these products to ProcessPurchase again.
		builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_EXTRALIFE, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_EXTRALIFEDEAL, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_ALL_LEVELS, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_ALL_SHOOTERS, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_LVL_MOON, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_LVL_SPACESHIP, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_LVL_MARS, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_LVL_VOLCANO, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_LVL_ANTARCTICA, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_LVL_CANYON, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_LVL_TIMEWARP, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_SHOOTER_SPITBALL, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_SHOOTER_MOONROCK, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_SHOOTER_LAVAROCK, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_SHOOTER_SNOWBALL, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_SHOOTER_ROCK, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_SHOOTER_CLOCK, ProductType.NonConsumable);
		builder.AddProduct(PRODUCT_SHOOTER_ULTRABALL, ProductType.NonConsumable);

		// The result arrives asynchronously through OnInitialized or OnInitializeFailed. Until
		// then, every Buy call and RestorePurchases only logs and returns.
		UnityPurchasing.Initialize(this, builder);
	}


	/// <summary>
	/// OnInitialized assigns both references together, so if either is null, initialization has not
	/// succeeded yet.
	/// </summary>
	bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}


	/// <summary>
	/// One parameterless entry point per product, a form that Unity UI event bindings can call
	/// directly. Each one passes its id constant to BuyProductID.
	/// </summary>
	public void BuyNoAds()
	{
		BuyProductID(PRODUCT_NO_ADS);
	}

	public void BuyExtraLife()
	{
		BuyProductID(PRODUCT_EXTRALIFE);
	}

	public void BuyExtraLifeDeal()
	{
		BuyProductID(PRODUCT_EXTRALIFEDEAL);
	}

	public void BuyAllLevels()
	{
		BuyProductID(PRODUCT_ALL_LEVELS);
	}

	public void BuyAllShooters()
	{
		BuyProductID(PRODUCT_ALL_SHOOTERS);
	}

	public void BuyMoonLvl()
	{
		BuyProductID(PRODUCT_LVL_MOON);
	}

	public void BuySpaceshipLvl()
	{
		BuyProductID(PRODUCT_LVL_SPACESHIP);
	}

	public void BuyMarsLvl()
	{
		BuyProductID(PRODUCT_LVL_MARS);
	}

	public void BuyVolcanoLvl()
	{
		BuyProductID(PRODUCT_LVL_VOLCANO);
	}

	public void BuyAntarcticaLvl()
	{
		BuyProductID(PRODUCT_LVL_ANTARCTICA);
	}

	public void BuyCanyonLvl()
	{
		BuyProductID(PRODUCT_LVL_CANYON);
	}

	public void BuyTimeWarpLvl()
	{
		BuyProductID(PRODUCT_LVL_TIMEWARP);
	}

	public void BuySpitballShooter()
	{
		BuyProductID(PRODUCT_SHOOTER_SPITBALL);
	}

	public void BuyMoonRockShooter()
	{
		BuyProductID(PRODUCT_SHOOTER_MOONROCK);
	}

	public void BuyLavaRockShooter()
	{
		BuyProductID(PRODUCT_SHOOTER_LAVAROCK);
	}

	public void BuySnowballShooter()
	{
		BuyProductID(PRODUCT_SHOOTER_SNOWBALL);
	}

	public void BuyTheRockShooter()
	{
		BuyProductID(PRODUCT_SHOOTER_ROCK);
	}

	public void BuyTheClockShooter()
	{
		BuyProductID(PRODUCT_SHOOTER_CLOCK);
	}

	public void BuyTheUltraBallShooter()
	{
		BuyProductID(PRODUCT_SHOOTER_ULTRABALL);
	}

	/// <summary>
	/// Starts a purchase only when the store is initialized and the id is known and
	/// availableToPurchase. The outcome comes back later through ProcessPurchase or
	/// OnPurchaseFailed, not as a return value. For example, an id missing from the store's product
	/// list makes WithID return null, and the call only logs a FAIL message.
	/// </summary>
	void BuyProductID(string productId)
	{
		if (IsInitialized())
		{
			Product product = m_StoreController.products.WithID(productId);
	
			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				// Returns immediately, and the platform's purchase flow takes over from here.
				m_StoreController.InitiatePurchase(product);
			}
			else 
			{
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			}
		}
		else
		{
			Debug.Log("BuyProductID FAIL. Not initialized.");
		}
	}


	// Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
	// Apple currently requires explicit purchase restoration for IAP.
	public void RestorePurchases()
	{
		if (!IsInitialized())
		{
			Debug.Log("RestorePurchases FAIL. Not initialized.");
			return;
		}

		// Only iPhone and macOS player builds reach RestoreTransactions. Every other platform,
		// including the editor, just logs the current platform and returns.
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			Debug.Log("RestorePurchases started ...");
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			// The callback only reports whether the restore request finished. Each restored
			// product arrives separately in ProcessPurchase, which rewrites the same fixed prefs
			// values, so a repeat delivery leaves the saved state unchanged.
			apple.RestoreTransactions((result) => {
				Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
			});
		}
		else
		{
			Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
		}
	}

	/// <summary>
	/// Unity IAP calls this after Initialize succeeds. Storing both references here is what makes
	/// IsInitialized return true and lets later managers skip initialization.
	/// </summary>
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log ("OnInitialized: PASS");
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;
	}


	/// <summary>
	/// Only logs. The controller stays null, so the Start of the next IAPManager to load will call
	/// InitializePurchasing again.
	/// </summary>
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log ("OnInitializeFailed InitializationFailureReason:" + error);
	}


	/// <summary>
	/// Picks a branch by exact, case-sensitive comparison of the product id. Each branch writes its
	/// keys through ObscuredPrefs and calls Save so the grant is stored at once. It then finds the
	/// scene's IAP_Purchaser to show the popup, set its text and play the sound, so it needs an
	/// active IAP_Purchaser in the scene. Every path, including an unknown id, returns Complete.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) 
	{
		if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_NO_ADS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_NO_ADS", args.purchasedProduct.definition.id));
			// The ad-removal grant is a single AdFree flag set to 1. Nothing here refreshes a
			// running ad component.
			ObscuredPrefs.SetInt("AdFree", 1);
			ObscuredPrefs.Save();
			myAdsManager = FindObjectOfType<AdsManager>();
			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have Removed Ads permanently!";
			myIAP_Purchaser.purchaseSound.Play();
		}

		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_EXTRALIFE, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_EXTRALIFE", args.purchasedProduct.definition.id));
			// The extra life and the extra-life deal write identical keys and values. Buying one
			// or both leaves the same saved state.
			ObscuredPrefs.SetInt("ExtraPaperBallHealth", 43965);
			// The count is set to a fixed 4 rather than incremented, so repeated or restored
			// deliveries do not stack.
			ObscuredPrefs.SetInt("Paperball Count", 4);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have upgraded to \n +1 Extra Shot!";
			myIAP_Purchaser.purchaseSound.Play();
		}

		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_EXTRALIFEDEAL, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_EXTRALIFEDEAL", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("ExtraPaperBallHealth", 43965);
			ObscuredPrefs.SetInt("Paperball Count", 4);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have upgraded to \n +1 Extra Shot!";
			myIAP_Purchaser.purchaseSound.Play();
		}
		
		// Purchasing ALL LEVELS
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_ALL_LEVELS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_ALL_LEVELS", args.purchasedProduct.definition.id));
			// Writes the same pair for each of the seven levels as the single-level branches
			// below, plus an ALL LEVELS UNLOCK key. If a value changes, the matching single-level
			// branch must change with it, or the bundle and single purchases will disagree.
			ObscuredPrefs.SetInt("Volcano LvlLock", 4633156);
			ObscuredPrefs.SetInt("Antarctica LvlLock", 7557395);
			ObscuredPrefs.SetInt("SpaceShip LvlLock", 17135455);
			ObscuredPrefs.SetInt("Moon LvlLock", 17633611);
			ObscuredPrefs.SetInt("Mars LvlLock", 954731552);
			ObscuredPrefs.SetInt("Canyon LvlLock", 315765343);
			ObscuredPrefs.SetInt("TimeWarp LvlLock", 632212955);
			ObscuredPrefs.SetInt("ALL LEVELS UNLOCK", 133354531);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n ALL Levels!";
			myIAP_Purchaser.purchaseSound.Play();
			
			// The LvlUnlock refresh is skipped in the scene named _store. In any other scene, the
			// result of FindObjectOfType is used without a check, so those scenes need a LvlUnlock
			// component.
			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}

		
		// Purchasing ALL SHOOTERS
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_ALL_SHOOTERS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_ALL_SHOOTERS", args.purchasedProduct.definition.id));
			// Writes the same pair for each of the six shooters as the single-shooter branches,
			// plus an ALL SHOOTERS UNLOCK key. The UltraBall keys are written only by the Ultra
			// Ball branch.
			ObscuredPrefs.SetInt("SpitBall ShooterLock", 1792451);
			ObscuredPrefs.SetInt("MoonRock ShooterLock", 96354655);
			ObscuredPrefs.SetInt("LavaRock ShooterLock", 86212366);
			ObscuredPrefs.SetInt("SnowBall ShooterLock", 2993634);
			ObscuredPrefs.SetInt("Rock ShooterLock", 96327499);
			ObscuredPrefs.SetInt("Clock ShooterLock", 5629451);
			ObscuredPrefs.SetInt("ALL SHOOTERS UNLOCK", 18662591);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n ALL Shooters!";
			myIAP_Purchaser.purchaseSound.Play();
		}

		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_LVL_MOON, StringComparison.Ordinal))
		{
			// Each single-level branch follows the same steps. It writes the level's key with the
			// value the all-levels bundle uses, saves, shows the popup, and then refreshes
			// LvlUnlock when the scene is not _store.
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_LVL_MOON", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("Moon LvlLock", 17633611);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n The Moon Level!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}
		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_LVL_SPACESHIP, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_LVL_SPACESHIP", args.purchasedProduct.definition.id));
			// Uses the same value as the SpaceShip line in the all-levels branch. The key spelling
			// and case must also match there for both paths to set one entry.
			ObscuredPrefs.SetInt("SpaceShip LvlLock", 17135455);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n Spaceship Level!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}

		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_LVL_MARS, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_LVL_MARS", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("Mars LvlLock", 954731552);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n Mars Level!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}

		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_LVL_VOLCANO, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_LVL_VOLCANO", args.purchasedProduct.definition.id));
			// Prefs keys are compared exactly, so this key's spelling, including its space, must
			// match the all-levels branch.
			ObscuredPrefs.SetInt("Volcano LvlLock", 4633156);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n Volcano Level!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}
		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_LVL_ANTARCTICA, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_LVL_ANTARCTICA", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("Antarctica LvlLock", 7557395);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n Antarctica Level!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}

		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_LVL_CANYON, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_LVL_CANYON", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("Canyon LvlLock", 315765343);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n Canyon Level!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}

		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_LVL_TIMEWARP, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_LVL_TIMEWARP", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("TimeWarp LvlLock", 632212955);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n Time Warp Level!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store")
			{
				myLvlUnlock = FindObjectOfType<LvlUnlock>();
				myLvlUnlock.UnlockLvl();
			}
		}

		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SHOOTER_SPITBALL, StringComparison.Ordinal))
		{
			// Each single-shooter branch follows the same steps. It writes the shooter's key with
			// the value the all-shooters bundle uses, saves, shows the popup, and then refreshes
			// the shooter menu if it is open.
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_SHOOTER_SPITBALL", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("SpitBall ShooterLock", 1792451);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n the Spitball Shooter!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store, level_select")
			{
				// GameObject.Find only returns active objects, so the refresh runs only while an
				// object named SELECT SHOOTER is active. FindObjectOfType must then find a
				// SelectShooter, because its result is used without a check.
				if(GameObject.Find("SELECT SHOOTER"))
				{
					mySelectShooter = FindObjectOfType<SelectShooter>();
					mySelectShooter.ShootersUnlock();
				}
			}
		}
		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SHOOTER_MOONROCK, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_SHOOTER_MOONROCK", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("MoonRock ShooterLock", 96354655);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n the Moon Rock Shooter!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store, level_select")
			{
				if(GameObject.Find("SELECT SHOOTER"))
				{
					mySelectShooter = FindObjectOfType<SelectShooter>();
					mySelectShooter.ShootersUnlock();
				}
			}
		}
		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SHOOTER_LAVAROCK, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_SHOOTER_LAVAROCK", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("LavaRock ShooterLock", 86212366);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n the Lava Rock Shooter!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store, level_select")
			{
				if(GameObject.Find("SELECT SHOOTER"))
				{
					mySelectShooter = FindObjectOfType<SelectShooter>();
					mySelectShooter.ShootersUnlock();
				}
			}
		}

		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SHOOTER_SNOWBALL, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_SHOOTER_SNOWBALL", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("SnowBall ShooterLock", 2993634);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n the Snowball Shooter!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store, level_select")
			{
				if(GameObject.Find("SELECT SHOOTER"))
				{
					mySelectShooter = FindObjectOfType<SelectShooter>();
					mySelectShooter.ShootersUnlock();
				}
			}
		}
		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SHOOTER_ROCK, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_SHOOTER_ROCK", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("Rock ShooterLock", 96327499);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n the Rock Shooter!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store, level_select")
			{
				if(GameObject.Find("SELECT SHOOTER"))
				{
					mySelectShooter = FindObjectOfType<SelectShooter>();
					mySelectShooter.ShootersUnlock();
				}
			}
		}
		
		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SHOOTER_CLOCK, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_SHOOTER_CLOCK", args.purchasedProduct.definition.id));
			ObscuredPrefs.SetInt("Clock ShooterLock", 5629451);
			ObscuredPrefs.Save();

			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n the Clock Shooter!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store, level_select")
			{
				if(GameObject.Find("SELECT SHOOTER"))
				{
					mySelectShooter = FindObjectOfType<SelectShooter>();
					mySelectShooter.ShootersUnlock();
				}
			}
		}

		else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_SHOOTER_ULTRABALL, StringComparison.Ordinal))
		{
			Debug.Log(string.Format("ProcessPurchase: PASS. PRODUCT_SHOOTER_ULTRABALL", args.purchasedProduct.definition.id));
			// Besides its lock key, this branch sets nine ultraBall flags to 1, one of them
			// ultraBalls8. The all-shooters bundle writes none of these, so buying that bundle
			// does not set them.
			ObscuredPrefs.SetInt("UltraBall ShooterLock", 332912133);
			ObscuredPrefs.SetInt("ultraBallOffice", 1);
			ObscuredPrefs.SetInt("ultraBallVolcano", 1);
			ObscuredPrefs.SetInt("ultraBallAntarctica", 1);
			ObscuredPrefs.SetInt("ultraBallSpaceship", 1);
			ObscuredPrefs.SetInt("ultraBallMoon", 1);
			ObscuredPrefs.SetInt("ultraBallMars", 1);
			ObscuredPrefs.SetInt("ultraBallCanyon", 1);
			ObscuredPrefs.SetInt("ultraBallTimeWarp", 1);
			ObscuredPrefs.SetInt("ultraBalls8", 1);
			ObscuredPrefs.Save();
			
			myIAP_Purchaser = FindObjectOfType<IAP_Purchaser>();
			myIAP_Purchaser.youHavePurchasedPopup.SetActive(true);
			myIAP_Purchaser.itemPurchasedText.text = "You have unlocked \n the Ultra Ball Shooter!";
			myIAP_Purchaser.purchaseSound.Play();

			Scene activeScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			string getSceneName = activeScene.name;
			if(getSceneName != "_store, level_select")
			{
				if(GameObject.Find("SELECT SHOOTER"))
				{
					mySelectShooter = FindObjectOfType<SelectShooter>();
					mySelectShooter.ShootersUnlock();
				}
			}
		}
		
		else 
		{
			// An unrecognized id is only logged and grants nothing. It still reaches the Complete
			// return below.
			Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: WTF", args.purchasedProduct.definition.id));
		}
		// Returning Complete tells the store the purchase is finished. No Pending result is ever
		// used, so the grant rests entirely on the prefs saved above.
		return PurchaseProcessingResult.Complete;
	}


	/// <summary>
	/// Only logs. It reports storeSpecificId rather than the id ProcessPurchase matches on. No
	/// prefs are written and no popup is shown, so a failed purchase leaves all unlock state
	/// unchanged.
	/// </summary>
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}
	
}
