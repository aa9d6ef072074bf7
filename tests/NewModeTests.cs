/*
 * Plays the lane mode opened by passing "NewMode" to the Game constructor, steering it with
 * GameManagerForNewMode commands and checking lane position, body and tyre rotation, skid marks,
 * crash state and prefs. Crashed builds on Started: it taps once more after the left-lane change,
 * so every crash test passes through that change first. Both helpers hand the
 * GameManagerForNewMode component out through an out parameter, so callers read the same instance
 * the helper fetched.
 */
using Xunit;
using static TrafficRaceTests;

/// <summary>Job 19: the new lane mode, started as `dotnet run --project example NewMode`.</summary>
public class NewModeTests
{
    /// <summary>Starts the run and takes the first tap hint into the left lane.</summary>
    static Game Started(out dynamic gm)
    {
        var game = new Game("NewMode");
        gm = game.Component("GameManagerForNewMode");
        // One second of gas reaches the first tap hint. The tap plus 0.3 s completes the change,
        // which leaves the car at x -0.2.
        game.Run("GameManagerForNewMode.BtnPressing", "wait 1", "GameManagerForNewMode.LaneChangerTap", "wait 0.3");
        return game;
    }

    /// <summary>A second tap takes the car back into the right lane, where AI hits it at once.</summary>
    static Game Crashed(out dynamic gm)
    {
        var game = Started(out gm);
        // Two seconds is long enough for the AI car in the right lane to hit.
        game.Run("GameManagerForNewMode.LaneChangerTap", "wait 2");
        return game;
    }

    [Fact]
    public void The_car_changes_lanes_at_the_tap_hints_skids_and_banks_the_coins_at_the_end()
    {
        var game = new Game("NewMode");
        dynamic gm = game.Component("GameManagerForNewMode");
        Assert.StartsWith("[NewMode] timeScale 0", game.Screen());
        // ShowReward before the start pays 600 coins, and the Money pref reads 600 straight after
        // it.
        game.Run("GameManagerForNewMode.ShowReward", "wait 0.05");
        Assert.Equal(600, game.Pref("Money"));
        string screen = game.Run("GameManagerForNewMode.BtnPressing", "wait 1", "screen");
        Assert.StartsWith("[NewMode] timeScale 0", screen);
        Assert.True(Shows(screen, "ShowTapBtn"));
        Assert.True(Shows(screen, "TapArea interactable"));
        Assert.False(Shows(screen, "StartBtn interactable"));

        // While the change is under way the car sits between the lanes, the mesh banks to a z
        // angle between 300 and 359 degrees, the right tyre is yawed and its skid mark shows. Once
        // the car settles at -0.2, the bank returns to 0 and the left skid mark is off.
        screen = game.Run("GameManagerForNewMode.LaneChangerTap", "wait 0.1", "screen");
        Assert.StartsWith("[NewMode] timeScale 1", screen);
        Assert.False(Shows(screen, "ShowTapBtn"));
        dynamic lanes = gm.PlayerController;
        Assert.InRange((float)gm.InnerCar.localPosition.x, -0.2f, 0.19f);
        Assert.InRange((float)gm.InnerCarMesh.localRotation.eulerAngles.z, 300f, 359f);
        Assert.InRange((float)lanes.RightTyre.localRotation.eulerAngles.y, 1f, 359f);
        Assert.True((bool)lanes.RigthTyreSkidMark.activeSelf);
        game.Run("wait 0.2");
        Assert.Equal(-0.2f, (float)gm.InnerCar.localPosition.x);
        Assert.Equal(0f, (float)gm.InnerCarMesh.localRotation.eulerAngles.z);
        Assert.False((bool)lanes.LeftTyreSkidMark.activeSelf);

        // Three seconds later the right-hand hint freezes the game. That tap returns the car to
        // 0.2, and 8 s more clears the level without a hit.
        screen = game.Run("wait 3", "screen");
        Assert.StartsWith("[NewMode] timeScale 0", screen);
        Assert.True(Shows(screen, "ShowTapBtnRight"));
        game.Run("GameManagerForNewMode.LaneChangerTap", "wait 0.3");
        Assert.Equal(0.2f, (float)gm.InnerCar.localPosition.x);
        string output = game.Run("wait 8");
        Assert.Contains("clear_level_0_", output);
        screen = game.Screen();
        Assert.True(Shows(screen, "TotalCoins \"1100\""));
        Assert.False((bool)lanes.CarHit);
        // 1100 is the 600 from the reward plus 500 banked at the end of the run.
        Assert.Equal((1100, 1), (game.Pref("Money"), game.Pref("LvlComp0")));
        Assert.Equal(0, game.Errors);
    }

    [Fact]
    public void A_skid_zone_spins_the_car_and_then_stops_the_spin()
    {
        var game = Started(out dynamic gm);
        // A tap 3 s after the first change leads into the skid zone. 1.2 s later the rigidbody
        // spins faster than 10 about y, with the right skid mark on, and the yaw keeps changing.
        game.Run("wait 3", "GameManagerForNewMode.LaneChangerTap", "wait 1.2");
        dynamic body = gm.InnerCar.GetComponent(game.Type("UnityEngine.Rigidbody"));
        Assert.True((float)body.angularVelocity.y > 10);
        Assert.True((bool)gm.PlayerController.RigthTyreSkidMark.activeSelf);
        float yaw = (float)gm.InnerCar.localRotation.eulerAngles.y;
        game.Run("wait 0.1");
        Assert.NotEqual(yaw, (float)gm.InnerCar.localRotation.eulerAngles.y);
        // After another 1.2 s the spin has stopped, the skid mark is off, and the yaw holds within
        // 0.01 degree for half a second.
        game.Run("wait 1.2");
        Assert.Equal(0f, (float)body.angularVelocity.y, 3);
        Assert.False((bool)gm.PlayerController.RigthTyreSkidMark.activeSelf);
        yaw = (float)gm.InnerCar.localRotation.eulerAngles.y;
        game.Run("wait 0.5");
        Assert.Equal(yaw, (float)gm.InnerCar.localRotation.eulerAngles.y, 0.01f);
    }

    [Fact]
    public void A_crash_revives_by_video_or_fails_the_level()
    {
        var game = Crashed(out dynamic gm);
        // The crash sets CarHit and removes the AI object, so Find no longer returns it.
        Assert.True((bool)gm.PlayerController.CarHit);
        Assert.Null((object)game.Find("AI"));
        // A tap after the crash freezes the game on the level-fail panel with the save-coin offer.
        string screen = game.Run("wait 0.4", "GameManagerForNewMode.LaneChangerTap", "wait 1", "screen");
        Assert.StartsWith("[NewMode] timeScale 0", screen);
        Assert.True(Shows(screen, "LevelFailGenerate"));
        Assert.True(Shows(screen, "SaveCoinBtn"));

        string output = game.Run("GameManagerForNewMode.LevelFailRewardAd", "GameManagerForNewMode.ShowReward", "wait 0.1");
        Assert.Contains("rewarded video watched", output);
        Assert.Contains("reward_ad_for_regeneration_at_level_0_", output);
        Assert.False((bool)gm.PlayerController.CarHit);
        Assert.True(Shows(game.Screen(), "HealthBar"));

        // The second half starts from a new crashed game and declines the revive. About 5.5 s
        // after the fail conversation, a first-attempt fail event is logged and FirstAttemptComp4
        // is set to 1.
        game = Crashed(out gm);
        game.Run("wait 0.4", "GameManagerForNewMode.LaneChangerTap", "wait 1");
        game.Run("GameManagerForNewMode.ShowLevelFailConversation", "GameManagerForNewMode.ShowLevelFailAnim");
        Assert.True((bool)gm.LevelFailConversation.activeSelf);
        output = game.Run("wait 5.5");
        Assert.Contains("Fail_level_0_1stAttempt", output);
        screen = game.Screen();
        Assert.StartsWith("[NewMode] timeScale 0", screen);
        Assert.True(Shows(screen, "LevelFail"));
        Assert.False(Shows(screen, "BtnPanels"));
        Assert.Equal(1, game.Pref("FirstAttemptComp4"));
    }

    /// <summary>
    /// Money is set after the crash, so the 200-coin price is checked against that value: 300
    /// leaves 100, while 199, one short, is kept and shows Out_Of_Coins with the car still crashed.
    /// </summary>
    [Theory]
    [InlineData(300, 100)]
    [InlineData(199, 199)]
    public void An_extra_life_costs_200_coins_and_a_hit_while_revived_is_ignored(int money, int left)
    {
        var game = Crashed(out dynamic gm);
        game.SetPref("Money", money);
        game.Run("wait 0.4", "GameManagerForNewMode.LaneChangerTap", "wait 1", "GameManagerForNewMode.MoneyForExtraLife");
        Assert.Equal(left, game.Pref("Money"));
        Assert.Equal(money < 200, Shows(game.Screen(), "Out_Of_Coins"));
        Assert.Equal(money < 200, (bool)gm.PlayerController.CarHit);
        if (money < 200) return;

        // After a paid revive, AI2 passes behind the car within 3 s while the car holds -0.2,
        // without setting CarHit or being removed.
        dynamic ai2 = game.Find("AI2");
        game.Run("wait 3");
        Assert.True((float)ai2.transform.position.z < (float)gm.Player.transform.position.z);
        Assert.Equal(-0.2f, (float)gm.InnerCar.localPosition.x);
        Assert.False((bool)gm.PlayerController.CarHit);
        Assert.True((bool)ai2.activeSelf);
    }
}
