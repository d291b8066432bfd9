/*
 * Sets up an achievements display in Unity: for each achievement it reads a stored value through
 * the CodeStage.AntiCheat ObscuredPrefs store and, when the value matches, hides the locked
 * GameObject and shows its paired "_u" GameObject. Start calls one method per achievement group,
 * then reads the stored total star count into a public field. Each method reads its own prefs keys
 * and toggles only its own pairs, except the golden-ball and ultra-ball methods. Those two also
 * switch the collect-eight badges from Set 0 and write prefs back, so opening the screen can
 * change saved progress.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity calls Start once after the object is enabled. All references are
/// public fields that must be wired in the Inspector. Each achievement uses two objects: the
/// plain-named one is assumed visible while locked, and the "_u" one is assumed hidden until
/// unlocked.
/// </summary>
public class Achievements : MonoBehaviour {

  //Start off everything as locked
  //When you fulfill an achievement (fire on level 1) it will unlock

  //==================  Achievement Items

  //=========================== Set 0. Stars
  [Header("Achievements")]
  [Space]

  [Header("Set 0")]
  public GameObject singleStar;
  /// <summary>
  /// The "_u" partner is only ever activated, never deactivated, here. Its starting inactive state
  /// must come from the scene. If a pair field is unassigned, SetActive throws when that
  /// achievement's condition holds, and Start stops before the later groups are checked.
  /// </summary>
  public GameObject singleStar_u;
  public GameObject threeStars;
  public GameObject threeStars_u;
  public GameObject tenStars;
  public GameObject tenStars_u;
  public GameObject twentyfourStars;
  public GameObject twentyfourStars_u;
  /// <summary>
  /// The two collect-eight pairs sit in Set 0 but are toggled by UnlockGoldenBalls and
  /// UnlockUltraBalls, not by UnlockStarsEtc.
  /// </summary>
  public GameObject collect8GoldenBalls;
  public GameObject collect8GoldenBalls_u;
  public GameObject collect8UltraBalls;
  public GameObject collect8UltraBalls_u;
  /// <summary>
  /// Handled in UnlockStarsEtc alongside the star counts, using the "WhatWasThat" key.
  /// </summary>
  public GameObject whatWasThat;
  public GameObject whatWasThat_u;

  //=========================== Set 1. On fire 1-7
  [Space]
  [Header("Set 1")]
  public GameObject onFireLvl1;
  /// <summary>
  /// Unlike most groups, these seven unlock on any stored value of 1 or more, not exactly 1.
  /// </summary>
  public GameObject onFireLvl1_u;
  public GameObject onFireLvl2;
  public GameObject onFireLvl2_u;
  public GameObject onFireLvl3;
  public GameObject onFireLvl3_u;
  public GameObject onFireLvl4;
  public GameObject onFireLvl4_u;
  public GameObject onFireLvl5;
  public GameObject onFireLvl5_u;
  public GameObject onFireLvl6;
  public GameObject onFireLvl6_u;
  public GameObject onFireLvl7;
  public GameObject onFireLvl7_u;


  //=========================== Set 2. Unlock levels
  [Space]
  [Header("Set 2")]
  public GameObject unlockSpaceshipLvl;
  /// <summary>
  /// Each level pair unlocks only when its "LvlLock" key holds one fixed integer specific to that
  /// level, checked in UnlockLevels.
  /// </summary>
  public GameObject unlockSpaceshipLvl_u;
  public GameObject unlockMoonLvl;
  public GameObject unlockMoonLvl_u;
  public GameObject unlockMarsLvl;
  public GameObject unlockMarsLvl_u;
  public GameObject unlockVolcanoLvl;
  public GameObject unlockVolcanoLvl_u;
  public GameObject unlockAntarcticaLvl;
  public GameObject unlockAntarcticaLvl_u;
  public GameObject unlockCanyonLvl;
  public GameObject unlockCanyonLvl_u;
  public GameObject unlockTimeWarpLvl;
  public GameObject unlockTimeWarpLvl_u;

  //=========================== Set 3. Shooters
  [Space]
  [Header("Set 3")]
  public GameObject spitballShooter;
  /// <summary>
  /// Each shooter pair unlocks only when its "ShooterLock" key holds one fixed integer specific to
  /// that shooter, checked in UnlockShooters.
  /// </summary>
  public GameObject spitballShooter_u;
  public GameObject theRockShooter;
  public GameObject theRockShooter_u;
  public GameObject lavaRockShooter;
  public GameObject lavaRockShooter_u;
  public GameObject snowballShooter;
  public GameObject snowballShooter_u;
  public GameObject moonRockShooter;
  public GameObject moonRockShooter_u;
  public GameObject theClockShooter;
  public GameObject theClockShooter_u;
  public GameObject goldenBallShooter;
  public GameObject goldenBallShooter_u;
  public GameObject ultraBallShooter;
  public GameObject ultraBallShooter_u;

  //=========================== Set 4. Golden Balls
  [Space]
  [Header("Set 4")]
  public GameObject goldenBallOffice;
  /// <summary>
  /// Key names do not always match field casing: goldenBallSpaceShip is driven by the key
  /// "goldenBallSpaceship". Renaming either side must keep the key string as written in
  /// UnlockGoldenBalls.
  /// </summary>
  public GameObject goldenBallOffice_u;
  public GameObject goldenBallVolcano;
  public GameObject goldenBallVolcano_u;
  public GameObject goldenBallAntarctica;
  public GameObject goldenBallAntarctica_u;
  public GameObject goldenBallSpaceShip;
  public GameObject goldenBallSpaceShip_u;
  public GameObject goldenBallMoon;
  public GameObject goldenBallMoon_u;
  public GameObject goldenBallMars;
  public GameObject goldenBallMars_u;
  public GameObject goldenBallCanyon;
  public GameObject goldenBallCanyon_u;
  public GameObject goldenBallTimeWarp;
  public GameObject goldenBallTimeWarp_u;

  //=========================== Set 5. Ultra Balls
  [Space]
  [Header("Set 5")]
  public GameObject ultraBallOffice;
  /// <summary>
  /// Mirrors Set 4 with "ultraBall" keys, including the lowercase "ultraBallSpaceship" key for the
  /// ultraBallSpaceShip pair.
  /// </summary>
  public GameObject ultraBallOffice_u;
  public GameObject ultraBallVolcano;
  public GameObject ultraBallVolcano_u;
  public GameObject ultraBallAntarctica;
  public GameObject ultraBallAntarctica_u;
  public GameObject ultraBallSpaceShip;
  public GameObject ultraBallSpaceShip_u;
  public GameObject ultraBallMoon;
  public GameObject ultraBallMoon_u;
  public GameObject ultraBallMars;
  public GameObject ultraBallMars_u;
  public GameObject ultraBallCanyon;
  public GameObject ultraBallCanyon_u;
  public GameObject ultraBallTimeWarp;
  public GameObject ultraBallTimeWarp_u;


  //=========================== Set 5. Specials
  [Space]
  [Header("Set 5")]
  public GameObject lookOutBelow;
  /// <summary>
  /// These pairs are checked in UnlockSpecials, each against its own key holding exactly 1.
  /// </summary>
  public GameObject lookOutBelow_u;
  public GameObject takeMeToYourLeader;
  public GameObject takeMeToYourLeader_u;
  public GameObject oneSmallStep;
  public GameObject oneSmallStep_u;
  public GameObject acrossTheCanyon;
  public GameObject acrossTheCanyon_u;
  public GameObject outtaThisWorld;
  public GameObject outtaThisWorld_u;
  public GameObject magicShot;
  public GameObject magicShot_u;
  public GameObject rockNRoll;
  public GameObject rockNRoll_u;
  public GameObject rollUpRim;
  public GameObject rollUpRim_u;


  //=========================================================== Master =========

  [Space]
  public int TotalStarCount;

  //======================================================
  // Use this for initialization
  void Start () {
    // The groups run in this order on every Start. They touch separate pairs, so the order only
    // matters for the prefs written by the golden and ultra methods, which nothing later in Start
    // reads.
    UnlockStarsEtc();
    UnlockOnFireLevels();
    UnlockShooters();
    UnlockLevels();
    UnlockGoldenBalls();
    UnlockUltraBalls();
    // The star total is read after all toggles, with no default argument. The toggles do not
    // depend on it; it is only stored in the public TotalStarCount field.
    UnlockSpecials();

    //Get total star count
    TotalStarCount = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Total StarCount");
  }

  //======================================================
  //======================================================
  void UnlockGoldenBalls(){

    // A missing key returns the given default 0, so a level never reached stays locked. Only
    // exactly 1 unlocks: a stored 2 would also stay locked.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallOffice", 0) == 1){
      goldenBallOffice.SetActive(false);
      goldenBallOffice_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallVolcano", 0) == 1){
      goldenBallVolcano.SetActive(false);
      goldenBallVolcano_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallAntarctica", 0) == 1){
      goldenBallAntarctica.SetActive(false);
      goldenBallAntarctica_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallSpaceship", 0) == 1){
      goldenBallSpaceShip.SetActive(false);
      goldenBallSpaceShip_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallMoon", 0) == 1){
      goldenBallMoon.SetActive(false);
      goldenBallMoon_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallMars", 0) == 1){
      goldenBallMars.SetActive(false);
      goldenBallMars_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallCanyon", 0) == 1){
      goldenBallCanyon.SetActive(false);
      goldenBallCanyon_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallTimeWarp", 0) == 1){
      goldenBallTimeWarp.SetActive(false);
      goldenBallTimeWarp_u.SetActive(true);
    }


    // The eight-ball flag is written only when the count equals 8 exactly, and then saved
    // immediately. Once stored, it no longer depends on the count. For example, count 8 writes
    // goldenBalls8 = 8; if the count is later 7, the flag still reads 8 and the badge stays
    // unlocked.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallCount") == 8){
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBalls8", 8);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
    }

    // This reads the flag that may have just been written above, so reaching eight balls shows the
    // badge on this same Start.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBalls8", 0) == 8){
      collect8GoldenBalls.SetActive(false);
      collect8GoldenBalls_u.SetActive(true);
    }


    // With a full count of 8, every per-level golden-ball key is forced to 1 and saved. The
    // per-level checks at the top of this method have already run in this call, so icons whose key
    // was 0 only switch to unlocked the next time Start runs.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("goldenBallCount") == 8){
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallOffice", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallVolcano", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallAntarctica", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallSpaceship", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallMoon", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallMars", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallCanyon", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("goldenBallTimeWarp", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();

    }

  }


  //======================================================

  void UnlockUltraBalls(){

    // Same pattern as UnlockGoldenBalls, using "ultraBall" keys: each level pair unlocks only when
    // its key holds exactly 1, and a missing key reads as 0.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallOffice", 0) == 1){
      ultraBallOffice.SetActive(false);
      ultraBallOffice_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallVolcano", 0) == 1){
      ultraBallVolcano.SetActive(false);
      ultraBallVolcano_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallAntarctica", 0) == 1){
      ultraBallAntarctica.SetActive(false);
      ultraBallAntarctica_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallSpaceship", 0) == 1){
      ultraBallSpaceShip.SetActive(false);
      ultraBallSpaceShip_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallMoon", 0) == 1){
      ultraBallMoon.SetActive(false);
      ultraBallMoon_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallMars", 0) == 1){
      ultraBallMars.SetActive(false);
      ultraBallMars_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallCanyon", 0) == 1){
      ultraBallCanyon.SetActive(false);
      ultraBallCanyon_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallTimeWarp", 0) == 1){
      ultraBallTimeWarp.SetActive(false);
      ultraBallTimeWarp_u.SetActive(true);
    }


    // The ultra flag is stored as 8 only when ultraBallCount equals 8 exactly, and it persists
    // even if the count changes later.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallCount") == 8){
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBalls8", 8);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();
    }

    // This reads the flag possibly written just above, so the ultra collect-eight badge switches
    // during the same Start in which the count first reaches 8.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBalls8", 0) == 8){
      collect8UltraBalls.SetActive(false);
      collect8UltraBalls_u.SetActive(true);
    }


    // Sets all eight per-level ultra keys to 1 and saves. Because the per-level checks above
    // already ran, any icons this newly unlocks change only on the next Start.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ultraBallCount") == 8){
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallOffice", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallVolcano", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallAntarctica", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallSpaceship", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallMoon", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallMars", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallCanyon", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ultraBallTimeWarp", 1);
      CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.Save();

    }

  }

  //======================================================
  void UnlockShooters(){

    //check if unlocked
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SpitBall ShooterLock", 0) == 1792451){
      // Each shooter key must equal its own fixed integer; any other stored value, including the
      // default 0, leaves that shooter locked. The constants here must stay identical to what is
      // stored under the same key. Changing a number on one side only would keep that shooter
      // locked.
      spitballShooter.SetActive(false);
      spitballShooter_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("MoonRock ShooterLock", 0) == 96354655){
      moonRockShooter.SetActive(false);
      moonRockShooter_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("LavaRock ShooterLock", 0) == 86212366){
      lavaRockShooter.SetActive(false);
      lavaRockShooter_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SnowBall ShooterLock", 0) == 2993634){
      snowballShooter.SetActive(false);
      snowballShooter_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Rock ShooterLock", 0) == 96327499){
      theRockShooter.SetActive(false);
      theRockShooter_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Clock ShooterLock", 0) == 5629451){
      theClockShooter.SetActive(false);
      theClockShooter_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GoldenBall ShooterLock", 0) == 7634551){
      goldenBallShooter.SetActive(false);
      goldenBallShooter_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("UltraBall ShooterLock", 0) == 332912133){
      ultraBallShooter.SetActive(false);
      ultraBallShooter_u.SetActive(true);
    }
  }

  //======================================================
  void UnlockLevels(){
    // Same matching rule as the shooters: each "LvlLock" key must hold its own exact integer, and
    // anything else, including a missing key, keeps the level icon locked. The check order differs
    // from the field order in Set 2, which has no effect because the checks are independent.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Volcano LvlLock", 0) == 4633156){
      unlockVolcanoLvl.SetActive(false);
      unlockVolcanoLvl_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Antarctica LvlLock", 0) == 7557395){
      unlockAntarcticaLvl.SetActive(false);
      unlockAntarcticaLvl_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SpaceShip LvlLock", 0) == 17135455){
      unlockSpaceshipLvl.SetActive(false);
      unlockSpaceshipLvl_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Moon LvlLock", 0) == 17633611){
      unlockMoonLvl.SetActive(false);
      unlockMoonLvl_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Mars LvlLock", 0) == 954731552){
      unlockMarsLvl.SetActive(false);
      unlockMarsLvl_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Canyon LvlLock", 0) == 315765343){
      unlockCanyonLvl.SetActive(false);
      unlockCanyonLvl_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TimeWarp LvlLock", 0) == 632212955){
      unlockTimeWarpLvl.SetActive(false);
      unlockTimeWarpLvl_u.SetActive(true);
    }
  }
//======================================================
  void UnlockOnFireLevels(){
    // The >= 1 test means any positive stored value unlocks the fire achievement, so the key may
    // hold a count rather than a flag. Zero or a missing key keeps it locked.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OnFireLvl1", 0) >= 1){
      onFireLvl1.SetActive(false);
      onFireLvl1_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OnFireLvl2", 0) >= 1){
      onFireLvl2.SetActive(false);
      onFireLvl2_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OnFireLvl3", 0) >= 1){
      onFireLvl3.SetActive(false);
      onFireLvl3_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OnFireLvl4", 0) >= 1){
      onFireLvl4.SetActive(false);
      onFireLvl4_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OnFireLvl5", 0) >= 1){
      onFireLvl5.SetActive(false);
      onFireLvl5_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OnFireLvl6", 0) >= 1){
      onFireLvl6.SetActive(false);
      onFireLvl6_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OnFireLvl7", 0) >= 1){
      onFireLvl7.SetActive(false);
      onFireLvl7_u.SetActive(true);
    }
  }

  //======================================================
  void UnlockStarsEtc(){

    // The star achievements read separate flag keys rather than comparing against TotalStarCount,
    // which is only loaded after this method runs. Each unlocks only on exactly 1.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Earn1Stars", 0) == 1){
      singleStar.SetActive(false);
      singleStar_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("ThreeStarsAchievement", 0) == 1){
      threeStars.SetActive(false);
      threeStars_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Earn10Stars", 0) == 1){
      tenStars.SetActive(false);
      tenStars_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Earn24Stars", 0) == 1){
      twentyfourStars.SetActive(false);
      twentyfourStars_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("WhatWasThat", 0) == 1){
      whatWasThat.SetActive(false);
      whatWasThat_u.SetActive(true);
    }




  }
  //======================================================
  void UnlockSpecials(){
    // Each special achievement has its own flag key and unlocks only on exactly 1. The checks are
    // independent, so their order, with MagicShot last, does not matter.
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("LookOutBelow", 0) == 1){
      lookOutBelow.SetActive(false);
      lookOutBelow_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TakeMeToYourLeader", 0) == 1){
      takeMeToYourLeader.SetActive(false);
      takeMeToYourLeader_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OneSmallStep", 0) == 1){
      oneSmallStep.SetActive(false);
      oneSmallStep_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("AcrossTheCanyon", 0) == 1){
      acrossTheCanyon.SetActive(false);
      acrossTheCanyon_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("OuttaThisWorld", 0) == 1){
      outtaThisWorld.SetActive(false);
      outtaThisWorld_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("RockNRoll", 0) == 1){
      rockNRoll.SetActive(false);
      rockNRoll_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("RollUpRim", 0) == 1){
      rollUpRim.SetActive(false);
      rollUpRim_u.SetActive(true);
    }
    if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("MagicShot", 0) == 1){
      magicShot.SetActive(false);
      magicShot_u.SetActive(true);
    }
  }


}
