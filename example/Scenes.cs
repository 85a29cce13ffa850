// The three scenes, built from code as their scene files would be: objects, components and the fields set in the
// inspector. Art and sounds are blank placeholders with a name.
using System;
using System.Linq;
using SWS;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Builds each scene by creating its objects, adding components, setting script fields and wiring
/// button and slider listeners. Program.Start registers the three public builders with
/// Host.AddScene.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Parsed with Enum.TryParse into the splash and menu scripts' brand fields. A value that fails
    /// to parse leaves those fields at the enum's default.
    /// </summary>
    public static string brand = "PELDERIX";

    /// <summary>
    /// The parent is set before SetActive, so passing active false makes an object start hidden, as
    /// if disabled in a scene file. Program.Find and Show skip it until a script activates it.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The listener is bound when the scene is built. Handlers passed as method groups are tied to
    /// the script instance that exists at that moment.
    /// </summary>
    static GameObject Button(string name, GameObject parent, Action onClick)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    static Text Label(string name, GameObject parent, bool active = true)
    {
        return Make(name, parent, active).AddComponent<Text>();
    }

    /// <summary>
    /// A blank asset of any Object type with only its name set, so listings and scripts can tell
    /// assets apart by name.
    /// </summary>
    static T Asset<T>(string name) where T : UnityEngine.Object, new()
    {
        return new T { name = name };
    }

    /// <summary>
    /// The Collider is what lets Program.Colliders accept this object for the enter, exit, hit and
    /// unhit commands.
    /// </summary>
    static GameObject Solid(string name, GameObject parent, bool active = true)
    {
        GameObject go = Make(name, parent, active);
        go.AddComponent<Collider>();
        return go;
    }

    /// <summary>
    /// Adds CheckCollision on top of the Collider, so trigger messages sent to this object reach
    /// that script.
    /// </summary>
    static GameObject Trigger(string name, GameObject parent, bool active = true)
    {
        GameObject go = Solid(name, parent, active);
        go.AddComponent<CheckCollision>();
        return go;
    }

    public static void Splash()
    {
        SplashVideo splash = Make("Splash").AddComponent<SplashVideo>();
        // On a failed parse, currentGameBrand keeps the enum's default.
        Enum.TryParse(brand, out splash.currentGameBrand);
    }

    // Child 0 music, 2 effects, 3 fail or complete; 1 is unused.
    static GameObject SoundManager()
    {
        GameObject go = Make("SoundManager");
        // The array's order is what gives the children their indexes, so inserting an entry would
        // shift every channel after it.
        foreach (string channel in new[] { "Music", "Unused", "Effects", "FailComplete" })
        {
            Make(channel, go).AddComponent<AudioSource>();
        }
        SoundManager_Script sound = go.AddComponent<SoundManager_Script>();
        // Every clip is a named blank, so a playing source shows up in listings by this name.
        sound.mmSound = Asset<AudioClip>("MenuMusic");
        sound.gpSound = Asset<AudioClip>("GameplayMusic");
        sound.buttonClick = Asset<AudioClip>("ButtonClick");
        sound.levelFail = Asset<AudioClip>("LevelFail");
        sound.levelComplete = Asset<AudioClip>("LevelComplete");
        sound.crashCar = Asset<AudioClip>("CrashCar");
        sound.blast = Asset<AudioClip>("Blast");
        sound.rocketlauncher = Asset<AudioClip>("RocketLauncher");
        sound.robotToBike = Asset<AudioClip>("RobotToBike");
        return go;
    }

    static void Ads()
    {
        // ConsoliAds.Instance finds its object with FindObjectOfType, so each scene that uses ads
        // builds its own.
        ConsoliAds ads = Make("ConsoliAds").AddComponent<ConsoliAds>();
        ads.rateUsURL = "market://details?id=com.example.policebikerobot";
        ads.moreFunURL = "market://search?q=pub:Example";
    }

    public static void Menu()
    {
        SoundManager();
        Ads();
        // PurchaseItem reports a cancel unless answerPaid is set, so by default both SKUs end in
        // PurchaseCanceled.
        PELDERIXInAppPurchases inApp = Make("InAppPurchases").AddComponent<PELDERIXInAppPurchases>();
        inApp.SKUS = new[] { new PELDERIXInAppPurchases.SKU { ID = "remove_ads" }, new PELDERIXInAppPurchases.SKU { ID = "unlock_all" } };

        Menus_Script_Handler m = Make("Menu").AddComponent<Menus_Script_Handler>();
        // Same brand parsing as the splash; a failed parse leaves the default.
        Enum.TryParse(brand, out m.currentGameBrand);
        m.pelderixInApp = inApp;
        m.PELDERIX_Sprite = Asset<Sprite>("PELDERIX");
        m.TG_Sprite = Asset<Sprite>("TGP");
        m.TGF_Sprite = Asset<Sprite>("TGF");
        m.WP_Sprite = Asset<Sprite>("WP");
        m.VG_Sprite = Asset<Sprite>("VG");
        m.enableHints_loadingScreen = true;
        m.aboutUs_text = "A police bike that turns into a robot chases the criminals through the city.";

        GameObject canvas = Make("Canvas");
        // The chained assignment stores MainMenu in the script and also uses it as the parent of
        // the buttons below.
        GameObject main = m.main_menu_screen = Make("MainMenu", canvas);
        m.PlayButton = Button("Play", main, m.playButton);
        // Lambdas are used where a handler needs an argument; the other buttons take method groups
        // bound to m.
        Button("Settings", main, () => m.settingsDialoug(true));
        m.aboutUsButton = Button("AboutUs", main, () => m.aboutUsDialoug(true));
        // MoreApps sits inside its own group, so deactivating noAbout_US_MoreApps hides that
        // button with it.
        m.noAbout_US_MoreApps = Make("MoreAppsGroup", main);
        Button("MoreApps", m.noAbout_US_MoreApps, m.moreAppsButton);
        m.privacyPolicyButton = Button("PrivacyPolicy", main, m.privacyPolicy);
        m.privacyPolicyButton.AddComponent<Image>();
        Button("RateUs", main, m.rateUSButton);
        Button("Facebook", main, m.visitFacebook);
        Button("YouTube", main, m.visitYoutube);
        Button("Twitter", main, m.visitTwitter);
        Button("GooglePlus", main, m.visitGooglePlus);
        // This lambda reads m.inAppSheet only when tapped, so it sees the sheet assigned just
        // below even though the sheet does not exist yet.
        Button("Shop", main, () => m.inAppSheet.SetActive(true));

        m.inAppSheet = Make("InAppSheet", canvas, false);
        m.RemoveAdsButton = Button("RemoveAds", m.inAppSheet, m.RemoveAdsButtonPressed);
        Button("CloseShop", m.inAppSheet, () => m.inAppSheet.SetActive(false));

        GameObject selection = m.level_selection = Make("LevelSelection", canvas, false);
        // The array length sets how many level buttons, locks and selection marks are made.
        m.level = new GameObject[10];
        for (int i = 0; i < m.level.Length; i++)
        {
            // Copied on each pass, because the loop variable i is shared by every lambda. Without
            // the copy, every button would select level 11 once the loop ends; with it, Level3
            // calls SelectLevel(3).
            int number = i + 1;
            m.level[i] = Button("Level" + number, selection, () => m.SelectLevel(number));
            // Every level button starts not interactable, with its Lock child shown and its
            // Selected child hidden.
            m.level[i].GetComponent<Button>().interactable = false;
            Make("Lock" + number, m.level[i]);
            Make("Selected" + number, m.level[i], false);
        }
        // Placed inside the level selection, so it can only be visible while that screen is.
        m.levelDetails = Make("LevelDetails", selection, false);
        Label("LevelTitle", m.levelDetails);
        Label("LevelObjective", m.levelDetails);
        Button("PlayLevel", m.levelDetails, m.PlayLevel);
        Button("Back", selection, m.backButton);
        m.unlockAllButton = Button("UnlockAll", selection, m.unlockAllButtonPressed);

        GameObject settings = m.settings_Dialoug = Make("SettingsDialog", canvas, false);
        // Quality levels 1, 2 and 3 each have a check object, all hidden at the start.
        Button("Low", settings, () => m.changeQuality_Settings(1));
        Button("Medium", settings, () => m.changeQuality_Settings(2));
        Button("High", settings, () => m.changeQuality_Settings(3));
        m.lowCheck = Make("LowCheck", settings, false);
        m.mediumCheck = Make("MediumCheck", settings, false);
        m.highCheck = Make("HighCheck", settings, false);
        m.volumeSilder_ref = Make("SoundVolume", settings).AddComponent<Slider>();
        // Both sliders reach the sound manager through its static _instance, not through m, and
        // the new value v is not passed on.
        m.volumeSilder_ref.onValueChanged.AddListener(v => SoundManager_Script._instance.changeVolume());
        m.musicSilder_ref = Make("MusicVolume", settings).AddComponent<Slider>();
        m.musicSilder_ref.onValueChanged.AddListener(v => SoundManager_Script._instance.changeMusic_Vol());
        Button("CloseSettings", settings, () => m.settingsDialoug(false));

        m.aboutUs_Dialoug = Make("AboutUsDialog", canvas, false);
        m.aboutUs_Text_UI = Label("AboutUsText", m.aboutUs_Dialoug);
        Button("CloseAboutUs", m.aboutUs_Dialoug, () => m.aboutUsDialoug(false));

        // The loading screen starts active; its hint label carries the four hint strings.
        m.loadingScreenObject = Make("LoadingScreen", canvas);
        Label("Hint", m.loadingScreenObject).gameObject.AddComponent<Hint_Populate_Data>().hint_data = new[]
        {
            "Stay behind the car so it stays in your cone.",
            "Turn into the robot to fire at the cars.",
            "Hit the cars with fireballs to slow them down.",
            "Pass every checkpoint before the time runs out."
        };
    }

    public static void Gameplay()
    {
        // The gameplay handler gets the very SoundManager object built for this scene.
        GameObject sound = SoundManager();
        Ads();
        Gameplay_Script_Handler g = Make("Gameplay").AddComponent<Gameplay_Script_Handler>();
        g.SoundManager = sound;
        // Timer values as a scene file would hold them; TimerText is attached once the canvas
        // exists below.
        TimeScript timer = g.gameObject.AddComponent<TimeScript>();
        timer.TimerVal = 120;
        timer.mm_ss = true;
        timer.Stop = true;
        // The same objectives as the level selection's, whose first entry is a placeholder.
        g.objectiveText = new Menus_Script_Handler().levelObjectives.Skip(1).ToArray();

        GameObject canvas = Make("Canvas");
        timer.TimerText = Label("Timer", canvas);
        g.loadingScreenObject = Make("LoadingScreen", canvas);
        g.objective_dailoug = Make("ObjectiveDialog", canvas, false);
        // ObjectiveText sits inside ObjectivePanel, inside the hidden objective dialog.
        Label("ObjectiveText", Make("ObjectivePanel", g.objective_dailoug));
        Button("OK", g.objective_dailoug, g.Ok_dailoug_pressed);
        // Restart and Home exist in several dialogs under the same names. Find returns the first
        // active one, so only the button in the open dialog is reached.
        g.pause_dailoug = Make("PauseDialog", canvas, false);
        Button("Resume", g.pause_dailoug, g.resume_game_play);
        Button("Restart", g.pause_dailoug, g.restart_game_play);
        Button("Home", g.pause_dailoug, g.home);
        g.level_fail = Make("LevelFail", canvas, false);
        Button("Restart", g.level_fail, g.restart_game_play);
        Button("Home", g.level_fail, g.home);
        g.level_complete = Make("LevelComplete", canvas, false);
        Button("Next", g.level_complete, g.next_button_pressed);
        Button("Home", g.level_complete, g.home);
        g.rate_us_dialoug = Make("RateUsDialog", canvas, false);
        Button("RateUs", g.rate_us_dialoug, g.rateUSButton);
        Button("NotNow", g.rate_us_dialoug, g.not_now_rate);
        g.descriptions = Label("Description", canvas, false);
        g.switchImage = Make("SwitchBlack", canvas, false);
        g.switchImage.AddComponent<Image>();
        g.joystickControls = Make("Joystick", canvas, false);

        // The player object holds the bike, both robot forms and the transform buttons, whose
        // listeners are its methods.
        RobotTransformation player = Make("Player").AddComponent<RobotTransformation>();
        g.gp_1 = Button("Pause", canvas, g.pause_game_play);
        // gp_2 and gp_3 are the same objects as the convert buttons; the player and both opponents
        // get them too.
        g.gp_2 = g.ConvertToBikeButtonObj = Button("ToBike", canvas, player.transform_to_Bike);
        g.gp_3 = g.ConvertToRoboButtonObj = Button("ToRobot", canvas, player.transform_to_Robot);
        g.bikeSounds = Make("BikeSounds");
        g.bikeSounds.AddComponent<AudioSource>();
        g.MapOject = Make("MiniMap");
        g.MapOject.AddComponent<bl_MiniMap>();

        // The name has spaces, so a command must quote it, e.g. hit "police bike robo transfarmar"
        // Car1. Its position is set after parenting, at (0, 0, -20).
        g.Bike = Solid("police bike robo transfarmar", player.gameObject);
        g.Bike.transform.position = new Vector3(0, 0, -20);
        // The child named Collider, not the bike itself, is the object carrying CheckCollision.
        Trigger("Collider", g.Bike);
        // Tagged Cone, with a Renderer so listings print its material; PlayerCone is given the Red
        // and Green materials.
        g.FronConeBike = Solid("FrontCone", g.Bike);
        g.FronConeBike.tag = "Cone";
        g.FronConeBike.AddComponent<Renderer>();
        PlayerCone cone = g.FronConeBike.AddComponent<PlayerCone>();
        cone.red = Asset<Material>("Red");
        cone.green = Asset<Material>("Green");
        g.BikeCamera = PlayerCamera("BikeCamera", g.Bike);
        // Both robot forms start hidden; MyRobo is a trigger, so enter commands can name it once
        // it is active.
        g.Robo = Make("Robot", player.gameObject, false);
        g.Robo.AddComponent<Animation>();
        g.RoboCamera = PlayerCamera("RoboCamera", g.Robo);
        g.RoboMoving = Trigger("MyRobo", player.gameObject, false);
        BombFiring firing = g.RoboMoving.AddComponent<BombFiring>();
        // The muzzle sits one unit up and one unit forward in MyRobo's local space.
        Make("Muzzle", g.RoboMoving).transform.localPosition = new Vector3(0, 1, 1);
        g.RoboCameraMoving = PlayerCamera("RoboCameraMoving", g.RoboMoving);
        player.bikeComplete = g.Bike;
        player.robotTransformation = g.Robo;
        player.MovingRobo = g.RoboMoving;
        player.ToRoboButton = g.gp_3;
        player.ToBikeButton = g.gp_2;
        // The fire button sits in its own group and is wired to the firing script on MyRobo.
        g.gp_4 = Button("Fire", Make("FireGroup", canvas), firing.hitButton);
        // A template that stays in an inactive holder, as a prefab would.
        firing.FireBall = Make("FireBall", Make("Prefabs", null, false));
        // Under the inactive Prefabs holder, Find never returns this template.
        firing.FireBall.AddComponent<ParticleSystem>();
        firing.FireBall.AddComponent<testing>();

        Make("Skybox").AddComponent<RotationSkybox>();
        Make("TouchCamera").AddComponent<Camera>().gameObject.AddComponent<TouchCamera>();

        GameObject levels = Make("Levels");
        g.totalLevels = new GameObject[10];
        // n runs from 1 to 10 while the array index is n - 1.
        for (int n = 1; n <= g.totalLevels.Length; n++)
        {
            GameObject level = g.totalLevels[n - 1] = Make("Level" + n, levels, false);
            LevelHandler handler = level.AddComponent<LevelHandler>();
            // Level 8's threat meter needs 300 s in range to empty.
            handler.total_Time = n == 8 ? 330 : 120;
            handler.cutsceneGameObject = Make("Cutscene" + n, level, false);
            // Only level 5 has a cutscene, and only level 6 counts two cars.
            handler.cutscene_bool = n == 5;
            handler.total_cars = n == 6 ? 2 : 1;
            // Levels 9 and 10 drive their car along a spline route; the others use waypoints.
            // Level 6 adds a second waypoint car, 6b.
            Car(level, n.ToString(), n >= 9);
            if (n == 6) Car(level, "6b", false);
        }
        // l is zero-based: l[0] is Level1 and l[7] is Level8.
        GameObject[] l = g.totalLevels;

        Trigger("Dest1", l[0]);
        g.CriminalLvl1 = Make("CriminalLvl1", l[0], false);
        g.FinalLvl1 = Trigger("FinalLvl1", l[0], false);
        // Car_53 also appears in level 3 under the same name, so Find picks whichever copy is
        // active and comes first.
        Solid("Car_22", l[0]).AddComponent<Rigidbody>();
        Solid("Car_53", l[0]).AddComponent<Rigidbody>();
        // Each Chain result holds three triggers in order: two checkpoints, then the final object.
        g.CheckPointsArray = Chain(l[1], "L2", "FinalLvl2");
        Solid("Car_53", l[2]).AddComponent<Rigidbody>();
        g.CheckPointsArrayLvl4 = Chain(l[3], "L4", "FinalLvl4");
        // The opponent's cone comes back through out, straight into the handler's field.
        g.Lvl4OppBike1 = Opponent(l[3], "1", g, out g.FrontConeBikeOpponent1);
        g.Lvl4OppBike2 = Opponent(l[3], "2", g, out g.FrontConeBikeOpponent2);
        Solid("BustSpot", l[0]);
        Solid("Robt1", l[5]);
        g.CheckPointsArrayLvl7 = Chain(l[6], "L7", "FinalLvl7");
        // Level 8's threat zone watches the player's bike. Its enemy's splineMove starts disabled,
        // so listings show it under off=, and the threat bar image starts hidden.
        ThreatTrigger threat = Solid("ThreatZone", l[7]).AddComponent<ThreatTrigger>();
        threat.playerObj = g.Bike;
        threat.enemyObj = Make("ThreatEnemy", l[7]);
        threat.enemyObj.AddComponent<splineMove>().enabled = false;
        threat.ThreatImageBar = Make("ThreatBar", l[7], false);
        threat.ThreatImageBar.AddComponent<Image>();
        g.CheckPointsArrayLvl9 = Chain(l[8], "L9", "FinalObjLvl9");
        Solid("Car_35", l[8]).AddComponent<Rigidbody>();
        // Level 10's bike position is set after it is stored, through the field, at (5, 0, 40).
        l[9].GetComponent<LevelHandler>().bikePos = Make("BikePos10", l[9]).transform;
        l[9].GetComponent<LevelHandler>().bikePos.position = new Vector3(5, 0, 40);
    }

    static GameObject PlayerCamera(string name, GameObject parent)
    {
        // All three player cameras carry the MainCamera tag. Their MotionBlur starts disabled, so
        // listings show off=MotionBlur.
        GameObject go = Make(name, parent);
        go.tag = "MainCamera";
        go.AddComponent<Camera>();
        go.AddComponent<MotionBlur>().enabled = false;
        return go;
    }

    // Checkpoints whose names hold "cp", the first one shown, ending with the level's final object.
    static GameObject[] Chain(GameObject level, string prefix, string final)
    {
        // With prefix L2, this makes L2cp1 (active), L2cp2 and FinalLvl2 (both hidden).
        return new[] { Trigger(prefix + "cp1", level), Trigger(prefix + "cp2", level, false), Trigger(final, level, false) };
    }

    static GameObject Opponent(GameObject level, string n, Gameplay_Script_Handler g, out GameObject cone)
    {
        // An opponent has its own RobotTransformation: a bike with a collider child and a cone,
        // and two hidden robot forms. Its splineMove starts disabled.
        GameObject opponent = Make("OpponentBike" + n, level);
        opponent.AddComponent<splineMove>().enabled = false;
        RobotTransformation t = opponent.AddComponent<RobotTransformation>();
        t.bikeComplete = Make("OpponentBike" + n + "Bike", opponent);
        Solid("Collider" + n, t.bikeComplete);
        cone = Make("OpponentBike" + n + "Cone", t.bikeComplete);
        t.robotTransformation = Make("OpponentBike" + n + "Robot", opponent, false);
        t.robotTransformation.AddComponent<Animation>();
        t.MovingRobo = Make("OpponentBike" + n + "MovingRobot", opponent, false);
        t.ToRoboButton = g.gp_3;
        t.ToBikeButton = g.gp_2;
        return opponent;
    }

    // An enemy car under its route, whose parent is the level. Spline levels move the route; the others drive the
    // car with a NavMeshAgent around its waypoints.
    static void Car(GameObject level, string id, bool spline)
    {
        GameObject route = Make("Route" + id, level);
        if (spline) route.AddComponent<splineMove>();
        // The car is a Solid, and its child hitbox, tagged Enemy, is a second Solid.
        GameObject car = Solid("Car" + id, route);
        EnemyCarAI ai = car.AddComponent<EnemyCarAI>();
        Solid("Car" + id + "Hitbox", car).tag = "Enemy";
        ai.enemyCanvas = Make("Car" + id + "Canvas", car);
        ai.healthBar = Make("Car" + id + "Health", ai.enemyCanvas).AddComponent<Image>();
        ai.enemyCamera = Make("Car" + id + "Camera", car, false);
        ai.enemyCamera.AddComponent<Camera>();
        ai.enemyCamera.AddComponent<ColorCorrectionCurves>();
        ai.wheels = new GameObject[4];
        // Four wheels, each with a TireRotation driving its own WheelCollider. OnWayPoint is true
        // only on waypoint cars.
        for (int i = 0; i < ai.wheels.Length; i++)
        {
            ai.wheels[i] = Make("Car" + id + "Wheel" + (i + 1), car);
            TireRotation tire = ai.wheels[i].AddComponent<TireRotation>();
            tire.Wheel = ai.wheels[i].AddComponent<WheelCollider>();
            tire.OnWayPoint = !spline;
        }
        // All effect and damage objects start hidden, while the default model is shown.
        ai.particle_Shower = Make("Car" + id + "Sparks", car, false);
        ai.particle_Explosion = Make("Car" + id + "Explosion", car, false);
        ai.particle_Smoke = Make("Car" + id + "Smoke", car, false);
        ai.particle_Fire1 = Make("Car" + id + "Fire1", car, false);
        ai.particle_Fire2 = Make("Car" + id + "Fire2", car, false);
        ai.car_bydefault = Make("Car" + id + "Model", car);
        ai.damage_Car1 = Make("Car" + id + "Damaged", car, false);
        ai.damage_Car2 = Make("Car" + id + "Wreck", car, false);
        // Spline cars end here, with no NavMeshAgent and no EnemyCarMovement.
        if (spline) return;
        car.AddComponent<NavMeshAgent>();
        EnemyCarMovement movement = car.AddComponent<EnemyCarMovement>();
        // The waypoints are parented to the level, not the car, so moving the car leaves them in
        // place. They sit at (0, 0, 50), (50, 0, 50) and (50, 0, 0).
        movement.wayPointsParent = Make("Waypoints" + id, level);
        Make("Waypoint1", movement.wayPointsParent).transform.position = new Vector3(0, 0, 50);
        Make("Waypoint2", movement.wayPointsParent).transform.position = new Vector3(50, 0, 50);
        Make("Waypoint3", movement.wayPointsParent).transform.position = new Vector3(50, 0, 0);
    }
}
