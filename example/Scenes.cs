// The scenes, in build order. Each method creates the objects that a Unity scene of the game
// holds: named and tagged as the scripts find them, with the inspector fields set.
using System;
using SWS;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Scene builders; each runs with an empty scene and creates every object that scene's scripts look
/// up by name, tag or field.
/// </summary>
static class Scenes
{
    /// <summary>Length of every level's road; LevelComplete sits 10 units before its end.</summary>
    const float Road = 300;

    /// <summary>
    /// Race levels: Scene1 builds levels 0 to 29, Scene2 builds 30 to 58, and Scene3 builds 0 to
    /// 23.
    /// </summary>
    internal static void Register()
    {
        Engine.AddScene("Loading", Loading);
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("Scene1", () => Race("Scene1", 0, 29));
        Engine.AddScene("Scene2", () => Race("Scene2", 30, 58));
        Engine.AddScene("Scene3", () => Race("Scene3", 0, 23));
        Engine.AddScene("NewMode", NewMode);
    }

    static void Loading()
    {
        // Must come first: Ui, Label, Picture and Btn parent to Build.Canvas when given no parent,
        // and that static field would otherwise still point at the previous scene's Canvas.
        NewCanvas();
        Label("LoadingText", "Loading...");
        Obj("LoadingMainMenu").AddComponent<LoadingMainMenu>();
    }

    static void MainMenu()
    {
        NewCanvas();
        Obj("AdsCallerManager").AddComponent<AdsCallerManager>();
        var menu = Obj("MenuManager").AddComponent<ControllingLvls>();
        menu.Coins_Text = Label("Coins", "0");
        // The 16 garage cars are hidden panels under GarageView; their index is the car's index,
        // the same one RaceCar uses.
        menu.Cars = new GameObject[16];
        var garage = Ui("GarageView");
        for (int i = 0; i < 16; i++)
            menu.Cars[i] = Ui("GarageCar" + i, false, garage.transform);
        menu.Locks = Ui("Locks");
        menu.price = Ui("Price");
        menu.CarPrice = Label("CarPrice", "", true, menu.price.transform);
        menu.buyBtn = Btn("BuyBtn");
        menu.CashNotEnough = Ui("CashNotEnough", false);
        menu.MusicBtnImg = Picture("MusicBtn");
        menu.VibrationBtnImg = Picture("VibrationBtn");
        menu.Musicbtnsprite = new[] { Sprite("MusicOff"), Sprite("MusicOn") };
        menu.Vibrationbtnsprite = new[] { Sprite("VibrationOff"), Sprite("VibrationOn") };
        menu.ModePanel = Ui("ModePanel");
        menu.HurdelModeLock = Ui("HurdelModeLock", true, menu.ModePanel.transform);
        menu.SpeedyModeLock = Ui("SpeedyModeLock", true, menu.ModePanel.transform);
        menu.HurdelModeLockMsg = Ui("HurdelModeLockMsg", false);
        menu.SpeedyModeLockMsg = Ui("SpeedyModeLockMsg", false);
        // Lvl1Carlocks[k] locks traffic level k + 1, Lvl2Carlocks[k] speedy level 31 + k and
        // Lvl3Carlocks[k] hurdle level k + 1.
        menu.Lvl1Carlocks = Locks(Ui("Level1"), 29, 1);
        menu.Level2 = Ui("Level2", false);
        menu.Lvl2Carlocks = Locks(menu.Level2, 28, 31);
        menu.Level3 = Ui("Level3", false);
        menu.Lvl3Carlocks = Locks(menu.Level3, 23, 1);
        var controls = Ui("Controls");
        // Slot 0 marks button controls and slot 1 marks touch controls, the same order the race
        // scenes use.
        menu.ControlSelected = new[] { Ui("ButtonControlsSelected", true, controls.transform), Ui("TouchControlsSelected", true, controls.transform) };
        menu.Loadingscreen = Ui("Loadingscreen", false);

        var shop = Ui("Shop");
        menu.CarPackages = new GameObject[4];
        // The order fixes the CarPackages indices: 0 to 2 are packs 1 to 3 and 3 is the full pack,
        // whose buy button goes into CarPack4btn.
        string[] packs = { "CarPack1", "CarPack2", "CarPack3", "CarPackFull" };
        for (int i = 0; i < 4; i++)
            menu.CarPackages[i] = Ui(packs[i] + "Offer", true, shop.transform);
        menu.CarPack1btn = new[] { Btn("BuyCarPack1", true, menu.CarPackages[0].transform) };
        menu.CarPack2btn = new[] { Btn("BuyCarPack2", true, menu.CarPackages[1].transform) };
        menu.CarPack3btn = new[] { Btn("BuyCarPack3", true, menu.CarPackages[2].transform) };
        menu.CarPack4btn = new[] { Btn("BuyCarPackFull", true, menu.CarPackages[3].transform) };
        ShopButtons(shop, "CarPacks", "CarPacks1", "CarPacks3", "NoAds", "LimitedOffer", "Formula_Car", "RedBenz",
            "YellowMuscleCar", "WhiteFerrari", "BlackMercides", "WhiteChevorlete", "BlackCar", "WhiteChevorlete2", "jeep",
            "Burgervan", "cartoonish", "PickUp", "MiniPajero", "Van");
        // In the menu, INAPP shares the menu's coin label and its car package panels.
        Store(menu, menu.Coins_Text);

        var language = Obj("LanguageController").AddComponent<LanguageController>();
        // Each pair's order is its index in language.arabic; a null panel puts the label directly
        // under the Canvas.
        Labels(language, ("Garage", null), ("Options", null), ("Special", null), ("Offers", shop), ("NoAds", shop),
            ("Select", null), ("Buy", menu.buyBtn), ("SorryCashNoEnough", menu.CashNotEnough), ("Music", menu.MusicBtnImg.gameObject),
            ("Vibration", menu.VibrationBtnImg.gameObject), ("HurdelModelockText", menu.HurdelModeLockMsg),
            ("TrafficModeLockText", menu.SpeedyModeLockMsg));
        // The blinking label sits under the Canvas because its parent is null.
        Blinking("TapToPlay", null);
        MenuBackground();
    }

    /// <summary>Shop buttons that CarPacksBtnController shows or hides by their names.</summary>
    static void ShopButtons(GameObject panel, params string[] names)
    {
        // Every button gets its own CarPacksBtnController.
        foreach (string name in names)
            Btn(name, true, panel.transform).AddComponent<CarPacksBtnController>();
    }

    static GameObject[] Locks(GameObject panel, int count, int firstLevel)
    {
        // For example, count 28 from level 31 names Lock31 to Lock58 in order.
        var locks = new GameObject[count];
        for (int k = 0; k < count; k++)
            locks[k] = Ui("Lock" + (firstLevel + k), true, panel.transform);
        return locks;
    }

    /// <summary>INAPP with its price labels; the coin label is the menu's or the race's.</summary>
    static void Store(ControllingLvls menu, Text coins)
    {
        // In a race scene MM is null.
        var store = Obj("INAPP").AddComponent<INAPP>();
        store.MM = menu;
        store.Coins_Text = coins;
        // With no menu, four hidden offer panels with the menu's names stand in for CarPackages.
        store.CarPackagesPack = menu != null ? menu.CarPackages : new[] { Ui("CarPack1Offer", false), Ui("CarPack2Offer", false), Ui("CarPack3Offer", false), Ui("CarPackFullOffer", false) };
        // The Prices panel is shown only in the menu, so in a race its labels are created but
        // hidden.
        var prices = Ui("Prices", menu != null).transform;
        // Each empty public Text field of INAPP gets a label under Prices, before FillEmpty runs,
        // so that FillEmpty does not put these labels straight under the Canvas.
        foreach (var field in typeof(INAPP).GetFields())
            if (field.FieldType == typeof(Text) && field.GetValue(store) == null)
                field.SetValue(store, Label(field.Name, field.Name, true, prices));
        // FillEmpty then gives the fields that are not Text their blank objects.
        FillEmpty(store);
    }

    static void Blinking(string name, Transform parent)
    {
        // The label cycles between an amber and a white color.
        var blink = Label(name, name, true, parent).gameObject.AddComponent<ColorChanger>();
        blink.BtnsNameText = blink.GetComponent<Text>();
        blink.Colors_For_Changing = new[] { new Color(1, 0.8f, 0), new Color(1, 1, 1) };
    }

    /// <summary>The demo car turning at its triggers, the camera on it, and the menu traffic.</summary>
    static void MenuBackground()
    {
        var car = Obj("DemoCar");
        // Tagged Player so the turn triggers and traffic can recognise the demo car.
        car.tag = "Player";
        car.AddComponent<PlayerController>().Speed = 20;
        var body = car.AddComponent<Rigidbody>();
        // The body is kinematic, so PlayerController's motion is not disturbed by physics.
        body.isKinematic = true;
        car.AddComponent<Collider>().size = new Vector3(2, 1, 4);
        // Four wheels at the corners: x ±1 by z ±1.5.
        foreach (float x in new[] { -1f, 1f })
            foreach (float z in new[] { -1.5f, 1.5f })
                Obj("Wheel", car.transform, x, 0, z).AddComponent<TyreController>();
        // Turn260Right is 10 wide and 4 deep at z 60 on the road; Turn0Right is 4 wide and 40 deep
        // at x -60, z 70.
        Trigger("Turn260Right", null, 0, 60, 10, 4).AddComponent<CarTurningController>();
        Trigger("Turn0Right", null, -60, 70, 4, 40).AddComponent<CarTurningController>();
        var camera = Obj("Main Camera", null, 0, 10, -15);
        camera.AddComponent<Camera>();
        camera.AddComponent<ControllingCam>().target = car.transform;

        // Spawns from (10, 0, 200) with TimeForGeneratingAI set to 4; the three AI cars start
        // hidden at the origin until they are placed.
        var traffic = Obj("MenuTraffic").AddComponent<GeneratingAICarMenu>();
        traffic.GeneratingPoint = Obj("GeneratingPoint", null, 10, 0, 200).transform;
        traffic.TimeForGeneratingAI = 4;
        traffic.AIcars = new[] { AICar("AI", null, 0, 0, 0), AICar("AI2", null, 0, 0, 0), AICar("AI3", null, 0, 0, 0) };
        // This trigger has no script of its own; it is found by its name.
        Trigger("TurnMinu90", null, 10, 100, 4, 4);
    }

    /// <summary>A traffic car, hidden until a spawner places it; it drives toward its own back.</summary>
    static GameObject AICar(string name, Transform parent, float x, float z, float yaw, int layer = 0, bool active = false)
    {
        // Traffic cars are hidden unless the caller says otherwise, as in NewMode.
        var car = Obj(name, parent, x, 0, z, active);
        car.transform.localRotation = Quaternion.Euler(0, yaw, 0);
        car.layer = layer;
        car.AddComponent<MovingAICar>().BlastParticles = Obj("BlastParticles", car.transform, active: false);
        // Box widths: 0.2 on layer 9; otherwise 0.1 for cars facing along z (yaw 0); and 4 by 4
        // for cross traffic, for example Scene1's yaw 90.
        car.AddComponent<Collider>().size = layer == 9 ? new Vector3(0.2f, 1, 2) : yaw == 0 ? new Vector3(0.1f, 1, 2) : new Vector3(4, 1, 4);
        // The cars move without gravity, so they do not fall when placed.
        car.AddComponent<Rigidbody>().useGravity = false;
        return car;
    }

    /// <summary>
    /// Scene1 (traffic), Scene2 (speedy, lanes) and Scene3 (hurdle): GameManager, the 16 cars in
    /// the garage's order, and the levels first to last from one builder.
    /// </summary>
    static void Race(string scene, int first, int last)
    {
        NewCanvas();
        Obj("AdsCallerManager").AddComponent<AdsCallerManager>();
        // CameraController moves the rig; the shake moves the camera on it.
        var rig = Obj("CameraRig", null, 10, 12, 0);
        var camera = Obj("Main Camera", rig.transform);
        camera.AddComponent<Camera>();
        camera.AddComponent<CamShakeeffect>();
        var cars = new GameObject[16];
        for (int k = 0; k < 16; k++)
            cars[k] = RaceCar(k);

        var gm = Obj("GameManager").AddComponent<GameManager>();
        // Only Scene1 has a CameraController following with the rig.
        if (scene == "Scene1")
        {
            var follow = rig.AddComponent<CameraController>();
            follow.Cam = rig.transform;
            follow.GM = gm;
        }
        gm.Cam = camera.transform;
        // Car 0 is the player's car to begin with.
        gm.Player = cars[0];
        gm.LevelCars = cars;
        // Seven camera slots; here only slot 0, the main camera, is set.
        gm.CarCams = new GameObject[7];
        gm.CarCams[0] = camera;
        // Three hits, matching the "3" on the label.
        gm.Hits = 3;
        gm.HitsNu = Label("HitsNu", "3");
        gm.CoinsCollectedText = Label("CoinsCollected", "0");
        gm.BtnPanels = Ui("BtnPanels");
        // The start button is shown only in Scene2; the second slot stays null.
        gm.TapBtns = new[] { Btn("StartBtn", scene == "Scene2", gm.BtnPanels.transform), null };
        gm.Touch_Tap_Btns = new[] { Btn("GasBtn", false, gm.BtnPanels.transform), Btn("TouchArea", false, gm.BtnPanels.transform) };
        gm.LevelComp = Ui("LevelComp", false);
        gm.TotalCoins = Label("TotalCoins", "", false, gm.LevelComp.transform);
        gm.ModeUnlockedMsg = Ui("ModeUnlockedMsg", false, gm.LevelComp.transform);
        gm.RateUs = Ui("RateUs", false, gm.LevelComp.transform);
        gm.LevelFailGenerate = Ui("LevelFailGenerate", false);
        // The reward-ad background starts with a fill of 0.
        gm.RewardAdBackGround = Picture("RewardAdBackGround", true, gm.LevelFailGenerate.transform, 0).gameObject;
        gm.RocketBtn = Btn("RocketBtn", false);
        gm.RocketNoText = Label("RocketNo", "0", true, gm.RocketBtn.transform);
        var rocketAnimator = gm.RocketBtn.AddComponent<Animator>();
        // The rocket button's Animator starts disabled and is listed in ButtonAnimators.
        rocketAnimator.enabled = false;
        gm.ButtonAnimators = new[] { rocketAnimator };
        gm.BoosterBtn = Btn("BoosterBtn", false);
        gm.BoosterImg = Picture("BoosterImg", true, gm.BoosterBtn.transform).gameObject;
        gm.HealthBar = new[] { Ui("HealthBar", false), null };
        gm.HealthBar[1] = Picture("HealthBarFill", true, gm.HealthBar[0].transform).gameObject;
        // The completion bar and its texts are shown only in Scene3, and the fill starts at 0.
        gm.CompletionPercentBar = new[] { Picture("CompletionPercentBar", scene == "Scene3").gameObject, Picture("CompletionPercentFill", scene == "Scene3", null, 0).gameObject };
        gm.LevelCompleteTextPercentBar1 = Label("PercentText", "0 %", scene == "Scene3");
        gm.LevelCompleteTextPercentBar2 = Label("PercentCompletedText", "0 % Level Completed", scene == "Scene3", gm.LevelComp.transform);
        gm.ControlOption = Ui("ControlOption", false);
        gm.ControlSelected = new[] { Ui("ButtonControlsSelected", true, gm.ControlOption.transform), Ui("TouchControlsSelected", true, gm.ControlOption.transform) };
        gm.Tutorial = Ui("Tutorial", false);
        Blinking("HoldToDrive", gm.Tutorial.transform);
        gm.BreakSound = Obj("BreakSound");
        gm.BreakSound.AddComponent<AudioSource>();
        gm.SpeedParticles = Obj("SpeedParticles", active: false);
        gm.LevelFailCam = Obj("LevelFailCam", active: false);
        gm.AnimationCharacters = new[] { Obj("Driver").AddComponent<Animator>(), Obj("Customer").AddComponent<Animator>() };
        // A ramp from blue to red: i = 0 gives (0, 0.6, 1), i = 30 gives (0.5, 0.6, 0.5), and i =
        // 60 gives (1, 0.6, 0).
        gm.FogColors = new Color[61];
        for (int i = 0; i < 61; i++)
            gm.FogColors[i] = new Color(i / 60f, 0.6f, 1 - i / 60f);

        // Arrays are sized by the last level so that the level number is the index; in Scene2 this
        // gives 59 slots, and 0 to 29 stay null.
        int count = last + 1;
        gm.Lvls = new GameObject[count];
        gm.PickPoints = new GameObject[count];
        gm.DropPoints = new GameObject[count];
        gm.WayPoints = new PathManager[count];
        gm.Customer1 = new Animator[count];
        gm.CustomerDrop = new Animator[count];
        for (int i = first; i <= last; i++)
            Level(scene, i, gm);
        // Runs after the levels so the fields they set, such as ReleaseBtnCube, are kept, and
        // before the lines below, which read GamePause, ShowTapBtn and the other panels that
        // FillEmpty creates.
        FillEmpty(gm);
        // The race's offers (INAPP prices car packs 1 and 3 and the yellow muscle car here) sit in the pause panel.
        ShopButtons(gm.GamePause, "CarPacks1", "CarPacks3", "YellowMuscleCar", "NoAds");
        foreach (var car in cars)
        {
            // Each car's lane hints are the GameManager's tap hint panels.
            car.GetComponent<ControllingPlaeyr>().TapShow = gm.ShowTapBtn;
            car.GetComponent<ControllingPlaeyr>().TapShowRight = gm.ShowTapBtnRight;
        }

        var language = Obj("LanguageController").AddComponent<LanguageController>();
        // The panels here, apart from LevelComp, TapBtns[0] and the others set above, are the
        // hidden panels FillEmpty made for empty GameManager fields.
        Labels(language, ("Hits", null), ("TapInfo", gm.TapInfo), ("ReleaseInfo", gm.Dont_Press_Btn), ("KeepPressing", gm.ShowTapBtn),
            ("ReleaseForbreak", gm.Dont_Press_Btn), ("Next", gm.LevelComp), ("Restart", gm.LevelComp), ("MainMenu", gm.LevelComp),
            ("TotalCoins", gm.LevelComp), ("Resume", gm.GamePause), ("Restart2", gm.GamePause), ("Menu", gm.GamePause),
            ("Restart3", gm.LevelFail), ("Menu2", gm.LevelFail), ("WatchVideoforEXTRALIFE", gm.LevelFailGenerate),
            ("MoneyForExtraLife", gm.SaveCoinBtn), ("NoThanks", gm.NoThanks), ("Sorryyouareoutofcoins", gm.Out_Of_Coins),
            ("SorryVideoisnotAvailable", gm.NoRewardAd), ("Rateus", gm.RateUs), ("Question1", gm.LevelFailConversation),
            ("YesContinue", gm.LevelFailConversation), ("Taptostart", gm.TapBtns[0]), ("TapIntoLeft", gm.ShowTapBtn),
            ("TapIntoRight", gm.ShowTapBtnRight));
        // In a race, the store's coin label is the level-complete TotalCoins label.
        Store(null, gm.TotalCoins);
    }

    /// <summary>
    /// A garage car: children 1 to 6 are the GameManager's cameras; child 0 is the inner car on
    /// layer 10, tagged Player, with HitController, collider, body, mesh and wheels.
    /// </summary>
    static GameObject RaceCar(int k)
    {
        // Each car starts hidden.
        var car = Obj("Car" + k, active: false);
        var gas = car.AddComponent<RapidInputDemo>();
        car.AddComponent<splineMove>();
        var lanes = car.AddComponent<ControllingPlaeyr>();
        // Lane control starts disabled on every car.
        lanes.enabled = false;
        var inner = Obj("InnerCar", car.transform);
        inner.tag = "Player";
        // The inner car is on layer 10 and tagged Player; it carries the HitController and the
        // collider.
        inner.layer = 10;
        inner.AddComponent<Collider>().size = new Vector3(0.1f, 1, 2);
        inner.AddComponent<Rigidbody>().isKinematic = true;
        inner.AddComponent<MeshRenderer>();
        // Cam1 to Cam6 are children 1 to 6, created hidden, all at (0, 3, -6).
        for (int i = 1; i <= 6; i++)
            Obj("Cam" + i, car.transform, 0, 3, -6, false).AddComponent<Camera>();
        Obj("CameraFollower", car.transform);
        Obj("WeaponLauncher", car.transform, 0, 0.5f, 1.5f).AddComponent<WeaponLauncher>();
        for (int i = 0; i < 4; i++)
            Obj("PlayerTyre", inner.transform, i < 2 ? -0.4f : 0.4f, 0, i % 2 == 0 ? -0.7f : 0.7f).AddComponent<RotatingTyres>();
        var hits = inner.AddComponent<HitController>();
        hits.PlayerCar = gas;
        hits.PlayerController = lanes;
        // Two empty pick point slots.
        hits.PickPoints = new GameObject[2];
        hits.TyreTrails = new[] { Obj("TyreTrailLeft", inner.transform, active: false), Obj("TyreTrailRight", inner.transform, active: false) };
        // Each named field of HitController gets a hidden child of the inner car with that same
        // name.
        foreach (var field in new[] { "CompleteParticles", "HitParticle", "Hand", "ReleaseBtn", "ShowCars", "CoinCollectParticle", "BackLights", "Nitro" })
            typeof(HitController).GetField(field).SetValue(hits, Obj(field, inner.transform, active: false));
        return car;
    }

    /// <summary>
    /// One level of a race scene along z: a straight path, coins, the customer's pick and drop
    /// points, traffic, the scene's own hurdles or lane hints, the level's special triggers, and
    /// LevelComplete near the end.
    /// </summary>
    static void Level(string scene, int i, GameManager gm)
    {
        // Levels start hidden; the level index is also the slot in each GameManager array.
        var level = Obj("Level" + i, active: false).transform;
        gm.Lvls[i] = level.gameObject;
        gm.WayPoints[i] = StraightPath("Path" + i, level);
        var road = Obj("Road", level);
        road.AddComponent<MeshRenderer>();
        // The road's texture scrolls with Scroll set to 0.5.
        road.AddComponent<MovingTexture>().Scroll = 0.5f;
        for (int c = 0; c < 5; c++)
            Trigger("Coin", level, 0, 15 + 3 * c, 1).AddComponent<RotatingTyres>();
        // Pick-up is at z 40, drop-off at z 200, and LevelComplete at z 290.
        gm.PickPoints[i] = Trigger("CustomerPicker", level, 0, 40);
        gm.Customer1[i] = Obj("Customer", level, 2, 0, 40).AddComponent<Animator>();
        // The pick-up customer's Animator starts disabled; the drop-off one stays enabled.
        gm.Customer1[i].enabled = false;
        gm.DropPoints[i] = Trigger("CustomerDroper", level, 0, 200);
        gm.CustomerDrop[i] = Obj("DropCustomer", level, 2, 0, 200).AddComponent<Animator>();
        Trigger("LevelComplete", level, 0, Road - 10);

        if (scene == "Scene1")
        {
            // Cross traffic at z 50, from x 60 toward -x: the first car crosses 6 s after the start.
            Traffic(level, 60, 50, 90);
            Specials(i, level, gm);
        }
        else if (scene == "Scene2")
        {
            // Oncoming traffic in the lane that the level starts in; the car has to change lanes.
            bool startsLeft = i >= 37 && i <= 50;
            Traffic(level, startsLeft ? -0.08f : 0.08f, 150, 0);
            // Of Scene2's levels, only 30 to 32 show the left tap hint, and only 31 and 32 show
            // the right one.
            if (i <= 32)
                Trigger("ShowLeftTap", level, 0, 60);
            if (i == 31 || i == 32)
                Trigger("ShowRightTap", level, 0, 200);
        }
        else
        {
            // The hurdle on the road: RotatingTyres turns the Cone about z once every 3 s, and its
            // box, 3 below the pivot, sweeps across the road for about half a second each turn.
            var hurdle = Obj("Cone", level, 0, 3, 100);
            hurdle.AddComponent<RotatingTyres>();
            // ConeBox is a child of the Cone, tagged Cone, and moved to 3 below the pivot after
            // Trigger places it.
            Trigger("ConeBox", hurdle.transform, 0, 0, 3, 1, "Cone").transform.localPosition = new Vector3(0, -3, 0);
            string[] beside = { "ConeSlow", "Cone2", "RotatingCone", "RotatingHammer", "RotatingHammer2", "Rocket" };
            // Six side obstacles, all tagged Cone, at x 4 and z 120, 130 and so on up to 170.
            for (int o = 0; o < beside.Length; o++)
                Trigger(beside[o], level, 4, 120 + 10 * o, 1, 1, "Cone").AddComponent<RotatingTyres>();
            // Ten Percent triggers at z 60, 75 and so on up to 195.
            for (int p = 0; p < 10; p++)
                Trigger("Percent", level, 0, 60 + 15 * p, 1, 1, "Percent");
        }
    }

    /// <summary>A path straight along z from the level's start to the end of the road.</summary>
    static PathManager StraightPath(string name, Transform level)
    {
        // Two waypoints: at the path's origin and at z 300.
        var path = Obj(name, level).AddComponent<PathManager>();
        Obj("Waypoint", path.transform);
        Obj("Waypoint", path.transform, 0, 0, Road);
        return path;
    }

    /// <summary>A GeneratingAICar with AI, AI2 and AI3 spawned at (x, z), and their recycler.</summary>
    static void Traffic(Transform level, float x, float z, float yaw)
    {
        // GeneratingPoint sits at the traffic's start; spawning uses TimeForGeneratingAI 3.
        var traffic = Obj("Traffic", level).AddComponent<GeneratingAICar>();
        traffic.GeneratingPoint = Obj("GeneratingPoint", level, x, 0, z).transform;
        traffic.TimeForGeneratingAI = 3;
        traffic.AIcars = new[] { AICar("AI", level, x, z, yaw), AICar("AI2", level, x, z, yaw), AICar("AI3", level, x, z, yaw) };
        // Traffic along z is recycled at z -20, behind the start; cross traffic is recycled at x
        // -15, across the road from where it spawns.
        if (yaw == 0)
            Trigger("CarRecycler", level, 0, -20, 2, 2).AddComponent<HidingAiCar>();
        else
            Trigger("CarRecycler", level, -15, z, 2, 10).AddComponent<HidingAiCar>();
    }

    /// <summary>Scene1's special triggers; README, "Where the special triggers are", lists them.</summary>
    static void Specials(int i, Transform level, GameManager gm)
    {
        // A shorthand for a centred trigger, 6 wide and 1 deep, at depth z.
        Func<string, float, GameObject> at = (name, z) => Trigger(name, level, 0, z);
        // The rocket pickup is in levels 0 and 29 only.
        if (i == 0 || i == 29)
            at("RocketBox", 35).tag = "RocketBox";
        if (i == 1)
        {
            at("BoosterBox", 30).tag = "BoosterBox";
            gm.ReleaseBtnCube = at("ReleaseBtn", 44);
            Trigger("CarPassed", level, -8, 50, 2, 6).AddComponent<HidingAiCar>();
        }
        if (i == 2)
        {
            at("RocksController", 60);
            // Seven hidden rocks, 20 up, at z 90 to 114; every rock except the first has a
            // Rigidbody.
            gm.Rocks = new GameObject[7];
            for (int r = 0; r < 7; r++)
            {
                gm.Rocks[r] = Obj("Rock", level, 3, 20, 90 + 4 * r, false);
                if (r > 0) gm.Rocks[r].AddComponent<Rigidbody>();
            }
            at("Horn", 70);
            var walker = at("Pedestrian", 80).AddComponent<PedestrianController>();
            // The pedestrian system starts hidden; the walker crosses from x 5 to the target at x
            // -5, both at z 85.
            walker.PedestrianSystem = Obj("PedestrianSystem", level, active: false);
            walker.Pedestrian = Obj("PedestrianWalker", walker.PedestrianSystem.transform, 5, 0, 85).transform;
            walker.Points = Obj("PedestrianTarget", level, -5, 0, 85).transform;
        }
        if (i == 3)
        {
            at("turn45", 60);
            at("turn90", 70);
            at("turn111", 80);
            // The three turned road pieces are created along with their turn triggers.
            gm.RoadsEnviornment = new[] { Obj("RoadTurn45", level), Obj("RoadTurn90", level), Obj("RoadTurn111", level) };
            at("CameraSwitcher", 90);
            at("CameraSwitcher2", 100);
        }
        if (i == 4)
        {
            at("MakingCarGoFast", 60);
            at("JumpController", 70);
            // Two hidden parked cars, at x 4 and x -4, are shown by this trigger's
            // ShowTrafficCars.
            at("ShowParkedCars", 80).AddComponent<ShowTrafficCars>().Cars = new[] { Obj("ParkedCar", level, 4, 0, 120, false), Obj("ParkedCar", level, -4, 0, 130, false) };
        }
        if (i == 5)
        {
            // Eight camera switch triggers at z 60 to 130, 10 apart.
            string[] cameras = { "CameraSwitcher3", "CameraSwitcher4", "CameraSwitcher5", "CameraSwitcher6", "CameraSwitcherToLastCam",
                "CameraSwitcher7", "CameraSwitcherToLastCamBack", "CameraSwitcher7back" };
            for (int c = 0; c < cameras.Length; c++)
                at(cameras[c], 60 + 10 * c);
        }
    }

    /// <summary>
    /// The new lane mode: GameManagerForNewMode, the 16 cars with PlayerControllerHits on the
    /// inner car, one path with the tap hints, a skid zone and traffic on layer 9.
    /// </summary>
    static void NewMode()
    {
        // The canvas must be rebuilt first, for the same reason as in the other scenes.
        NewCanvas();
        Obj("AdsCallerManager").AddComponent<AdsCallerManager>();
        var camera = Obj("Main Camera", null, 0, 5, -10);
        camera.AddComponent<Camera>();
        var gm = Obj("GameManagerForNewMode").AddComponent<GameManagerForNewMode>();
        gm.Cam = camera.transform;
        gm.CarCams = new[] { camera };
        gm.ShowTapBtn = Ui("ShowTapBtn", false);
        gm.ShowTapBtnRight = Ui("ShowTapBtnRight", false);
        gm.BtnPanels = Ui("BtnPanels");
        gm.TapBtns = new[] { Btn("StartBtn", true, gm.BtnPanels.transform), Btn("TapArea", false, gm.BtnPanels.transform) };
        gm.CoinsCollectedText = Label("CoinsCollected", "0");
        gm.LevelComp = Ui("LevelComp", false);
        gm.TotalCoins = Label("TotalCoins", "", false, gm.LevelComp.transform);
        gm.RateUs = Ui("RateUs", false, gm.LevelComp.transform);
        gm.LevelFailGenerate = Ui("LevelFailGenerate", false);
        gm.RewardAdBackGround = Picture("RewardAdBackGround", true, gm.LevelFailGenerate.transform, 0).gameObject;
        gm.HealthBar = new[] { Ui("HealthBar", false), null };
        gm.HealthBar[1] = Picture("HealthBarFill", true, gm.HealthBar[0].transform).gameObject;
        gm.FogColors = new[] { new Color(1, 0.2f, 0.2f), new Color(1, 1, 1) };
        gm.AnimationCharacters = new[] { Obj("Driver").AddComponent<Animator>(), Obj("Customer").AddComponent<Animator>() };
        gm.LevelFailCam = Obj("LevelFailCam", active: false);
        // StartPos is an empty array, not null.
        gm.StartPos = new Transform[0];
        gm.Torque = 3;
        // Runs before the cars and the level are built, so only the fields set above count as
        // filled.
        FillEmpty(gm);

        gm.LevelCars = new GameObject[16];
        for (int k = 0; k < 16; k++)
        {
            var car = gm.LevelCars[k] = Obj("Car" + k, active: false);
            // Every car's RapidInputDemo gets an addSpeed of 25.
            car.AddComponent<RapidInputDemo>().addSpeed = 25;
            car.AddComponent<splineMove>();
            // The inner car starts at x 0.2, the same lane offset that AI uses.
            var inner = Obj("InnerCar", car.transform, 0.2f);
            inner.layer = 10;
            var mesh = Obj("CarMesh", inner.transform);
            mesh.AddComponent<MeshRenderer>();
            inner.AddComponent<Collider>().size = new Vector3(0.2f, 1, 2);
            inner.AddComponent<Rigidbody>().useGravity = false;
            var lanes = inner.AddComponent<PlayerControllerHits>();
            lanes.InnerCar = inner.transform;
            lanes.Speed_For_Changing_Direction = 2;
            lanes.Speed_for_Changing_Lane = 0.2f;
            // The four tyres are children of the mesh, at x ±0.4 and z ±0.7.
            lanes.RightTyre = Obj("RightTyre", mesh.transform, 0.4f, 0, 0.7f).transform;
            lanes.LeftTyre = Obj("LeftTyre", mesh.transform, -0.4f, 0, 0.7f).transform;
            lanes.BackRight = Obj("BackRight", mesh.transform, 0.4f, 0, -0.7f).transform;
            lanes.BackLeft = Obj("BackLeft", mesh.transform, -0.4f, 0, -0.7f).transform;
            // The skid marks and particles start hidden.
            lanes.RigthTyreSkidMark = Obj("RigthTyreSkidMark", inner.transform, active: false);
            lanes.LeftTyreSkidMark = Obj("LeftTyreSkidMark", inner.transform, active: false);
            lanes.HitParticle = Obj("HitParticle", inner.transform, active: false);
            lanes.CompleteParticles = Obj("CompleteParticles", inner.transform, active: false);
            // All 16 cars share the manager's two tap hint panels.
            lanes.TapShow = gm.ShowTapBtn;
            lanes.TapShowRight = gm.ShowTapBtnRight;
        }
        gm.Player = gm.LevelCars[0];

        var level = Obj("Level").transform;
        gm.WayPoints = new[] { StraightPath("Path", level) };
        // Tap hints at z 20 and 90, the skid zone at 110, and LevelComplete at 290.
        Trigger("ShowLeftTap", level, 0, 20);
        Trigger("ShowRightTap", level, 0, 90);
        Trigger("SkidRight", level, 0, 110);
        Trigger("LevelComplete", level, 0, Road - 10);
        // Oncoming traffic on layer 9: AI in the right lane passes while the car is in the left
        // one; AI2 and AI3 keep to the left lane.
        AICar("AI", level, 0.2f, 100, 0, 9, true);
        // AI2 and AI3 start shown, at x -0.2, at z 260 and z 600.
        AICar("AI2", level, -0.2f, 260, 0, 9, true);
        AICar("AI3", level, -0.2f, 600, 0, 9, true);
    }
}
