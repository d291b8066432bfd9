/*
 * Shows on the stats screen which throwables the player has unlocked. At Start, ShootersUnlock
 * reads one ObscuredPrefs key per throwable. When the stored value equals that throwable's exact
 * expected value, it sets the throwable's bool and hides every lock image tied to it. Any other
 * value leaves the throwable locked with its overlays visible. Most throwables have one lock
 * image, while moon rock has three and golden and ultra ball have eight each, one per level theme.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

	public class PlayerStatsShooters : MonoBehaviour {

	[Space]
	[Header("SHOOTER IMAGES")]
		[Header("SPITBALL IMAGES")]
		public GameObject spitBallLocked;
		[Space]
		[Header("MOON ROCK IMAGES")]
		public GameObject moonRockLockedSpaceShip;
		public GameObject moonRockLockedMoon;
		public GameObject moonRockLockedMars;
		[Space]
		[Header("LAVA ROCK IMAGES")]
		public GameObject lavaRockLocked;
		[Space]
		[Header("SNOW BALL IMAGES")]
		public GameObject snowBallLocked;
		[Space]
		[Header("ROCK IMAGES")]
		public GameObject rockLocked;
		[Space]
		[Header("CLOCK IMAGES")]
		public GameObject clockLocked;
		[Space]
		[Header("GOLDEN BALL IMAGES")]
		public GameObject goldenBallLockedOffice;
		public GameObject goldenBallLockedVolcano;
		public GameObject goldenBallLockedAntarctica;
		public GameObject goldenBallLockedSpaceShip;
		public GameObject goldenBallLockedMoon;
		public GameObject goldenBallLockedMars;
		public GameObject goldenBallLockedCanyon;
		public GameObject goldenBallLockedTimeWarp;
		[Space]
		[Header("ULTRA BALL IMAGES")]
		public GameObject ultraBallLockedOffice;
		public GameObject ultraBallLockedVolcano;
		public GameObject ultraBallLockedAntarctica;
		public GameObject ultraBallLockedSpaceShip;
		public GameObject ultraBallLockedMoon;
		public GameObject ultraBallLockedMars;
		public GameObject ultraBallLockedCanyon;
		public GameObject ultraBallLockedTimeWarp;
		[Space]
		[Header("BOOLS")]
		public bool moonRockUnlocked = false;
		public bool lavaRockUnlocked = false;
		public bool spitBallUnlocked = false;
		public bool snowBallUnlocked = false;
		public bool rockUnlocked = false;
		public bool clockUnlocked = false;
		public bool goldenBallUnlocked = false;
		public bool ultraBallUnlocked = false;


		// Use this for initialization
		void Start () {
		ShootersUnlock();

	}
	/// <summary>
	/// Each call can only hide overlays and set flags true, never show or clear them, so calling it
	/// again after an unlock changes only the newly unlocked entries.
	/// </summary>
	public void ShootersUnlock()
	{
		ObscuredPrefs.GetInt("SpitBall ShooterLock", 0);
		// The check is exact equality, so 0, a missing key or any value but this one counts as
		// locked.
		if(ObscuredPrefs.GetInt("SpitBall ShooterLock") == 1792451)
		{
			spitBallUnlocked = true;
			spitBallLocked.SetActive(false);
			}
		ObscuredPrefs.GetInt("MoonRock ShooterLock", 0);
		if(ObscuredPrefs.GetInt("MoonRock ShooterLock") == 96354655)
		{
			// One flag covers all three moon rock overlays, so they are hidden together.
			moonRockUnlocked = true;
			moonRockLockedSpaceShip.SetActive(false);
			moonRockLockedMoon.SetActive(false);
			moonRockLockedMars.SetActive(false);
		}
		ObscuredPrefs.GetInt("LavaRock ShooterLock", 0);
		if(ObscuredPrefs.GetInt("LavaRock ShooterLock") == 86212366)
		{
			lavaRockUnlocked = true;
			lavaRockLocked.SetActive(false);
		}
		ObscuredPrefs.GetInt("SnowBall ShooterLock", 0);
		if(ObscuredPrefs.GetInt("SnowBall ShooterLock") == 2993634)
		{
			snowBallUnlocked = true;
			snowBallLocked.SetActive(false);
		}
		ObscuredPrefs.GetInt("Rock ShooterLock", 0);
		if(ObscuredPrefs.GetInt("Rock ShooterLock") == 96327499)
		{
			rockUnlocked = true;
			rockLocked.SetActive(false);
		}
		ObscuredPrefs.GetInt("Clock ShooterLock", 0);
		if(ObscuredPrefs.GetInt("Clock ShooterLock") == 5629451)
		{
			clockUnlocked = true;
			clockLocked.SetActive(false);
		}	
		ObscuredPrefs.GetInt("GoldenBall ShooterLock", 0);
		if(ObscuredPrefs.GetInt("GoldenBall ShooterLock") == 7634551)
		{
			// Golden and ultra ball each hide eight overlays. Every one of these fields must be
			// assigned in the Inspector, because SetActive on an unassigned reference throws and
			// stops the rest of the method.
			goldenBallUnlocked = true;
			goldenBallLockedOffice.SetActive(false);
			goldenBallLockedVolcano.SetActive(false);
			goldenBallLockedAntarctica.SetActive(false);
			goldenBallLockedSpaceShip.SetActive(false);
			goldenBallLockedMoon.SetActive(false);
			goldenBallLockedMars.SetActive(false);
			goldenBallLockedCanyon.SetActive(false);
			goldenBallLockedTimeWarp.SetActive(false);
		}
		ObscuredPrefs.GetInt("UltraBall ShooterLock", 0);
		if(ObscuredPrefs.GetInt("UltraBall ShooterLock") == 332912133)
		{
			ultraBallUnlocked = true;
			ultraBallLockedOffice.SetActive(false);
			ultraBallLockedVolcano.SetActive(false);
			ultraBallLockedAntarctica.SetActive(false);
			ultraBallLockedSpaceShip.SetActive(false);
			ultraBallLockedMoon.SetActive(false);
			ultraBallLockedMars.SetActive(false);
			ultraBallLockedCanyon.SetActive(false);
			ultraBallLockedTimeWarp.SetActive(false);
		}
	}
}
