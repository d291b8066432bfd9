// The build list and the scene table: which of the game's scripts each scene holds, with the values
// an editor would have set. Empty engine-typed fields get blank placeholders from the engine
// stand-in; the objects that start hidden, the prefabs and the script links that no Start looks up
// are set here.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Program.Start hands BuildList and Build to the engine, and Engine.Load calls Build with the name
/// of the scene being loaded. After Build returns, Load fills the scripts' still-empty engine-typed
/// public fields and wakes the active objects that were built.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The position of each name is its build index, and Build chooses the builder by that index: 0
    /// is loading, 1 to 14 are levels with 8 to 13 the bonus ones, and the rest are splash and menu
    /// scenes. Reordering the array changes which builder a scene gets.
    /// </summary>
    public static readonly string[] BuildList =
    {
        "_loading", "lvl_01_main", "lvl_02_volcano", "lvl_03_antarctica", "lvl_04_spaceship", "lvl_05_moon",
        "lvl_06_mars", "lvl_07_canyon", "lvl_08_bonus_moon", "lvl_09_bonus_mars", "lvl_10_bonus_volcano",
        "lvl_11_bonus_spaceship", "lvl_12_bonus_antarctica", "lvl_13_bonus_canyon", "lvl_14_timewarp",
        "_splash1", "_splash2", "_menu", "level_select", "_options", "_info", "_stats", "_achievements",
        "_leaderboards", "_store", "_othergames"
    };

    public static void Build(string scene)
    {
        // A name missing from the list gives -1. That fails every range check, skips the splash
        // names and ends in Menu.
        int index = Array.IndexOf(BuildList, scene);
        // The bonus range is tested before the wider 1 to 14 range, so indexes 8 to 13 never reach
        // Level. For example, "lvl_09_bonus_mars" is index 9 and goes to BonusLevel(9), while
        // "lvl_14_timewarp" at 14 goes to Level(14).
        if (index == 0) Loading();
        else if (index >= 8 && index <= 13) BonusLevel(index);
        else if (index >= 1 && index <= 14) Level(index);
        else if (scene == "_splash1") { Add<PlayVideo>("Video"); Add<LoadingGame1>("LoadingGame1"); }
        else if (scene == "_splash2") Add<LoadingGame2>("LoadingGame2");
        else Menu(scene);
    }

    static void Loading()
    {
        // These objects exist only in scene 0. SceneFader's Awake keeps its object across loads.
        // Hidden gives fadePanel that object as owner, so the engine keeps the panel with it.
        Add<LoadingGame>("LoadingGame");
        Engine.Hidden(Add<SceneFader>("SceneFader"), "fadePanel");
        Add<SoundManager>("SoundManager");
        Add<MakeSingleton>("MakeSingleton");
        Add<DontDestroy>("DontDestroy");
        // The player is tagged "Music". Its intro source is parented under it below, so a kept
        // player keeps the source as well.
        GameObject music = new GameObject("MusicPlayer") { tag = "Music" };
        music.AddComponent<AudioSource>();
        MusicPlayer player = music.AddComponent<MusicPlayer>();
        player.introMusic = Sound("introMusic", true);
        player.introMusic.transform.parent = music.transform;
        // This array has nine null entries. Engine.Fill runs after this builder and puts a blank
        // clip named clips[n] in each one.
        player.clips = new AudioClip[9];
        Add<AdsManager>("AdsManager");
        Add<IAPManager>("IAPManager");
    }

    static void Menu(string scene)
    {
        // Every scene that Build sends here gets the button loader, with its two inactive objects,
        // and a MusicManager. Any further objects depend on the scene name.
        Engine.Hidden(Add<LoadSceneOnClick>("Buttons"), "loading", "blocker");
        Add<MusicManager>("MusicManager");
        if (scene == "_menu")
        {
            Add<QuitOnClick>("Quit");
            // Add returns the new component, so the GameManager is built and handed to the button
            // in one expression.
            Add<LeaderboardBtn>("LeaderboardBtn").myGameManager = Add<GameManager>("GameManager");
        }
        else if (scene == "level_select")
        {
            Add<LvlUnlock>("LvlUnlock");
            // The star fields whose names contain "_star" and do not end in "Empty" get inactive
            // objects. The "Empty" ones stay null here and are filled later by Load.
            HideWhere(Add<Stars>("Stars"), f => f.Contains("_star") && !f.EndsWith("Empty"));
            UnlockPopup popup = Add<UnlockPopup>("UnlockPopup");
            // The popup's object is made first so that XClose.popupWindow, on the next line,
            // points at the same GameObject rather than at a separate one of its own.
            Engine.Hidden(popup, "unlockPopup");
            Add<XClose>("XClose").popupWindow = popup.unlockPopup;
            Purchaser();
        }
        else if (scene == "_options") Add<AudioManager>("AudioManager");
        else if (scene == "_info" || scene == "_othergames") Add<OpenURLScript>("Links");
        else if (scene == "_stats")
        {
            Add<PlayerStatsShooters>("PlayerStatsShooters");
            Add<HighScoreHotStreaks>("HighScoreHotStreaks");
            // Every GameObject field not ending in "Empty" gets an inactive object, so only the
            // empty markers are left for Load to fill.
            HideWhere(Add<GoldenBallTracker>("GoldenBallTracker"), f => !f.EndsWith("Empty"));
            HideWhere(Add<UltraBallTracker>("UltraBallTracker"), f => !f.EndsWith("Empty"));
        }
        else if (scene == "_achievements") HideWhere(Add<Achievements>("Achievements"), f => f.EndsWith("_u"));
        else if (scene == "_leaderboards")
        {
            Add<LeaderboardScript>("LeaderboardScript");
            Add<LeaderboardBtn>("LeaderboardBtn").myGameManager = Add<GameManager>("GameManager");
        }
        else if (scene == "_store")
        {
            // Here XClose closes the purchaser's already-own popup, which Purchaser returns with
            // its popups in place.
            Add<XClose>("XClose").popupWindow = Purchaser().alreadyOwnThisPopup;
        }
    }

    /// <summary>
    /// Three popups start inactive. The purchaser is returned so that a caller can link one of them
    /// to a close button.
    /// </summary>
    static IAP_Purchaser Purchaser()
    {
        IAP_Purchaser purchaser = Add<IAP_Purchaser>("IAP_Purchaser");
        Engine.Hidden(purchaser, "alreadyOwnThisPopup", "youHavePurchasedPopup", "specialDealPopup");
        return purchaser;
    }

    static void Level(int level)
    {
        // A regular level (1 to 7 or 14) is built with isBonusLevel 0, so Shooters also builds the
        // shooter select menu.
        PauseScreen pause = Shooters(level, 0);
        Score score = Can(typeof(TrashCanController)).AddComponent<Score>();
        score.paperValue = 1;
        score.maxPaperBalls = 3;
        score.goldenballValue = 3;
        // These arrays are sized with null entries. Load's Fill later puts a blank AudioSource in
        // each slot.
        score.OnFireLvl1 = new AudioSource[3];
        score.SpicyLvl = new AudioSource[3];
        score.DominatingSnd = new AudioSource[2];
        score.CoolSnd = new AudioSource[2];
        score.whatWasThat = new AudioSource[4];
        Engine.Hidden(score, "newHighscorePopup", "hotStreakObj", "Health4Meter", "officeSky", "officeMoonlight", "penguin0");
        MissAndDestroy miss = Add<MissAndDestroy>("DestroyWall");
        Engine.Hidden(miss, "gameOverText");
        // The pause screen receives the very objects made for MissAndDestroy and Score, so a popup
        // shown through one script is the same object the other holds.
        pause.gameOverPopup = miss.gameOverText;
        pause.newHighScorePopup = score.newHighscorePopup;
        // A prefab is not live, so it is never found or updated. Copies made from it start with
        // livesToGive 1, because the value is set on the template.
        score.oneExtraLife = Prefab("POWERUP-EXTRA-LIFE", "Untagged", typeof(ExtraLife));
        score.oneExtraLife.GetComponent<ExtraLife>().livesToGive = 1;
        score.Portal = Prefab("Portal", "Untagged", typeof(PortalWarp));
        score.volcanoPortal = Prefab("volcanoPortal", "Untagged", typeof(PortalVolcano));
        score.portalRandom = Prefab("portalRandom", "Untagged", typeof(PortalWarpRandom));
        score.moonRockBonus = Prefab("moonRockBonus", "Untagged", typeof(BonusLevelMoonRock));

        SpawnItems spawn = Add<SpawnItems>("SpawnItems");
        // The power-up templates are tagged "PowerUp" and carry an Animator besides the
        // Rigidbody2D that Prefab always adds.
        spawn.DoubleShot = Prefab("POWERUP-DOUBLE-SHOT", "PowerUp", typeof(DoubleShot), typeof(Animator));
        spawn.DoublePoints = Prefab("POWERUP-DOUBLE-POINTS", "PowerUp", typeof(DoublePoints), typeof(Animator));
        Add<Sensor1>("Sensor1");
        Add<Sensor2>("Sensor2");
        Add<Sensor3>("Sensor3");
        Engine.Hidden(Add<CanOnFire>("CanOnFire"), "canFire1Obj");
        Add<OnFireFlames>("OnFireFlames");
        Add<RimShotTrigger1>("RimShotTrigger1");
        Add<RimShotTrigger2>("RimShotTrigger2");
        Add<RollUpTheRim>("RollUpTheRim");

        // Each special ball starts inactive with an inactive popup.
        // GoldBallTrigger.UnhideGoldenBall activates the golden one when its flag is set.
        Add<GoldBallTrigger>("GoldBallTrigger").GoldenBall = HiddenBall<GoldenBall>("GoldenBall", "GoldenPopup");
        Add<UltraBallTrigger>("UltraBallTrigger").UltraBall = HiddenBall<UltraBall>("UltraBall", "UltraPopup");

        NewHighScore newHighScore = Add<NewHighScore>("NewHighScore");
        // NewHighScore shares the game-over text and the high score popup already made above,
        // rather than receiving objects of its own.
        newHighScore.GameOverText = miss.gameOverText;
        newHighScore.newHighScorePopup = score.newHighscorePopup;
        HideWhere(Add<DEMO>("DEMO"), f => f == "demoObj" || f == "animOut");
        Engine.Hidden(Add<AudioControl>("AudioControl"), "max");
        Add<Restart>("Restart");
        Add<LeaderboardScript>("LeaderboardScript");
        Add<GameManager>("GameManager");
        Add<ButtonTest>("ButtonTest");
        Add<ImpactSound>("ImpactSound");
        Add<PlaySoundOnTrigger>("PlaySoundOnTrigger");
        Add<DestroyOnContact>("DestroyOnContact");
        Add<XClose>("XClose");
        // The level index picks the stars script. ElementAtOrDefault returns null past index 7, so
        // level 14 falls through to StarsTime. Index 0 would too, but Level never receives 0.
        Type stars = new[] { null, typeof(StarsOffice), typeof(StarsVolcano), typeof(StarsAntarctica), typeof(StarsSpaceShip),
            typeof(StarsMoon), typeof(StarsMars), typeof(StarsCanyon) }.ElementAtOrDefault(level) ?? typeof(StarsTime);
        // The object is named after the chosen type, and its star fields are hidden the same way
        // as on level select.
        HideWhere(new GameObject(stars.Name).AddComponent(stars), f => f.Contains("_star") && !f.EndsWith("Empty"));

        // The pickups carry clone names, and each gets a Rigidbody2D from Pickup before its
        // livesToGive is set.
        Pickup<ExtraLifeMed>("POWERUP-EXTRA-LIFE-med(Clone)").livesToGive = 2;
        Pickup<ExtraLifesmall>("POWERUP-EXTRA-LIFE-small(Clone)").livesToGive = 1;
        if (level == 1) Engine.Hidden(Add<FirstTimePlay>("FirstTimePlay"), "firstTimeHint");
        if (level == 3) Add<PenguinJump>("PenguinJump");
        // All of Wind's GameObject fields except strongWindsLeft start inactive. strongWindsLeft
        // stays null for Load to fill, and SpeedTime's normalSpeed below is handled the same way.
        if (level == 7) HideWhere(Add<Wind>("Wind"), f => f != "strongWindsLeft");
        if (level == 14) HideWhere(Add<SpeedTime>("SpeedTime"), f => f != "normalSpeed");
    }

    static void BonusLevel(int level)
    {
        // A bonus level (8 to 13) passes 1, so Shooters returns right after the pause screen and
        // builds no select menu.
        PauseScreen pause = Shooters(level, 1);
        Score_BonusLvl score = Can(typeof(TrashCanController_BonusLvl)).AddComponent<Score_BonusLvl>();
        score.paperValue = 1;
        score.maxPaperBalls = 3;
        Engine.Hidden(score, "hotStreakObj", "penguin0");
        score.levelKey = Prefab("levelKey", "Untagged", typeof(LvlKey));
        score.oneExtraLife = Prefab("oneExtraLife", "Untagged", typeof(ExtraLife_BonusLvl));
        score.oneExtraLife.GetComponent<ExtraLife_BonusLvl>().livesToGive = 1;
        MissAndDestroy_BonusLvl miss = Add<MissAndDestroy_BonusLvl>("DestroyWall");
        Engine.Hidden(miss, "gameOverText");
        pause.gameOverPopup = miss.gameOverText;
        Add<XClose>("XClose");
    }

    // The nine shooters, as LevelManager names them, and the tags of the balls they throw.
    static readonly (string, string)[] Balls =
    {
        ("paperball", "PaperBall"), ("spitBall", "SpitBall"), ("moonRock", "MoonRockBall"), ("lavaRock", "LavaRockBall"), ("snowBall", "SnowBall"),
        ("rock", "RockBall"), ("clock", "ClockBall"), ("goldenBall", "GoldenBall"), ("ultraBall", "UltraBall")
    };

    // What every level holds: LevelManager first, so that its Start runs before Score's, then the
    // shooters, their buttons and the pause screen.
    static PauseScreen Shooters(int level, int isBonusLevel)
    {
        LevelManager manager = Add<LevelManager>("LevelManager");
        manager.currentLevel = level;
        manager.isBonusLevel = isBonusLevel;
        // Each shooter's field ending in "Selected" starts inactive, except paperball's, so only
        // the default shooter looks selected.
        HideWhere(manager, f => f.EndsWith("Selected") && !f.StartsWith("paperball"));
        // Each shooter is an arrow with its own toss and balls, the paper ball's shown; a tap button
        // takes the active toss as it starts.
        foreach ((string name, string ball) in Balls)
        {
            // One pass of the loop, for ("spitBall", "SpitBall"), creates spitBallShooter with a
            // TossPaper whose templates are SpitBall and SpitBallFire, both tagged "SpitBall".
            RotateShooter arrow = Add<RotateShooter>(name + "Shooter");
            TossPaper toss = arrow.gameObject.AddComponent<TossPaper>();
            // GetComponent works here because Prefab always adds a Rigidbody2D.
            toss.paperPrefab = Prefab(ball, ball, typeof(PaperBall), typeof(Collider2D)).GetComponent<Rigidbody2D>();
            // Paperball's fire template is named "FireBall", and every other shooter's is its ball
            // name plus "Fire". Both templates keep the plain ball's tag.
            toss.paperPrefab2 = Prefab(name == "paperball" ? "FireBall" : ball + "Fire", ball, typeof(PaperBall), typeof(Collider2D)).GetComponent<Rigidbody2D>();
            // arrowEnd is a child placed one unit along the arrow's local y axis and given to the
            // toss as its arrowEnd transform.
            GameObject arrowEnd = new GameObject("arrowEnd");
            arrowEnd.transform.parent = arrow.transform;
            arrowEnd.transform.localPosition = new Vector3(0f, 1f, 0f);
            toss.arrowEnd = arrowEnd.transform;
            GameObject tap = Add<TapButton>(name + "TapButton").gameObject;
            // Only the paper ball's arrow and tap button start active. The other eight stay
            // inactive and are not woken by Load.
            arrow.gameObject.SetActive(name == "paperball");
            tap.SetActive(name == "paperball");
            // LevelManager must declare public fields named "<name>Shooter" and "<name>TapButton"
            // for every entry in Balls. Otherwise GetField returns null and SetValue throws during
            // the build.
            typeof(LevelManager).GetField(name + "Shooter").SetValue(manager, arrow.gameObject);
            typeof(LevelManager).GetField(name + "TapButton").SetValue(manager, tap);
        }
        PauseScreen pause = Add<PauseScreen>("PauseScreen");
        Engine.Hidden(pause, "thePauseScreen");
        // A bonus level stops here, and its LevelManager is filled later by Load together with
        // everything else.
        if (isBonusLevel == 1) return pause;
        // The select menu switches the same shooter objects that LevelManager does.
        Engine.Fill(manager);
        SelectShooter select = Add<SelectShooter>("SelectShooter");
        // Each public GameObject field of SelectShooter takes the same-named field of
        // LevelManager. A name LevelManager lacks yields null through the ?. operator and is
        // filled later by Load with an object of its own.
        foreach (System.Reflection.FieldInfo f in typeof(SelectShooter).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(select, typeof(LevelManager).GetField(f.Name)?.GetValue(manager));
        return pause;
    }

    // The trash can, moving between its two end points, with the level's scoring trigger added to it.
    static GameObject Can(Type type)
    {
        // The can gets a Rigidbody2D and the given controller.
        GameObject can = new GameObject("TrashCan");
        can.AddComponent<Rigidbody2D>();
        Component controller = can.AddComponent(type);
        GameObject left = new GameObject("leftPoint");
        left.transform.position = new Vector3(-2f, 0f, 0f);
        GameObject right = new GameObject("rightPoint");
        right.transform.position = new Vector3(2f, 0f, 0f);
        // Both controller types must have public fields leftPoint, rightPoint and moveSpeed, or
        // GetField returns null and the call throws. The points sit at x = -2 and x = 2, and the
        // speed is 1.5.
        type.GetField("leftPoint").SetValue(controller, left.transform);
        type.GetField("rightPoint").SetValue(controller, right.transform);
        type.GetField("moveSpeed").SetValue(controller, 1.5f);
        return can;
    }

    // A ball to collect, hidden until its trigger shows it.
    static GameObject HiddenBall<T>(string name, string popup) where T : Component, new()
    {
        T ball = Pickup<T>(name);
        Engine.Hidden(ball, popup);
        // The ball is deactivated after it is built, so Load does not wake it; it is woken only
        // when shown.
        ball.gameObject.SetActive(false);
        return ball.gameObject;
    }

    static T Pickup<T>(string name) where T : Component, new()
    {
        T pickup = Add<T>(name);
        pickup.gameObject.AddComponent<Rigidbody2D>();
        return pickup;
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static AudioSource Sound(string name, bool loop)
    {
        AudioSource source = new GameObject(name).AddComponent<AudioSource>();
        source.loop = loop;
        return source;
    }

    static GameObject Prefab(string name, string tag, params Type[] scripts)
    {
        // The engine leaves this object out of the live world, so scripts find it only through the
        // fields it is assigned to.
        GameObject prefab = Engine.Prefab(name);
        prefab.tag = tag;
        // Every prefab gets its Rigidbody2D before the listed scripts.
        prefab.AddComponent<Rigidbody2D>();
        foreach (Type script in scripts) prefab.AddComponent(script);
        return prefab;
    }

    // Gives the named GameObject fields hidden placeholders, as the editor leaves them.
    static void HideWhere(Component holder, Func<string, bool> hidden) =>
        Engine.Hidden(holder, holder.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && hidden(f.Name)).Select(f => f.Name).ToArray());
}
