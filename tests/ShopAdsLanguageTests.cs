/*
 * Exercises the in-app store through INAPP commands over UnityPurchasing, the pacing of
 * interstitial and rewarded ads, the Firebase Analytics event names the managers log, and the
 * LanguageController's labels. Purchases are declined unless Approve runs beforehand, and each buy
 * in the grant test has its own Approve call in front of it. Level and Shows come from
 * TrafficRaceTests through the static using.
 */
using Xunit;
using static TrafficRaceTests;

/// <summary>Jobs 20 to 23: the shop, ads, analytics and languages across the scenes.</summary>
public class ShopAdsLanguageTests
{
    /// <summary>
    /// Calls the static ApproveNextPurchaseForTest method by type and method name.
    /// </summary>
    static void Approve(Game game) => game.Static("UnityEngine.Purchasing.UnityPurchasing", "ApproveNextPurchaseForTest");

    [Fact]
    public void The_store_fills_the_prices_and_declines_every_purchase_so_nothing_is_granted()
    {
        var game = new Game("Loading");
        Assert.Contains("OnInitialized: PASS", game.Run("wait 5.1"));
        string screen = game.Screen();
        Assert.True(Shows(screen, "MoneyPack_1_Text \"\""));
        Assert.True(Shows(screen, "CarPackFull_Text \"\""));
        // Every listed buy button is declined. Nothing is granted, so the prefs stay at 0, the
        // coins stay at 300, and the Formula car stays buyable.
        foreach (string click in new[] { "BuyNoAdsProduct_Click", "UnlockCarsPack1_id_Product_Click", "UnlockFormulacar_id_Product_Click",
            "BuyMoneyPack_1_Product_Click", "BuyAllCars_Product_Click" })
            Assert.Contains("PurchaseFailureReason: PaymentDeclined", game.Run("INAPP." + click));
        Assert.Contains("Product: 'com.examplegames.traffic.taxirun.escape.runner.removeads', PurchaseFailureReason: PaymentDeclined",
            game.Run("INAPP.BuyNoAdsProduct_Click"));
        // These two ControllingLvls commands report that no button calls them instead of granting
        // anything.
        Assert.Contains("No button calls ControllingLvls.TwentyThousands", game.Run("ControllingLvls.TwentyThousands", "ControllingLvls.PurchaseCarPackFull"));
        Assert.Equal((0, 0, 0, 0, 300), (game.Pref("NoAdsPurchase"), game.Pref("PurchaseCarPack1"), game.Pref("CarNu1"), game.Pref("CarNu15"), game.Pref("Money")));
        Assert.True(Shows(game.Screen(), "Coins \"300\""));
        Assert.True(Shows(game.Run("wait 0.1", "screen"), "Formula_Car interactable"));
    }

    [Fact]
    public void A_purchase_that_goes_through_grants_what_it_names_and_the_shop_follows_the_flags()
    {
        var game = new Game();
        Approve(game);
        // The first car pack sets CarNu1 and CarNu4 but not CarNu5. The shop then hides the first
        // pack's offer, shows the second, and disables the Formula car and CarPacks1.
        Assert.Contains("ProcessPurchase: PASS", game.Run("INAPP.UnlockCarsPack1_id_Product_Click"));
        string screen = game.Run("ControllingLvls.ShowCarPackages", "wait 0.1", "screen");
        Assert.Equal((1, 1, 1, 0), (game.Pref("PurchaseCarPack1"), game.Pref("CarNu1"), game.Pref("CarNu4"), game.Pref("CarNu5")));
        Assert.False(Shows(screen, "CarPack1Offer"));
        Assert.True(Shows(screen, "CarPack2Offer"));
        Assert.True(Shows(screen, "Formula_Car not interactable"));
        Assert.False(Shows(screen, "CarPacks1 interactable"));
        Assert.True(Shows(screen, "BlackMercides interactable"));

        // BlackMercides and the full car pack together unlock up to CarNu15. The full-pack offer
        // and the pack button go away, and the Van is shown as no longer buyable.
        Approve(game);
        game.Run("INAPP.UnlockBlackMercides_id_Product_Click");
        Approve(game);
        game.Run("INAPP.BuyAllCars_Product_Click");
        screen = game.Run("wait 0.1", "screen");
        Assert.Equal((1, 1, 1), (game.Pref("BlackMercides"), game.Pref("PurchaseCarPackFull"), game.Pref("CarNu15")));
        Assert.False(Shows(screen, "CarPackFullOffer"));
        Assert.False(Shows(screen, "CarPacks interactable"));
        Assert.True(Shows(screen, "Van not interactable"));

        // The two money packs together raise the coins from 300 to 60300.
        Approve(game);
        game.Run("INAPP.BuyMoneyPack_1_Product_Click");
        Approve(game);
        screen = game.Run("INAPP.BuyMoneyPack_2_Product_Click", "screen");
        Assert.True(Shows(screen, "Coins \"60300\""));
        // Buying no-ads disables its button and stops the banner when a level starts.
        Approve(game);
        game.Run("INAPP.BuyNoAdsProduct_Click");
        Assert.False(Shows(game.Run("wait 0.1", "screen"), "NoAds interactable"));
        Assert.DoesNotContain("banner", game.Run("ControllingLvls.Lvl 0", "wait 1"));

        // A purchase made while the game is paused still goes through, and the shop updates:
        // CarPacks1 stays off while CarPacks3 stays on.
        Approve(game);
        game.Run("GameManager.Pause");
        Assert.Contains("ProcessPurchase: PASS", game.Run("INAPP.UnlockYellowMuscle_id_Product_Click"));
        screen = game.Run("wait 0.1", "screen");
        Assert.False(Shows(screen, "YellowMuscleCar interactable"));
        Assert.False(Shows(screen, "CarPacks1 interactable"));
        Assert.True(Shows(screen, "CarPacks3 interactable"));
    }

    [Fact]
    public void Restore_is_left_to_the_store_on_Android_and_asks_Apple_on_iPhone()
    {
        var game = new Game();
        // The platform reads as Android by default. After the platform property is set to 2,
        // restore goes ahead, yet NoAdsPurchase stays 0 because no purchase is restored here.
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", game.Run("INAPP.RestorePurchases"));
        game.Type("UnityEngine.Application").GetProperty("platform").SetValue(null, 2);
        Assert.Contains("RestorePurchases continuing: True", game.Run("INAPP.RestorePurchases"));
        Assert.Equal(0, game.Pref("NoAdsPurchase"));
    }

    [Fact]
    public void After_the_rating_prompt_interstitials_follow_the_counted_nexts_fails_and_resumes()
    {
        // LvlCompAd = 3 is the value the rating prompt writes. With it, Resume shows an
        // interstitial at once, Next shows one on every third call, a level fail on every third
        // fail, and the hurdle Next_For_LastMode on every second call.
        var game = Level(0);
        game.SetPref("LvlCompAd", 3);
        Assert.Contains("interstitial", game.Run("GameManager.Resume", "wait 0.02"));
        for (int next = 1; next <= 3; next++)
            Assert.Equal(next == 3, game.Run("GameManager.Next", "wait 0.1").Contains("interstitial"));
        for (int fail = 1; fail <= 3; fail++)
            Assert.Equal(fail == 3, game.Run("GameManager.ShowLevelFail", "wait 0.02").Contains("interstitial"));
        game.Run("GameManager.MainMenu", "wait 0.1", "ControllingLvls.Lvl_For_third_Scene 0", "wait 0.1");
        for (int next = 1; next <= 2; next++)
            Assert.Equal(next == 2, game.Run("GameManager.Next_For_LastMode", "wait 0.1").Contains("interstitial"));

        // With no-ads bought, Resume shows no interstitial but still clears PauseAdCallDB.
        game.SetPref("NoAdsPurchase", 1);
        Assert.DoesNotContain("interstitial", game.Run("GameManager.Resume", "wait 0.02"));
        Assert.Equal(0, game.Pref("PauseAdCallDB"));
    }

    [Fact]
    public void A_rewarded_video_pays_600_coins_or_says_that_none_is_available()
    {
        var game = Level(0);
        // The reward raises the bank from 300 to 900 and leaves the level's collected coins at 0.
        string screen = game.Run("GameManager.ShowReward", "wait 0.05", "screen");
        Assert.Equal(900, game.Pref("Money"));
        Assert.True(Shows(screen, "CoinsCollected \"0\""));

        // Without a loaded video, NoRewardAd shows and neither the money nor RewardWacthed
        // changes. Clearing level 0 then adds 505, so 900 becomes 1405.
        game.Type("AdNetwork").GetProperty("RewardedVideoLoaded").SetValue(null, false);
        screen = game.Run("GameManager.ShowReward", "wait 0.05", "screen");
        Assert.True(Shows(screen, "NoRewardAd"));
        Assert.Equal((900, 0), (game.Pref("Money"), game.Pref("RewardWacthed")));
        game.Run("GameManager.BtnPressing", "wait 13");
        Assert.Equal(1405, game.Pref("Money"));
    }

    [Fact]
    public void The_managers_send_their_events_to_Firebase_Analytics()
    {
        var game = new Game();
        // A single run passes through clear, next, restart, menu, a crash, a video revive, a paid
        // life and a fail, so each listed event name has to appear in the combined output.
        string output = game.Run("ControllingLvls.Lvl 0", "wait 1", "GameManager.BtnPressing", "wait 13", "GameManager.Next", "wait 0.1",
            "GameManager.Restart_For_LogDesignEvent", "GameManager.MainMenu", "wait 0.1", "ControllingLvls.Lvl 0", "wait 0.1",
            "GameManager.BtnPressing", "wait 1.75", "GameManager.BtnPressingRelease", "wait 7.5",
            "GameManager.LevelFailRewardAd", "GameManager.ShowReward", "wait 10", "GameManager.MoneyForExtraLife", "GameManager.ShowLevelFail");
        foreach (string e in new[] { "start_traffic mode_level_0_", "clear_traffic mode_level_0_overAll", "next_traffic mode_level_1_",
            "Restart_traffic mode_level_1_", "reward_ad_traffic mode__0_", "Coin_Paid_traffic mode__0_", "Fail_traffic mode_level_0_overAll" })
            Assert.Contains("FirebaseAnalytics.LogEvent: " + e, output);
    }

    /// <summary>
    /// Each row pairs a desktop locale with the expected Options label. Arabic keeps the English
    /// label but enables the first arabic component, and every other locale leaves that component
    /// off.
    /// </summary>
    [Theory]
    [InlineData("zh_CN.UTF-8", "选件")]
    [InlineData("fr_FR.UTF-8", "Les options")]
    [InlineData("de_DE.UTF-8", "Optionen")]
    [InlineData("ja_JP.UTF-8", "オプション")]
    [InlineData("it_IT.UTF-8", "Opzioni")]
    [InlineData("ru_RU.UTF-8", "Параметры")]
    [InlineData("ko_KR.UTF-8", "옵션")]
    [InlineData("en_US.UTF-8", "Options")]
    [InlineData("ar_EG.UTF-8", "Options")]
    public void The_menu_labels_follow_the_desktop_language(string lang, string options)
    {
        var game = new Game("MainMenu", lang: lang);
        Assert.True(Shows(game.Screen(), $"Options \"{options}\""));
        dynamic language = game.Component("LanguageController");
        Assert.Equal(lang.StartsWith("ar"), (bool)language.arabic[0].enabled);
    }

    [Fact]
    public void Race_labels_are_translated_with_the_hints_of_the_level_range()
    {
        var game = new Game("MainMenu", lang: "fr_FR.UTF-8");
        // In a French traffic level, Hits and TapInfo are translated while Taptostart keeps its
        // key text.
        game.Run("ControllingLvls.Lvl 0", "wait 1");
        Assert.True(Shows(game.Screen(), "Hits \"Les coups\""));
        dynamic language = game.Component("LanguageController");
        Assert.Equal("Appuyez et maintenez pour déplacer", (string)language.TapInfo.text);
        Assert.Equal("Taptostart", (string)language.Taptostart.text);

        // In a French speedy level, Taptostart and Next are translated while TapInfo keeps its key
        // text, so each level range translates only its own hints.
        game.Run("GameManager.MainMenu", "wait 0.1", "ControllingLvls.Lvl_For_Sec_Scene 30", "wait 0.1");
        Assert.True(Shows(game.Screen(), "Taptostart \"Appuyez pour commencer\""));
        language = game.Component("LanguageController");
        Assert.Equal("TapInfo", (string)language.TapInfo.text);
        Assert.Equal("Prochain", (string)language.Next.text);

        game = new Game("MainMenu", lang: "ru_RU.UTF-8");
        // The Russian Resume and TotalCoins labels must match in both traffic and hurdle levels.
        // The component is looked up again after each level change rather than reusing the earlier
        // reference.
        foreach (string level in new[] { "ControllingLvls.Lvl 0", "ControllingLvls.Lvl_For_third_Scene 0" })
        {
            game.Run(level, "wait 1");
            language = game.Component("LanguageController");
            Assert.Equal(("Продолжить", "Всего монет:"), ((string)language.Resume.text, (string)language.TotalCoins.text));
            game.Run("GameManager.MainMenu", "wait 0.1");
        }
    }
}
