/*
 * Plays traffic mode in Scene1, levels 0 to 29, from the menu, and holds the helpers the other
 * test classes import statically: Shows for matching lines of the screen dump, Level for entering
 * a level with its predecessor cleared, and Internal for reading private fields. Most tests call
 * Level, drive GameManager commands with timed waits through Run, then check the dump, prefs,
 * analytics lines in the output and live component fields read through dynamic. The waits follow
 * the level layout: Crash holds gas 1.75 s so the car stops in the crossing, and 13 s of gas
 * clears level 0.
 */
using System;
using System.Reflection;
using Xunit;

/// <summary>Jobs 9 to 16: traffic mode in Scene1, started from the menu as a player does.</summary>
public class TrafficRaceTests
{
    /// <summary>
    /// Each line is trimmed, then compared whole, so indentation in the dump is ignored but partial
    /// matches fail: HitsNu "2" does not match a line reading HitsNu "20".
    /// </summary>
    internal static bool Shows(string screen, string line) => Array.Exists(screen.Split('\n'), l => l.Trim() == line);

    /// <summary>The menu, then traffic level <paramref name="level"/> with the one before it cleared.</summary>
    internal static Game Level(int level, Action<Game> setup = null)
    {
        var game = new Game();
        setup?.Invoke(game);
        if (level > 0) game.SetPref("LvlComp" + (level - 1), 1);
        game.Run("ControllingLvls.Lvl " + level, "wait 1");
        return game;
    }

    /// <summary>Stops the car in the level's crossing until the traffic has cost every hit point.</summary>
    static void Crash(Game game) =>
        game.Run("GameManager.BtnPressing", "wait 1.75", "GameManager.BtnPressingRelease", "wait 7.5");

    /// <summary>
    /// Looks up a private instance field by name. If the field is missing, GetField returns null
    /// and the GetValue call throws NullReferenceException.
    /// </summary>
    internal static object Internal(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

    [Fact]
    public void Level_start_places_the_selected_car_on_its_path_and_reloads_the_first_race_once()
    {
        var game = new Game();
        // With CarNu2 owned, two NextCar presses leave Car2 as the player.
        game.SetPref("CarNu2", 1);
        game.Run("ControllingLvls.NextCar", "ControllingLvls.NextCar");
        string output = game.Run("ControllingLvls.Lvl 0", "wait 1");
        // Three pieces means two banner requests while the level loads, and the start event must
        // appear on exactly one output line.
        Assert.Equal(3, output.Split("AdNetwork: banner").Length);
        Assert.Single(output.Split('\n'), l => l.Contains("start_traffic mode_level_0_"));
        string screen = game.Screen();
        Assert.True(Shows(screen, "HitsNu \"3\""));
        Assert.True(Shows(screen, "Tutorial"));
        Assert.True(Shows(screen, "PractiseTxt"));

        dynamic gm = game.Component("GameManager");
        Assert.Equal("Car2", (string)gm.Player.name);
        Assert.True((bool)gm.Lvls[0].activeSelf);
        Assert.False((bool)gm.Lvls[1].activeSelf);
        Assert.Equal(0f, (float)gm.Player.transform.position.z);
        Assert.Equal((float)gm.FogColors[0].b, (float)((dynamic)game.StaticValue("UnityEngine.RenderSettings", "fogColor")).b);
        Assert.False((bool)gm.CustomerDrop[0].gameObject.activeSelf);
        // After 2 s of gas the camera stays within 1 unit of the follower in z and exactly 12
        // above it.
        game.Run("GameManager.BtnPressing", "wait 2");
        Assert.InRange((float)gm.Cam.position.z - (float)gm.CameraFollower.position.z, -1f, 1f);
        Assert.Equal((float)gm.CameraFollower.position.y + 12, (float)gm.Cam.position.y, 2);
        Assert.False(Shows(game.Screen(), "Tutorial"));
    }

    /// <summary>
    /// The expected starting hits: levels 1 and 7 start with 3, level 2 with 2.
    /// </summary>
    [Theory]
    [InlineData(1, "3")]
    [InlineData(2, "2")]
    [InlineData(7, "3")]
    public void Hits_per_level(int level, string hits) =>
        Assert.True(Shows(Level(level).Screen(), $"HitsNu \"{hits}\""));

    [Fact]
    public void Gas_moves_the_car_and_its_release_brakes_with_sound_trails_and_back_lights()
    {
        var game = Level(0);
        dynamic gm = game.Component("GameManager");
        dynamic tyre = game.Find("PlayerTyre");
        // One second of gas moves the car past z 10 and spins the tyre, with the back lights off.
        game.Run("GameManager.BtnPressing", "wait 1");
        Assert.True((float)gm.Player.transform.position.z > 10);
        Assert.False((bool)gm.hitController.BackLights.activeSelf);
        Assert.NotEqual(0f, (float)tyre.transform.localRotation.x);

        // Releasing the gas plays the brake sound once, counted by the AudioSource's private plays
        // field, and turns on the tyre trails and back lights.
        game.Run("GameManager.BtnPressingRelease", "wait 0.5");
        Assert.Equal(1, (int)Internal(gm.BreakSound.GetComponent(game.Type("UnityEngine.AudioSource")), "plays"));
        Assert.True((bool)gm.hitController.TyreTrails[0].activeSelf);
        Assert.True((bool)gm.hitController.BackLights.activeSelf);
        // Once Break has run, the tyre's rotation stays the same over 0.1 s.
        game.Run("GameManager.Break", "wait 0.4");
        Assert.False((bool)gm.hitController.TyreTrails[1].activeSelf);
        float turn = (float)tyre.transform.localRotation.x;
        game.Run("wait 0.1");
        Assert.Equal(turn, (float)tyre.transform.localRotation.x);

        // SpeedBtnPressing without gas held leaves btnPressed false. With gas held, the speed
        // button raises topSpeed to 70.
        game.Run("GameManager.SpeedBtnPressing", "GameManager.SpeedPressingRelease");
        Assert.False((bool)gm.InputDemo.btnPressed);
        game.Run("GameManager.BtnPressing", "GameManager.SpeedBtnPressing", "GameManager.SpeedPressingRelease");
        Assert.Equal(70f, (float)gm.InputDemo.topSpeed);
        Assert.Equal(0, game.Errors);
    }

    [Fact]
    public void The_car_picks_the_customer_up_and_drops_them_off()
    {
        var game = Level(0);
        dynamic gm = game.Component("GameManager");
        // The customer is picked up at 1.8 s and hidden a second later. At the drop point, about
        // 6.5 s further on, the drop figure shows for half a second, then CustomerPickbool clears.
        game.Run("GameManager.BtnPressing", "wait 1.8");
        Assert.True((bool)gm.hitController.CustomerPickbool);
        Assert.True((bool)gm.Customer1[0].enabled);
        Assert.False((bool)gm.PickPoints[0].activeSelf);
        game.Run("wait 1");
        Assert.False((bool)gm.Customer1[0].gameObject.activeSelf);
        game.Run("wait 5.5");
        Assert.False((bool)gm.DropPoints[0].activeSelf);
        Assert.True((bool)gm.CustomerDrop[0].gameObject.activeSelf);
        game.Run("wait 0.5");
        Assert.False((bool)gm.CustomerDrop[0].gameObject.activeSelf);
        Assert.False((bool)gm.hitController.CustomerPickbool);
    }

    [Fact]
    public void Traffic_costs_a_hit_each_shakes_the_camera_vibrates_and_crashes_the_car_at_zero()
    {
        // Vib is set through setup so the level starts with vibration on. The first AI car starts
        // between x 40 and 51.
        var game = Level(0, g => g.SetPref("Vib", 1));
        dynamic gm = game.Component("GameManager");
        dynamic ai = game.Find("AI");
        Assert.InRange((float)ai.transform.position.x, 40f, 51f);
        // The first hit costs one of 3 hits, vibrates, shakes the camera off its usual x offset of
        // 10 and removes the AI car, but does not crash.
        string output = game.Run("GameManager.BtnPressing", "wait 1.75", "GameManager.BtnPressingRelease", "wait 3.3");
        Assert.True(Shows(game.Screen(), "HitsNu \"2\""));
        Assert.Contains("Handheld.Vibrate", output);
        Assert.True((bool)game.Component("CamShakeeffect").enabled);
        Assert.NotEqual((float)gm.CameraFollower.position.x + 10, (float)gm.Cam.position.x);
        Assert.True((bool)gm.hitController.HitParticle.activeSelf);
        Assert.False((bool)ai.activeSelf);
        Assert.False((bool)gm.hitController.CarHit);

        // By the second hit the shake is off and the camera is back at follower x + 10. The third
        // hit sets CarHit and shows LevelFailGenerate, and a second later the game freezes on the
        // revive and NoThanks choices.
        game.Run("wait 0.95");
        Assert.True(Shows(game.Screen(), "HitsNu \"1\""));
        Assert.False((bool)game.Component("CamShakeeffect").enabled);
        Assert.Equal((float)gm.CameraFollower.position.x + 10, (float)gm.Cam.position.x);
        game.Run("wait 2.6");
        Assert.True((bool)gm.hitController.CarHit);
        Assert.True((bool)gm.LevelFailGenerate.activeSelf);
        string screen = game.Run("wait 1", "screen");
        Assert.StartsWith("[Scene1] timeScale 0", screen);
        Assert.True(Shows(screen, "SaveCoinBtn"));
        Assert.True(Shows(screen, "NoThanks"));
    }

    [Fact]
    public void Traffic_cycles_through_the_crossing_and_the_recycler_hides_each_car()
    {
        var game = Level(0);
        dynamic ai = game.Find("AI");
        game.Run("wait 7");
        Assert.False((bool)ai.activeSelf);
        Assert.True((bool)game.Find("AI3").activeSelf);
        game.Run("wait 1.5");
        Assert.True((bool)ai.activeSelf);
        Assert.InRange((float)ai.transform.position.x, 40f, 60f);
    }

    [Fact]
    public void A_crashed_car_revives_by_video_untouchable_and_blinking_then_a_fail_ends_the_level()
    {
        var game = Level(0);
        dynamic gm = game.Component("GameManager");
        Crash(game);
        // A video revive resumes time with 0 hits left and a health bar. The car paint alternates
        // between FogColors[12] and [30] while it blinks, stays untouched by traffic for about 6
        // s, then settles on FogColors[31].
        string output = game.Run("GameManager.LevelFailRewardAd", "GameManager.ShowReward", "wait 0.1");
        Assert.Contains("rewarded video watched", output);
        Assert.Contains("reward_ad_traffic mode__0_", output);
        string screen = game.Screen();
        Assert.StartsWith("[Scene1] timeScale 1", screen);
        Assert.True(Shows(screen, "HitsNu \"0\""));
        Assert.True(Shows(screen, "HealthBar"));
        Assert.False(Shows(screen, "LevelFailGenerate"));
        dynamic paint = gm.InnerCar.GetComponent(game.Type("UnityEngine.MeshRenderer")).material;
        Assert.Equal((float)gm.FogColors[12].r, (float)paint.color.r);
        game.Run("wait 0.5");
        Assert.Equal((float)gm.FogColors[30].r, (float)paint.color.r);
        game.Run("wait 4");
        Assert.Equal(0, (int)gm.Hits);
        Assert.False((bool)gm.hitController.CarHit);
        game.Run("wait 1.5");
        Assert.Equal((float)gm.FogColors[31].r, (float)paint.color.r);
        Assert.False(Shows(game.Screen(), "HealthBar"));

        // With 0 hits left and the car still stopped in the crossing, the next hit after the
        // untouchable spell crashes it again.
        game.Run("wait 4");
        Assert.True((bool)gm.hitController.CarHit);
        // Some 1.3 s into the fail conversation, the second character's animator runs. 3.5 s later
        // a first-attempt fail event is logged and the fail screen shows without BtnPanels.
        output = game.Run("GameManager.ShowLevelFailConversation", "GameManager.ShowLevelFailAnim", "wait 1.3");
        Assert.True((bool)gm.LevelFailConversation.activeSelf);
        Assert.True((bool)gm.AnimationCharacters[1].GetComponent(game.Type("UnityEngine.Animator")).enabled);
        output = game.Run("wait 3.5");
        Assert.Contains("Fail_traffic mode_level_0_1stAttempt", output);
        screen = game.Screen();
        Assert.StartsWith("[Scene1] timeScale 0", screen);
        Assert.True(Shows(screen, "LevelFail"));
        Assert.False(Shows(screen, "BtnPanels"));
    }

    /// <summary>
    /// 300 coins pay the 200 price and leave 100, resuming with a health bar. 150 is too few, so
    /// the money is kept, Out_Of_Coins shows and the car stays crashed.
    /// </summary>
    [Theory]
    [InlineData(300, 100)]
    [InlineData(150, 150)]
    public void An_extra_life_costs_200_coins_and_too_few_show_out_of_coins(int money, int left)
    {
        var game = Level(0);
        game.SetPref("Money", money);
        Crash(game);
        game.Run("GameManager.MoneyForExtraLife");
        string screen = game.Screen();
        Assert.Equal(left, game.Pref("Money"));
        Assert.Equal(money >= 200, screen.StartsWith("[Scene1] timeScale 1"));
        Assert.Equal(money >= 200, Shows(screen, "HealthBar"));
        Assert.Equal(money < 200, Shows(screen, "Out_Of_Coins"));
        Assert.Equal(money < 200, (bool)game.Component("GameManager").hitController.CarHit);
    }

    [Fact]
    public void Coins_rockets_and_the_booster_are_picked_up_on_the_road()
    {
        var game = Level(0);
        dynamic gm = game.Component("GameManager");
        // In 2.5 s the car picks up 5 coins and 3 rockets, and the launcher and first button
        // animator switch on.
        string screen = game.Run("GameManager.BtnPressing", "wait 1.5", "GameManager.BtnPressingRelease", "wait 1", "screen");
        Assert.True(Shows(screen, "CoinsCollected \"5\""));
        Assert.True(Shows(screen, "RocketNo \"3\""));
        Assert.True((bool)gm.weaponlaunch.gameObject.activeSelf);
        Assert.True((bool)gm.ButtonAnimators[0].enabled);

        dynamic ai = game.Find("AI");
        // A rocket fired at the AI car throws it upward faster than 5. Two more shots empty the
        // ammo, which disables the rocket button and hides the launcher.
        game.Run("wait 2.4", "GameManager.Shoot", "wait 0.2");
        Assert.True((float)ai.GetComponent(game.Type("UnityEngine.Rigidbody")).velocity.y > 5);
        Assert.True(Shows(game.Screen(), "RocketNo \"2\""));
        screen = game.Run("GameManager.Shoot", "GameManager.Shoot", "screen");
        Assert.False(Shows(screen, "RocketBtn interactable"));
        Assert.False((bool)gm.weaponlaunch.gameObject.activeSelf);
        Assert.Equal(0, (int)gm.weaponlaunch.Ammo);

        // On level 1 the booster pickup freezes the game on a black overlay with a full booster.
        // One second of boost drains it to 0.70, lights the nitro and pushes speed past 60. After
        // the boost, topSpeed returns to 27 and addSpeed to 0.7.
        game = Level(1);
        gm = game.Component("GameManager");
        screen = game.Run("GameManager.BtnPressing", "wait 2", "screen");
        Assert.StartsWith("[Scene1] timeScale 0", screen);
        Assert.True(Shows(screen, "BlackImg"));
        Assert.True(Shows(screen, "BoosterImg fill 1.00"));
        screen = game.Run("GameManager.SpeedBoost", "wait 1", "screen");
        Assert.False(Shows(screen, "BlackImg"));
        Assert.True(Shows(screen, "BoosterImg fill 0.70"));
        Assert.True((bool)gm.hitController.Nitro.activeSelf);
        Assert.True((float)gm.Player.GetComponent(game.Type("SWS.splineMove")).speed > 60);
        screen = game.Run("wait 2.4", "screen");
        Assert.False(Shows(screen, "BoosterBtn interactable"));
        Assert.Equal(27f, (float)gm.InputDemo.topSpeed);
        Assert.Equal(0.7f, (float)gm.InputDemo.addSpeed);
        Assert.False((bool)gm.hitController.Nitro.activeSelf);
        Assert.Equal(0, game.Errors);
    }

    [Fact]
    public void Level_29_gives_15_rockets() =>
        Assert.True(Shows(Level(29).Run("GameManager.BtnPressing", "wait 1.6", "screen"), "RocketNo \"15\""));

    [Fact]
    public void A_completed_level_banks_its_coins_unlocks_the_next_and_offers_next_restart_pause_and_menu()
    {
        // The clear banks 805: 300 starting coins plus 505 from the level. It also marks level 0
        // complete and starts the rating counter at 1 without a prompt.
        var game = Level(0);
        string output = game.Run("GameManager.BtnPressing", "wait 13");
        Assert.Contains("clear_traffic mode_level_0_1stAttempt", output);
        string screen = game.Screen();
        Assert.StartsWith("[Scene1] timeScale 0", screen);
        Assert.True(Shows(screen, "TotalCoins \"805\""));
        Assert.False(Shows(screen, "RateUs"));
        Assert.Equal((805, 1, 1), (game.Pref("Money"), game.Pref("LvlComp0"), game.Pref("LvlCompleteRate")));

        // Next logs both the next and start events for level 1. Pause freezes the game and Resume
        // restores time. Restart returns the car to z 0, and the menu shows 805 coins with the
        // lock on level 1 gone.
        output = game.Run("GameManager.Next", "wait 0.1");
        Assert.Contains("next_traffic mode_level_1_", output);
        Assert.Contains("start_traffic mode_level_1_", output);
        Assert.Equal(1, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
        Assert.True((bool)game.Component("GameManager").Lvls[1].activeSelf);
        screen = game.Run("GameManager.Pause", "screen");
        Assert.StartsWith("[Scene1] timeScale 0", screen);
        Assert.True(Shows(screen, "GamePause"));
        Assert.StartsWith("[Scene1] timeScale 1", game.Run("GameManager.Resume", "screen"));
        Assert.Contains("Restart_traffic mode_level_1_", game.Run("GameManager.Restart_For_LogDesignEvent", "GameManager.Restart", "wait 0.1"));
        Assert.Equal(0f, (float)game.Component("GameManager").Player.transform.position.z);
        screen = game.Run("GameManager.MainMenu", "wait 0.1", "screen");
        Assert.True(Shows(screen, "Coins \"805\""));
        Assert.False(Shows(screen, "Lock1"));
    }

    [Fact]
    public void The_rating_prompt_shows_on_every_third_completion_until_rated()
    {
        // Starting the counter at 2 makes this clear the third one, so RateUs shows and LvlCompAd
        // becomes 3.
        var game = Level(0);
        game.SetPref("LvlCompleteRate", 2);
        Assert.True(Shows(game.Run("GameManager.BtnPressing", "wait 13", "screen"), "RateUs"));
        Assert.Equal(3, game.Pref("LvlCompAd"));
        // Rating sets Rated. On the next clear no prompt shows and the counter stays at 3, so it
        // stops counting once rated.
        Assert.Contains("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.game", game.Run("GameManager.RateUS"));
        Assert.Equal(1, game.Pref("Rated"));
        game.Run("GameManager.Restart", "wait 0.1");
        Assert.False(Shows(game.Run("GameManager.BtnPressing", "wait 13", "screen"), "RateUs"));
        Assert.Equal(3, game.Pref("LvlCompleteRate"));
    }

    [Fact]
    public void Clearing_level_9_shows_the_mode_unlocked_message_once()
    {
        // The unlock message shows on the first clear of level 9 only.
        var game = Level(9);
        Assert.True(Shows(game.Run("GameManager.BtnPressing", "wait 13", "screen"), "ModeUnlockedMsg"));
        game.Run("GameManager.Restart", "wait 0.1");
        Assert.False(Shows(game.Run("GameManager.BtnPressing", "wait 13", "screen"), "ModeUnlockedMsg"));
    }

    [Fact]
    public void Next_after_level_29_wraps_to_level_0()
    {
        // Clearing level 29 and pressing Next wraps to level 0.
        var game = Level(29);
        game.Run("GameManager.BtnPressing", "wait 13", "GameManager.Next", "wait 0.1");
        Assert.Equal(0, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
        Assert.True((bool)game.Component("GameManager").Lvls[0].activeSelf);
    }

    [Fact]
    public void Level_2_drops_rocks_sounds_the_horn_and_walks_the_pedestrian()
    {
        // On level 2 the first rock is up by 2.8 s while the seventh is not. By 9.3 s both have
        // fallen, the horn has played once and the pedestrian has walked to x -5.
        var game = Level(2);
        dynamic gm = game.Component("GameManager");
        game.Run("GameManager.BtnPressing", "wait 2.8");
        Assert.True((bool)gm.Rocks[0].activeSelf);
        Assert.False((bool)gm.Rocks[6].activeSelf);
        game.Run("wait 6.5");
        Assert.True((float)gm.Rocks[0].transform.position.y < 0);
        Assert.True((float)gm.Rocks[6].transform.position.y < 20);
        Assert.Equal(1, (int)Internal(gm.Hornhit, "plays"));
        Assert.Equal(-5f, (float)game.Find("PedestrianWalker").transform.position.x);
    }

    [Fact]
    public void Level_3_turns_the_road_and_switches_cameras()
    {
        // On level 3 the first road piece stands at about 270 degrees. Camera 1 takes over briefly
        // and then hands back to camera 0.
        var game = Level(3);
        dynamic gm = game.Component("GameManager");
        game.Run("GameManager.BtnPressing", "wait 3.5");
        Assert.InRange((float)gm.RoadsEnviornment[0].transform.eulerAngles.x, 269f, 271f);
        Assert.NotEqual(0f, (float)gm.RoadsEnviornment[2].transform.eulerAngles.x);
        game.Run("wait 0.25");
        Assert.True((bool)gm.CarCams[1].activeSelf);
        Assert.False((bool)gm.CarCams[0].activeSelf);
        game.Run("wait 0.4");
        Assert.True((bool)gm.CarCams[0].activeSelf);
        Assert.False((bool)gm.CarCams[1].activeSelf);
    }

    [Fact]
    public void Level_4_speeds_the_car_up_and_shows_parked_cars_and_level_5_switches_to_the_last_camera_and_back()
    {
        // Level 4 raises addSpeed to 15 and shows the parked car. Level 5 switches to camera 5,
        // and the loop checks every 0.1 s for 1.3 s that some camera stays on, naming the car's z
        // when none does, until camera 0 is back.
        var game = Level(4);
        dynamic gm = game.Component("GameManager");
        game.Run("GameManager.BtnPressing", "wait 3.4");
        Assert.Equal(15f, (float)gm.InputDemo.addSpeed);
        Assert.True((bool)game.Find("ParkedCar").activeSelf);

        game = Level(5);
        gm = game.Component("GameManager");
        game.Run("GameManager.BtnPressing", "wait 4.1");
        Assert.True((bool)gm.CarCams[5].activeSelf);
        Assert.False((bool)gm.CarCams[0].activeSelf);
        for (int step = 0; step < 13; step++)
        {
            int on = 0;
            foreach (dynamic camera in gm.CarCams)
                on += (bool)camera.activeSelf ? 1 : 0;
            Assert.True(on > 0, $"no camera on at z {(float)gm.Player.transform.position.z}");
            game.Run("wait 0.1");
        }
        Assert.True((bool)gm.CarCams[0].activeSelf);
        Assert.False((bool)gm.CarCams[3].activeSelf);
    }

    [Fact]
    public void Level_1_release_hint_hides_once_traffic_passes_or_shows_dont_press_to_a_touch_player()
    {
        // Without input, level 1's release hint is gone by 7 s. A touch player who boosts at 2 s
        // sees Dont_Press_Btn, which is gone again within 2 s.
        var game = Level(1);
        dynamic gm = game.Component("GameManager");
        game.Run("wait 7");
        Assert.False((bool)gm.ReleaseBtnCube.activeSelf);

        game = Level(1, g => g.Run("ControllingLvls.TouchControls"));
        string screen = game.Run("GameManager.BtnPressing", "wait 2", "GameManager.SpeedBoost", "wait 0.3", "screen");
        Assert.True(Shows(screen, "Dont_Press_Btn"));
        Assert.False(Shows(game.Run("wait 2", "screen"), "Dont_Press_Btn"));
    }

    [Fact]
    public void Blinking_label_scrolling_road_spinning_coins_and_the_level_switch_run_on_their_own()
    {
        var game = Level(0);
        dynamic gm = game.Component("GameManager");
        // The ColorChanger label's blue channel changes within half a second, the road material's
        // private offsets field shows the texture scrolled to negative x, and the coin has turned.
        dynamic label = game.Component("ColorChanger").BtnsNameText;
        float red = (float)label.color.b;
        game.Run("wait 0.5");
        Assert.NotEqual(red, (float)label.color.b);
        dynamic road = game.Component("MovingTexture").GetComponent(game.Type("UnityEngine.Renderer")).material;
        Assert.True(((dynamic)Internal(road, "offsets"))["_MainTex"].x < 0);
        Assert.NotEqual(0f, (float)game.Find("Coin").transform.eulerAngles.y);

        // GameManager.Lvl switches the level object within the loaded scene and sets the fog to
        // that level's FogColors entry.
        game.Run("GameManager.Lvl 1");
        Assert.True((bool)gm.Lvls[1].activeSelf);
        Assert.False((bool)gm.Lvls[0].activeSelf);
        Assert.Equal((float)gm.FogColors[1].r, (float)((dynamic)game.StaticValue("UnityEngine.RenderSettings", "fogColor")).r);
        Assert.Equal(0, game.Errors);
    }
}
