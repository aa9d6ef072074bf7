/*
 * Drives the loading scene and the main menu through the example host and checks the screen text
 * it prints and the prefs it saves. Each test builds a Game, which starts the game with fresh
 * statics and its own prefs file. Commands such as "ControllingLvls.Lvl 0" or "wait 5.1" are typed
 * in order, and game time only moves on a wait. A second Game on the same Prefs path is a restart,
 * so prefs set before it are what that start reads.
 */
using Xunit;
using static TrafficRaceTests;

/// <summary>Jobs 1 to 8: the loading scene and the main menu.</summary>
public class MenuTests
{
    [Fact]
    public void First_start_gives_300_coins_and_a_restart_keeps_the_coins_and_progress()
    {
        var game = new Game("Loading");
        Assert.StartsWith("[Loading]", game.Screen());
        // 5.1 seconds of game time is enough for the loading scene to hand over to the main menu.
        string menu = game.Run("wait 5.1", "screen");
        Assert.Contains("[MainMenu]", menu);
        Assert.True(Shows(menu, "Coins \"300\""));
        Assert.True(Shows(menu, "GarageCar0"));
        Assert.True(Shows(menu, "Lock1"));
        // Plays level 0 and returns to the menu, then switches music, vibration and touch controls
        // once each, so the restart below can check what was kept.
        game.Run("ControllingLvls.Lvl 0", "wait 1", "GameManager.BtnPressing", "wait 13", "GameManager.MainMenu", "wait 0.1",
            "ControllingLvls.MusicBtn", "ControllingLvls.VibrationBtn", "ControllingLvls.TouchControls");

        menu = new Game("Loading", game.Prefs).Run("wait 5.1", "screen");
        // The restart shows 805 coins: the 300 of the first start plus the 505 the finished race
        // added.
        Assert.True(Shows(menu, "Coins \"805\""));
        Assert.False(Shows(menu, "Lock1"));
        // Finishing level 0 unlocks only level 1, so the lock on level 2 stays.
        Assert.True(Shows(menu, "Lock2"));
        Assert.True(Shows(menu, "MusicBtn fill 1.00 sprite MusicOff"));
        Assert.True(Shows(menu, "VibrationBtn fill 1.00 sprite VibrationOn"));
        Assert.True(Shows(menu, "TouchControlsSelected"));
        Assert.False(Shows(menu, "ButtonControlsSelected"));
        Assert.Equal(0, game.Errors);
    }

    [Fact]
    public void Traffic_levels_open_one_at_a_time_and_a_locked_level_loads_nothing()
    {
        var game = new Game();
        // Level 1 is still locked, so the menu stays loaded.
        Assert.Contains("[MainMenu]", game.Run("ControllingLvls.Lvl 1", "wait 0.1", "screen"));
        Assert.Contains("Loadingscreen", game.Run("ControllingLvls.Lvl 0", "screen"));
        // The load is asked for in one frame and done at its end, so Scene1 shows only after the
        // wait.
        Assert.Contains("[Scene1]", game.Run("wait 0.1", "screen"));
        Assert.Equal("traffic mode_", game.Static("UnityEngine.PlayerPrefs", "GetString", "ModeName"));

        // Marking level 0 complete needs no restart here, because level 1 is opened after the menu
        // scene has loaded again.
        game.SetPref("LvlComp0", 1);
        game.Run("GameManager.MainMenu", "wait 0.1", "ControllingLvls.Lvl 1", "wait 0.1");
        Assert.Contains("[Scene1]", game.Screen());
        Assert.Equal(1, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
    }

    [Fact]
    public void Hurdle_mode_stays_locked_until_traffic_level_9_is_completed()
    {
        var game = new Game();
        string menu = game.Run("ControllingLvls.ShowHurdelMode", "screen");
        Assert.True(Shows(menu, "HurdelModeLockMsg"));
        Assert.True(Shows(menu, "HurdelModeLock"));
        Assert.False(Shows(menu, "Level3"));

        game.SetPref("LvlComp9", 1);
        // The restart makes the menu start with traffic level 9 marked complete.
        game = new Game("MainMenu", game.Prefs);
        menu = game.Run("ControllingLvls.ShowHurdelMode", "screen");
        Assert.False(Shows(menu, "HurdelModeLock"));
        Assert.False(Shows(menu, "ModePanel"));
        Assert.True(Shows(menu, "Level3"));
        Assert.True(Shows(menu, "Lock1"));
        // Hurdle level 1 is still locked, so the menu stays.
        Assert.Contains("[MainMenu]", game.Run("ControllingLvls.Lvl_For_third_Scene 1", "wait 0.1", "screen"));
        Assert.Equal(0, game.Pref("LvlCompScene22"));
        Assert.True((bool)game.Component("ControllingLvls").Lvl3Carlocks[22].activeSelf);
        Assert.Contains("[Scene3]", game.Run("ControllingLvls.Lvl_For_third_Scene 0", "wait 0.1", "screen"));
    }

    [Fact]
    public void Speedy_mode_stays_locked_until_hurdle_level_9_is_completed()
    {
        var game = new Game();
        string menu = game.Run("ControllingLvls.ShowSpeedyMode", "screen");
        Assert.True(Shows(menu, "SpeedyModeLockMsg"));
        Assert.False(Shows(menu, "Level2"));

        game.SetPref("LvlCompScene9", 1);
        game = new Game("MainMenu", game.Prefs);
        menu = game.Run("ControllingLvls.ShowSpeedyMode", "screen");
        Assert.False(Shows(menu, "SpeedyModeLock"));
        Assert.True(Shows(menu, "Level2"));
        // Level 31 is locked; level 30, the first of this mode, loads Scene2 and is kept as
        // LvlNumber 30.
        Assert.Contains("[MainMenu]", game.Run("ControllingLvls.Lvl_For_Sec_Scene 31", "wait 0.1", "screen"));
        Assert.Contains("[Scene2]", game.Run("ControllingLvls.Lvl_For_Sec_Scene 30", "wait 0.1", "screen"));
        Assert.Equal(30, (int)game.StaticValue("ControllingLvls", "LvlNumber"));
    }

    [Fact]
    public void Garage_wraps_both_ways_shows_the_price_of_an_unowned_car_and_the_race_drives_the_selected_one()
    {
        var game = new Game();
        game.SetPref("CarNu15", 1);
        // From car 0, PreviousCar wraps round to car 15, which is owned, so it is selected and has
        // no buy button.
        string garage = game.Run("ControllingLvls.ShowGarage", "ControllingLvls.PreviousCar", "screen");
        Assert.True(Shows(garage, "GarageCar15"));
        Assert.False(Shows(garage, "BuyBtn interactable"));
        Assert.Equal(15, game.Pref("LastSelectedCar"));

        // Two NextCar steps go 15, 0, 1: car 0 is owned and becomes the selection, while unowned
        // car 1 shows its price and leaves the selection at 0.
        garage = game.Run("ControllingLvls.NextCar", "ControllingLvls.NextCar", "screen");
        Assert.True(Shows(garage, "GarageCar1"));
        Assert.True(Shows(garage, "CarPrice \"2000\""));
        Assert.True(Shows(garage, "BuyBtn interactable"));
        Assert.Equal(0, game.Pref("LastSelectedCar"));

        // Three PreviousCar steps go 1, 0, 15, 14. Leaving the garage on unowned car 14 shows car
        // 15 again, the last one selected, which the race then drives.
        garage = game.Run("ControllingLvls.PreviousCar", "ControllingLvls.PreviousCar", "ControllingLvls.PreviousCar", "ControllingLvls.BackFromGarage", "screen");
        Assert.True(Shows(garage, "GarageCar15"));
        Assert.False(Shows(garage, "GarageCar14"));
        game.Run("ControllingLvls.Lvl 0", "wait 0.1");
        Assert.Equal("Car15", (string)game.Component("GameManager").Player.name);
        Assert.True((bool)game.Find("Car15").activeSelf);
    }

    [Fact]
    public void Buying_a_car_takes_its_price_and_too_few_coins_show_the_cash_message()
    {
        var game = new Game();
        game.SetPref("Money", 2500);
        game = new Game("MainMenu", game.Prefs);
        // Car 1 costs 2000, so 2500 coins leave 500, and the bought car becomes the selected one.
        string garage = game.Run("ControllingLvls.NextCar", "ControllingLvls.Buy", "screen");
        Assert.True(Shows(garage, "Coins \"500\""));
        Assert.False(Shows(garage, "BuyBtn interactable"));
        Assert.Equal(1, game.Pref("CarNu1"));
        Assert.Equal(1, game.Pref("LastSelectedCar"));

        // Car 2 costs 6000, more than the 500 left, so the coins, CarNu2 and the selection stay
        // unchanged.
        garage = game.Run("ControllingLvls.NextCar", "ControllingLvls.Buy", "screen");
        Assert.True(Shows(garage, "CarPrice \"6000\""));
        Assert.True(Shows(garage, "CashNotEnough"));
        Assert.True(Shows(garage, "Coins \"500\""));
        Assert.Equal(0, game.Pref("CarNu2"));
    }

    [Fact]
    public void Settings_switch_music_vibration_and_controls_in_the_menu_and_the_race()
    {
        var game = new Game();
        string menu = game.Run("ControllingLvls.MusicBtn", "screen");
        Assert.True(Shows(menu, "MusicBtn fill 1.00 sprite MusicOff"));
        Assert.True((bool)game.StaticValue("UnityEngine.AudioListener", "pause"));
        // Music is switched twice, back to 0, and vibration and touch controls once each, both to
        // 1.
        game.Run("ControllingLvls.MusicBtn", "ControllingLvls.VibrationBtn", "ControllingLvls.TouchControls");
        Assert.False((bool)game.StaticValue("UnityEngine.AudioListener", "pause"));
        Assert.Equal((1, 1, 0), (game.Pref("Vib"), game.Pref("Controls"), game.Pref("Music")));
        game.Run("ControllingLvls.ButtonControls");
        Assert.Equal(0, game.Pref("Controls"));

        // With button controls chosen, the race opens on the control choice with the gas button
        // usable.
        string race = game.Run("ControllingLvls.Lvl 0", "wait 1", "screen");
        Assert.True(Shows(race, "ControlOption"));
        Assert.True(Shows(race, "GasBtn interactable"));
        race = game.Run("GameManager.Touch_Screen", "screen");
        Assert.True(Shows(race, "TouchArea interactable"));
        Assert.False(Shows(race, "GasBtn interactable"));
        Assert.True(Shows(race, "TouchControlsSelected"));
        // After Button_Screen and 5.5 seconds, the control choice is gone, and a restart of the
        // race does not show it again.
        race = game.Run("GameManager.Button_Screen", "wait 5.5", "screen");
        Assert.True(Shows(race, "GasBtn interactable"));
        Assert.False(Shows(race, "ControlOption"));
        Assert.DoesNotContain("ControlOption", game.Run("GameManager.Restart", "wait 0.1", "screen"));
    }

    [Fact]
    public void Menu_background_car_turns_at_its_triggers_with_the_camera_and_traffic_following()
    {
        var game = new Game();
        dynamic car = game.Find("DemoCar");
        dynamic ai = game.Find("AI");
        // The traffic car starts at z 199 to 200.
        Assert.InRange((float)ai.transform.position.z, 199f, 200f);
        game.Run("wait 3.5");
        // After 3.5 seconds the demo car has turned to a heading of about 270 degrees and then
        // moves towards negative x, more than 15 units in 2 seconds.
        Assert.InRange((float)car.transform.eulerAngles.y, 265f, 280f);
        float x = (float)car.transform.position.x;
        game.Run("wait 2");
        Assert.True((float)car.transform.position.x < x - 15);
        game.Run("wait 2");
        // A second turn brings the heading past 350, and the camera follows the car's z to one
        // decimal place.
        Assert.True((float)car.transform.eulerAngles.y > 350f);
        Assert.Equal((float)car.transform.position.z, (float)game.Find("Main Camera").transform.position.z, 1);
        Assert.Contains("Kuch ni e", game.Run("wait 3"));
        Assert.True((float)ai.transform.position.x > 10f);
        Assert.NotEqual(0f, (float)game.Find("Wheel").transform.localRotation.x);
        // Splitting into more than 3 pieces means the line was printed at least 3 times in these
        // 15 seconds.
        Assert.True(game.Run("wait 15").Split("Kuch ni e").Length > 3, "the second round's cars turn too");
        Assert.Equal(0, game.Errors);
    }
}
