/*
 * Runs RapidInputDemo and AdsCallerManager inside loaded scenes, reading the speed on the car's
 * SWS splineMove and the lines AdNetwork prints. AdsCallerManager is driven by pref flags: a test
 * sets an ...AdCallDB pref to 1, waits 0.02 s and expects the matching ad line and the pref back
 * at 0.
 */
using Xunit;

/// <summary>The game's own classes that the first commit lacked, run as the scenes use them.</summary>
public class OwnClassesTests
{
    [Fact]
    public void RapidInputDemo_speeds_up_by_addSpeed_to_topSpeed_and_slows_to_a_stop()
    {
        var game = new Game("Scene1");
        // About a sixth of a second of gas gives speed 7, and one more second gives 27, the top
        // speed, with the car having moved over 20 units.
        game.Run("wait 1", "GameManager.BtnPressing", "wait 0.1667");
        dynamic car = game.Component("GameManager").Player;
        dynamic move = car.GetComponent(game.Type("SWS.splineMove"));
        Assert.Equal(7f, (float)move.speed, 2);
        float z = (float)car.transform.position.z;
        game.Run("wait 1");
        Assert.Equal(27f, (float)move.speed, 2);
        Assert.True((float)car.transform.position.z > z + 20);
        // Releasing the gas slows the car to between 5 and 7 within 0.5 s. By 0.75 s the speed
        // reaches 0 and the position then holds for a second.
        game.Run("GameManager.BtnPressingRelease", "wait 0.5");
        Assert.InRange((float)move.speed, 5f, 7f);
        game.Run("wait 0.25");
        z = (float)car.transform.position.z;
        game.Run("wait 1");
        Assert.Equal(0f, (float)move.speed);
        Assert.Equal(z, (float)car.transform.position.z, 2);
        Assert.Equal(0, game.Errors);
    }

    [Fact]
    public void AdsCallerManager_shows_an_interstitial_for_each_request_unless_no_ads_was_bought()
    {
        var game = new Game();
        string[] requests = { "LvlCompleteAdCallDB", "LvlFailedAdCallDB", "PauseAdCallDB" };
        foreach (string request in requests)
            game.SetPref(request, 1);
        // Splitting on the marker gives one more piece than there are matches, so 4 pieces means
        // three interstitials, one for each request.
        Assert.Equal(4, game.Run("wait 0.02").Split("AdNetwork: interstitial").Length);
        game.SetPref("NoAdsPurchase", 1);
        foreach (string request in requests)
            game.SetPref(request, 1);
        // With NoAdsPurchase set, no interstitial appears, yet every request flag is still reset
        // to 0.
        Assert.DoesNotContain("interstitial", game.Run("wait 0.02"));
        foreach (string request in requests)
            Assert.Equal(0, game.Pref(request));
    }

    [Fact]
    public void AdsCallerManager_asks_for_the_banner_unless_no_ads_was_bought()
    {
        var game = new Game("Loading");
        Assert.Contains("AdNetwork: banner", game.Run("wait 5.1"));
        game.SetPref("NoAdsPurchase", 1);
        // The new MainMenu game is built from the first game's Prefs, so the no-ads flag carries
        // over and no banner is requested.
        Assert.DoesNotContain("banner", new Game("MainMenu", game.Prefs).Run("wait 0.1"));
    }

    [Fact]
    public void AdsCallerManager_plays_a_rewarded_video_and_reports_whether_it_was_watched()
    {
        var game = new Game();
        game.SetPref("NoAdsPurchase", 1);
        game.SetPref("RewardAdCallDB", 1);
        Assert.Contains("rewarded video watched", game.Run("wait 0.02"));
        Assert.Equal(1, game.Pref("RewardWacthed"));
        Assert.Equal(0, game.Pref("RewardAdCallDB"));

        // With no rewarded video loaded, RewardWacthed becomes 2 instead of the 1 a watched video
        // gives, and the request flag is still cleared.
        game.Type("AdNetwork").GetProperty("RewardedVideoLoaded").SetValue(null, false);
        game.SetPref("RewardAdCallDB", 1);
        game.Run("wait 0.02");
        Assert.Equal(2, game.Pref("RewardWacthed"));
        Assert.Equal(0, game.Pref("RewardAdCallDB"));
    }
}
