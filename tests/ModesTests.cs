/*
 * Drives speedy mode in Scene2 and hurdle mode in Scene3 through the Game harness: named commands
 * and timed waits go to Run, then the tests check the screen dump, saved prefs and live component
 * fields read through dynamic. Speedy and Hurdle enter a level with the previous level's
 * completion pref already written, so the level command runs as if the player had progress. Shows
 * comes from TrafficRaceTests through the static using. Each test builds a fresh Game, so no state
 * carries from one test to the next.
 */
using Xunit;
using static TrafficRaceTests;

/// <summary>Jobs 17 and 18: speedy mode's lanes in Scene2 and hurdle mode in Scene3.</summary>
public class ModesTests
{
    /// <summary>
    /// Touch controls are switched on before the level command so the level starts with them. The
    /// pref name uses level - 1, so Speedy(31) writes LvlComp30 = 1. The one-second wait gives the
    /// scene play time before callers inspect it.
    /// </summary>
    static Game Speedy(int level, bool touch = false)
    {
        var game = new Game();
        if (touch) game.Run("ControllingLvls.TouchControls");
        game.SetPref("LvlComp" + (level - 1), 1);
        game.Run("ControllingLvls.Lvl_For_Sec_Scene " + level, "wait 1");
        return game;
    }

    [Fact]
    public void Speedy_mode_waits_for_the_start_then_the_arrows_change_lanes_past_the_traffic()
    {
        var game = new Game();
        // Speedy mode is entered from the menu here, with LvlCompScene9 set first. Until the start
        // button is pressed the scene stays frozen at timeScale 0, with camera 5 on instead of
        // camera 0.
        game.SetPref("LvlCompScene9", 1);
        game.Run("ControllingLvls.ShowSpeedyMode", "ControllingLvls.Lvl_For_Sec_Scene 30", "wait 2");
        string screen = game.Screen();
        Assert.StartsWith("[Scene2] timeScale 0", screen);
        Assert.True(Shows(screen, "StartBtn interactable"));
        dynamic gm = game.Component("GameManager");
        Assert.True((bool)gm.CarCams[5].activeSelf);
        Assert.False((bool)gm.CarCams[0].activeSelf);

        // BtnPressing acts as the start: time runs, the start button goes inert and the gas button
        // becomes usable.
        screen = game.Run("GameManager.BtnPressing", "wait 0.5", "screen");
        Assert.StartsWith("[Scene2] timeScale 1", screen);
        Assert.False(Shows(screen, "StartBtn interactable"));
        Assert.True(Shows(screen, "GasBtn interactable"));
        game.Run("GameManager.LeftArrow", "wait 0.5");
        Assert.Equal(-0.08f, (float)gm.InnerCar.localPosition.x, 3);
        Assert.True((bool)gm.RighttoleftDest);
        // A second LeftArrow leaves x at -0.08, so pressing toward the lane the car already holds
        // does not move it further.
        game.Run("GameManager.LeftArrow", "wait 0.5");
        Assert.Equal(-0.08f, (float)gm.InnerCar.localPosition.x, 3);
        // Eleven more seconds run level 30 out with all 4 hits kept, and completion is saved under
        // LvlComp30.
        game.Run("wait 11");
        screen = game.Screen();
        Assert.True(Shows(screen, "HitsNu \"4\""));
        Assert.True(Shows(screen, "LevelComp"));
        Assert.Equal(1, game.Pref("LvlComp30"));

        // Next stays in Scene2 and only advances the static level number from 30 to 31.
        game.Run("GameManager.Next", "wait 0.1");
        Assert.Equal(31, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
        Assert.Contains("[Scene2]", game.Screen());
        Assert.Equal(0, game.Errors);
    }

    [Fact]
    public void With_touch_controls_the_tap_hints_freeze_levels_30_to_32_until_the_tap()
    {
        // Level 31 lies inside the 30 to 32 range. After 3 seconds of gas the game freezes on the
        // left tap hint and LaneChangerTap resumes it. 5.5 seconds later the right-hand hint
        // freezes it again, and RightArrow both moves the car to +0.08 and resumes time.
        var game = Speedy(31, touch: true);
        dynamic gm = game.Component("GameManager");
        string screen = game.Run("GameManager.BtnPressing", "wait 3", "screen");
        Assert.StartsWith("[Scene2] timeScale 0", screen);
        Assert.True(Shows(screen, "ShowTapBtn"));
        screen = game.Run("GameManager.LaneChangerTap", "screen");
        Assert.StartsWith("[Scene2] timeScale 1", screen);
        Assert.False(Shows(screen, "ShowTapBtn"));
        screen = game.Run("wait 5.5", "screen");
        Assert.StartsWith("[Scene2] timeScale 0", screen);
        Assert.True(Shows(screen, "ShowTapBtnRight"));
        Assert.True(Shows(screen, "HitsNu \"4\""));
        game.Run("GameManager.RightArrow", "wait 0.5");
        Assert.Equal(0.08f, (float)gm.InnerCar.localPosition.x, 3);
        Assert.StartsWith("[Scene2] timeScale 1", game.Screen());
    }

    /// <summary>
    /// Each row gives level, starting hits, InputDemo.addSpeed, the two PlayerController speeds and
    /// the starting x. The sign of x sets RighttoleftDest: level 38 starts at -0.08, so
    /// RighttoleftDest is true, while level 30 starts at +0.08, so it is false.
    /// </summary>
    [Theory]
    [InlineData(30, 4, 25f, 0.4f, 0.5f, 0.08f)]
    [InlineData(33, 4, 35f, 0.3f, 0.6f, 0.08f)]
    [InlineData(32, 4, 40f, 0.3f, 0.6f, 0.08f)]
    [InlineData(36, 3, 37f, 0.3f, 0.6f, 0.08f)]
    [InlineData(38, 3, 40f, 0.3f, 0.6f, -0.08f)]
    [InlineData(45, 3, 45f, 0.2f, 0.7f, -0.08f)]
    [InlineData(53, 2, 45f, 0.2f, 0.7f, 0.08f)]
    [InlineData(56, 2, 45f, 0.15f, 0.8f, 0.08f)]
    public void Each_speedy_level_sets_its_hits_speeds_and_starting_lane(int level, int hits, float add, float lane, float direction, float x)
    {
        var game = Speedy(level);
        dynamic gm = game.Component("GameManager");
        Assert.Equal(hits, (int)gm.Hits);
        Assert.Equal(add, (float)gm.InputDemo.addSpeed);
        Assert.Equal(lane, (float)gm.PlayerController.Speed_for_Changing_Lane);
        Assert.Equal(direction, (float)gm.PlayerController.Speed_For_Changing_Direction);
        Assert.Equal(x, (float)gm.InnerCar.localPosition.x);
        Assert.Equal(x < 0, (bool)gm.RighttoleftDest);
        Assert.True((bool)gm.PlayerController.enabled);
    }

    [Fact]
    public void The_car_slides_toward_the_lane_that_RightBool_names_and_a_tap_during_the_change_does_nothing()
    {
        // Level 30 starts at +0.08. The first tap sets RightBool, and 0.1 s later the car is
        // partway over, between 0.02 and 0.04, on its way to -0.08.
        var game = Speedy(30);
        dynamic gm = game.Component("GameManager");
        game.Run("GameManager.BtnPressing", "GameManager.LaneChangerTap", "wait 0.1");
        Assert.True((bool)gm.PlayerController.RightBool);
        Assert.InRange((float)gm.InnerCar.localPosition.x, 0.02f, 0.04f);
        // This tap lands while the lane change is still running. RightBool stays true and the car
        // still arrives at -0.08, so the tap is ignored.
        game.Run("GameManager.LaneChangerTap", "wait 0.2");
        Assert.True((bool)gm.PlayerController.RightBool);
        Assert.InRange((float)gm.InnerCar.localPosition.x, -0.08f, -0.06f);
        game.Run("wait 0.2");
        Assert.Equal(-0.08f, (float)gm.InnerCar.localPosition.x);
        // Only after the change completes does a tap clear RightBool and start the car back toward
        // the positive side.
        game.Run("GameManager.LaneChangerTap", "wait 0.2");
        Assert.False((bool)gm.PlayerController.RightBool);
        Assert.InRange((float)gm.InnerCar.localPosition.x, 0.0f, 0.03f);
    }

    [Fact]
    public void HitController_puts_a_car_that_leaves_its_lane_back_in_it()
    {
        var game = Speedy(38);
        dynamic gm = game.Component("GameManager");
        // Level 38's lane is -0.08. The car is pushed out to -0.2 with a Vector3 built from the
        // type's first reflected constructor and three floats. Within 0.05 s of starting,
        // HitController is expected to have put it back.
        gm.InnerCar.localPosition = (dynamic)game.Type("UnityEngine.Vector3").GetConstructors()[0].Invoke(new object[] { -0.2f, 0f, 0f });
        game.Run("GameManager.BtnPressing", "wait 0.05");
        Assert.Equal(-0.08f, (float)gm.InnerCar.localPosition.x);
    }

    [Fact]
    public void Next_after_level_58_wraps_to_31()
    {
        // Level 58 is run out with one tap, and Next wraps to 31 rather than 30. Lvls[31] must
        // then be the active level object.
        var game = Speedy(58);
        game.Run("GameManager.BtnPressing", "GameManager.LaneChangerTap", "wait 12");
        Assert.Equal(1, game.Pref("LvlComp58"));
        game.Run("GameManager.Next", "wait 0.1");
        Assert.Equal(31, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
        Assert.True((bool)game.Component("GameManager").Lvls[31].activeSelf);
    }

    /// <summary>
    /// LvlComp9 marks traffic level 9 cleared, the same pref Level(10) writes. ShowHurdelMode then
    /// opens Scene3 at level 0.
    /// </summary>
    static Game Hurdle()
    {
        var game = new Game();
        game.SetPref("LvlComp9", 1);
        game.Run("ControllingLvls.ShowHurdelMode", "ControllingLvls.Lvl_For_third_Scene 0", "wait 1");
        return game;
    }

    [Fact]
    public void A_car_that_waits_for_the_gap_in_the_hurdle_s_sweep_keeps_its_hits_and_percent_pickups_fill_the_bar()
    {
        var game = Hurdle();
        Assert.True(Shows(game.Screen(), "HitsNu \"2\""));
        // Hurdle level 0 starts with 2 hits. Holding gas for 3.5 s stops the car before the sweep,
        // at 30 percent. Another 8.5 s of gas finishes the level on the first attempt with both
        // hits kept, and the bar fill reads 1.00.
        string screen = game.Run("GameManager.BtnPressing", "wait 3.5", "GameManager.BtnPressingRelease", "wait 2", "screen");
        Assert.True(Shows(screen, "PercentText \"30 %\""));
        string output = game.Run("GameManager.BtnPressing", "wait 8.5");
        Assert.Contains("clear_hurdel mode_level_0_1stAttempt", output);
        screen = game.Screen();
        Assert.True(Shows(screen, "HitsNu \"2\""));
        Assert.True(Shows(screen, "PercentText \"100 %\""));
        Assert.True(Shows(screen, "CompletionPercentFill fill 1.00"));
        Assert.True(Shows(screen, "PercentCompletedText \"100 % Level Completed\""));
        Assert.Equal(1, game.Pref("LvlCompScene0"));
        // Next_For_LastMode moves the hurdle level number from 0 to 1.
        game.Run("GameManager.Next_For_LastMode", "wait 0.1");
        Assert.Equal(1, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
        Assert.Contains("[Scene3]", game.Screen());
    }

    [Fact]
    public void A_car_stopped_in_the_sweep_loses_a_hit_each_turn_fails_and_once_revived_finishes()
    {
        var game = Hurdle();
        // Holding gas 0.2 s longer than in the test above (3.7 s against 3.5 s) stops the car
        // inside the sweep. It loses one hit, and four seconds later the second, which freezes the
        // game with the save-coin offer.
        Assert.True(Shows(game.Run("GameManager.BtnPressing", "wait 3.7", "GameManager.BtnPressingRelease", "wait 2", "screen"), "HitsNu \"1\""));
        string screen = game.Run("wait 4", "screen");
        Assert.StartsWith("[Scene3] timeScale 0", screen);
        Assert.True(Shows(screen, "HitsNu \"0\""));
        Assert.True(Shows(screen, "PercentText \"30 %\""));
        Assert.True(Shows(screen, "SaveCoinBtn"));
        // Paying for an extra life logs a Coin_Paid event and resumes time. The 30 percent label
        // disappears until the car stops again after the clear.
        Assert.Contains("Coin_Paid_hurdel mode__0_", game.Run("GameManager.MoneyForExtraLife"));
        screen = game.Screen();
        Assert.StartsWith("[Scene3] timeScale 1", screen);
        Assert.False(Shows(screen, "PercentText \"30 %\""));
        Assert.Contains("clear_hurdel mode_level_0_1stAttempt", game.Run("GameManager.BtnPressing", "wait 8.6"));
        Assert.True(Shows(game.Screen(), "PercentText \"30 %\""));
        Assert.Equal(0, game.Errors);
    }

    [Fact]
    public void Next_for_the_last_mode_wraps_after_23_to_0()
    {
        var game = new Game();
        // Level 23 is opened directly with LvlCompScene22 set, and 13 s of gas clears it.
        // Next_For_LastMode then wraps to 0 and activates Lvls[0].
        game.SetPref("LvlCompScene22", 1);
        game.Run("ControllingLvls.Lvl_For_third_Scene 23", "wait 1", "GameManager.BtnPressing", "wait 13", "GameManager.Next_For_LastMode", "wait 0.1");
        Assert.Equal(1, game.Pref("LvlCompScene23"));
        Assert.Equal(0, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
        Assert.True((bool)game.Component("GameManager").Lvls[0].activeSelf);
    }
}
