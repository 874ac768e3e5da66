/*
 * Checks the loading screen and main menu in scenes 0 and 1 through console commands. The loading
 * screen issues its ads and opens the menu after ten seconds; the menu then reads saved coins,
 * truck and purchase keys, moves between the main, truck, mode, level and environment panels,
 * charges coins for trucks and loads the endless scene. Ad calls and page opens are checked by
 * counting whole trimmed output lines, so a banner name never matches a longer one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void LoadingScreenShowsItsAdsOnceThenLoadsTheMenuTenSecondsLater()
    {
        // At 9.96 s scene 0 is still loaded with each ad call made once; the menu loads by 9.98 s.
        var output = Open(0) + Run("wait 9.96");

        Assert.Equal(1, Count(output, "ad: StartApp showAd"));
        Assert.Equal(1, Count(output, "ad: Admob showInterstitial"));
        Assert.Equal(1, Count(output, "ad: Admob loadInterstitial"));
        Assert.Equal(0, Application.loadedLevel);
        Run("wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void GameManagerKeepsOneInstanceAcrossLoadsAndWritesOnlyMissingDefaults()
    {
        // A saved Levels value survives, while keys left unset get their defaults.
        PlayerPrefs.SetInt("Levels", 5);
        Open(1);
        var manager = Script<GameManager>();
        Application.LoadLevel(2);
        Application.LoadLevel(1);

        // Loading scene 2 and then 1 again leaves exactly one GameManager, the one created first.
        Assert.Same(manager, Assert.Single(Engine.Objects, o => o.GetComponent<GameManager>()).GetComponent<GameManager>());
        var prefs = PlayerPrefs.All.ToDictionary(p => p.Key, p => p.Value);
        Assert.Equal(5, prefs["Levels"]);
        Assert.Equal(100, prefs["TotalDollers"]);
        Assert.Equal("No", prefs["Taxi2BuyOrNot"]);
        Assert.Equal("No", prefs["Taxi4BuyOrNot"]);
        Assert.Equal("On", prefs["Sound"]);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void MenuOpensWithTheCoinsTheGiftButtonAndTheRemoveAdsButton()
    {
        PlayerPrefs.SetInt("PlayerScore", 1234);
        PlayerPrefs.SetInt("T", 4);
        var output = Open(1);

        Assert.Equal(1, Count(output, "ad: Admob removeNativeBanner LoadingToMainNat"));
        Assert.True(Named("getcoins").activeSelf);
        Assert.True(Named("removeADSButton").activeSelf);
        // Opening the menu resets the chosen truck from 4 back to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("T"));
        Assert.All(Script<MainMenuScore>().highscore.Take(2), text => Assert.Equal("1234", text.text));

        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        // The remove-ads button hides one short wait after ADSUNLOCK is set, without reopening the
        // menu.
        Run("wait 0.02");
        Assert.False(Named("removeADSButton").activeSelf);

        // With FirstTime set the gift button stays hidden on the next open.
        PlayerPrefs.SetInt("FirstTime", 1);
        Open(1);
        Assert.False(Named("getcoins").activeSelf);
    }

    [Fact]
    public void CoinGiftPaysOnce()
    {
        PlayerPrefs.SetInt("PlayerScore", 5);
        Open(1);
        var ui = Script<MainUI>();
        Run("MainUI.getCoin");

        // The gift adds 100000, so 5 becomes 100005 in the saved score and both texts; a second
        // press adds nothing.
        Assert.Equal(100005, PlayerPrefs.GetInt("PlayerScore"));
        Assert.Equal("100005", ui.score.text);
        Assert.Equal("100005", ui.ScoreMain.text);
        Run("MainUI.getCoin");
        Assert.Equal(100005, PlayerPrefs.GetInt("PlayerScore"));
    }

    [Fact]
    public void PlaySwapsTheMainPanelWithTheTruckPanelAndBackReturns()
    {
        Open(1);
        var ui = Script<MainUI>();
        Run("MainUI.OnPlay");

        Assert.False(ui.MainPanel.activeSelf);
        Assert.True(ui.TruckSelectionPanel.activeSelf);
        // Back reverses OnPlay exactly: main panel shown, truck panel hidden.
        Run("MainUI.getBacktomainMenu");
        Assert.True(ui.MainPanel.activeSelf);
        Assert.False(ui.TruckSelectionPanel.activeSelf);
    }

    [Fact]
    public void TruckChoiceShowsOnlyThatTruckAndLocksTrucksNotBought()
    {
        PlayerPrefs.SetInt("Truck4Bought", 1);
        // Starts from the loading screen and waits its ten seconds so the menu is reached as in
        // play.
        Open(0);
        Run("wait 10");
        var ui = Script<MainUI>();
        var instructions = new[] { ui.InstructionPanel1, ui.InstructionPanel2, ui.InstructionPanel3, ui.InstructionPanel4, ui.InstructionPanel5 };
        var buy = new[] { null, ui.BuyTruck2, ui.BuyTruck3, ui.BuyTruck4, ui.BuyTruck5 };
        var locks = new[] { null, ui.lockImage, ui.lockImage3, ui.lockImage4, ui.lockImage5 };
        for (int n = 1; n <= 5; n++)
        {
            Run($"MainUI.onTruck0{n}");
            var only = Enumerable.Range(1, 5).Select(i => i == n).ToArray();
            Assert.Equal(only, Shown(ui.trucks, 5));
            Assert.Equal(only, Shown(instructions, 5));
            Assert.Equal(n, PlayerPrefs.GetInt("T"));
            if (n > 1)
            {
                // Truck 4 is bought, so its buy button and lock stay hidden; trucks 2, 3 and 5
                // show theirs when chosen.
                Assert.Equal(n != 4, buy[n - 1].activeSelf);
                Assert.Equal(n != 4, locks[n - 1].activeSelf);
            }
            // locks[1..] covers trucks 2 to 5; only the chosen unbought truck's lock shows, and
            // choosing truck 1 hides all four.
            Assert.Equal(Enumerable.Range(2, 4).Select(i => i == n && n != 4).ToArray(), Shown(locks[1..], 4));
        }
        Run("MainUI.onTruck01");
        Assert.Equal(new bool[4], Shown(locks[1..], 4));
        // Truck 3 then forest, and after the 8 s load the endless scene shows Truck3.
        Run("MainUI.onTruck03", "MainUI.onForest", "wait 8");
        Assert.True(Named("Truck3").activeSelf);
    }

    [Fact]
    public void PurchaseConfirmedTakesThePriceAndMarksTheTruckBought()
    {
        PlayerPrefs.SetInt("PlayerScore", 900000);
        Open(1);
        var ui = Script<MainUI>();
        var asks = new[] { ui.AskPanel, ui.AskPanel3, ui.AskPanel4, ui.AskPanel5 };
        int coins = 900000;
        for (int n = 2; n <= 4; n++)
        {
            Run($"MainUI.onBuyTruck{n}");
            Assert.True(asks[n - 2].activeSelf);
            Run($"MainUI.onBuyTruck{n}Yes");
            // Truck n costs n × 100000: 900000 falls to 700000, 400000 and then 0 after trucks 2,
            // 3 and 4.
            coins -= n * 100000;
            Assert.False(asks[n - 2].activeSelf);
            Assert.Equal(coins, PlayerPrefs.GetInt("PlayerScore"));
            Assert.Equal(coins.ToString(), ui.score.text);
            Assert.Equal(1, PlayerPrefs.GetInt($"Truck{n}Bought"));
        }
        PlayerPrefs.SetInt("PlayerScore", 500000);
        // Declining at exactly the price closes the panel, charges nothing and leaves truck 5
        // unbought.
        Run("MainUI.onBuyTruck5", "MainUI.onBuyTruck5No");
        Assert.False(ui.AskPanel5.activeSelf);
        Assert.Equal(500000, PlayerPrefs.GetInt("PlayerScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("Truck5Bought"));
    }

    [Fact]
    public void PurchaseWithTooFewCoinsOpensTheLowCoinsPanelAndTakesNothing()
    {
        Open(1);
        var ui = Script<MainUI>();
        var low = new[] { ui.lowCoinsPanel2, ui.lowCoinsPanel3, ui.lowCoinsPanel4, ui.lowCoinsPanel5 };
        var asks = new[] { ui.AskPanel, ui.AskPanel3, ui.AskPanel4, ui.AskPanel5 };
        for (int n = 2; n <= 5; n++)
        {
            // One coin short of the price, e.g. 199999 for truck 2, opens the low-coins panel
            // instead of the ask panel and leaves the score unchanged.
            PlayerPrefs.SetInt("PlayerScore", n * 100000 - 1);
            Run($"MainUI.onBuyTruck{n}");
            Assert.True(low[n - 2].activeSelf);
            Assert.False(asks[n - 2].activeSelf);
            Assert.Equal(n * 100000 - 1, PlayerPrefs.GetInt("PlayerScore"));
            Run($"MainUI.closelowCoinPanel{n}");
            Assert.False(low[n - 2].activeSelf);
        }
        Run("MainUI.onBuyTruck2", "MainUI.onBuyTruck3", "MainUI.onPurchaseCoins");
        // No low-coins panel is left showing, and the coin purchase panel is open.
        Assert.Equal(new[] { false, false, false, false }, Shown(low, 4));
        Assert.True(ui.HowMuchCoins.activeSelf);
        Run("MainUI.onClosePurchaseCoins");
        Assert.False(ui.HowMuchCoins.activeSelf);
    }

    [Fact]
    public void ModeChoiceOpensEachModesPanelWithTwoBannersAndBackRemovesThem()
    {
        Open(1);
        var ui = Script<MainUI>();
        var output = Run("MainUI.OnPlay", "MainUI.AfterSelectingTruck");

        Assert.False(ui.TruckSelectionPanel.activeSelf);
        Assert.True(ui.EndlessRaceTT.activeSelf);
        // UnlockTTFORNEXTTWO stays enabled until Level6 is saved, as checked at the end.
        Assert.True(ui.UnlockTTFORNEXTTWO.enabled);
        Assert.Equal(1, Count(output, "ad: Admob showNativeBannerRelative smallenvi 280x80 TOP_LEFT"));
        Assert.Equal(1, Count(output, "ad: Admob showNativeBannerRelative smallenvi1 280x80 TOP_RIGHT"));
        // Each mode button opens its own panel; Endless also hides the mode panel.
        Run("MainUI.onEndless");
        Assert.True(ui.EnvirnmentSelectionPanel.activeSelf);
        Assert.False(ui.EndlessRaceTT.activeSelf);
        Run("MainUI.AfterSelectingTruck", "MainUI.TimeTrial");
        Assert.True(ui.LevelSlectionPanel.activeSelf);
        Run("MainUI.AfterSelectingTruck", "MainUI.onRace");
        Assert.True(ui.LevelSelectionRace.activeSelf);
        Assert.False(ui.EndlessRaceTT.activeSelf);

        // Back removes both mode banners, hides both level panels and returns to truck selection.
        output = Run("MainUI.onBackTruck");
        Assert.Equal(1, Count(output, "ad: Admob removeNativeBanner smallenvi"));
        Assert.Equal(1, Count(output, "ad: Admob removeNativeBanner smallenvi1"));
        Assert.False(ui.LevelSlectionPanel.activeSelf);
        Assert.False(ui.LevelSelectionRace.activeSelf);
        Assert.True(ui.TruckSelectionPanel.activeSelf);
        Run("MainUI.onLevelSelection");
        Assert.True(ui.LevelSlectionPanel.activeSelf);

        PlayerPrefs.SetInt("Level6", 1);
        Run("MainUI.AfterSelectingTruck");
        Assert.False(ui.UnlockTTFORNEXTTWO.enabled);
    }

    [Fact]
    public void EnvironmentChoiceSavesItRemovesTheBannersAndLoadsTheEndlessScene()
    {
        Open(1);
        var ui = Script<MainUI>();
        Run("MainUI.onForest");
        // Forest saves 1, snow 3 and desert 2; the desert choice removes both banners, shows
        // loading and loads scene 2 at 8 s.
        Assert.Equal(1, PlayerPrefs.GetInt("Environments"));
        Run("MainUI.onSnow");
        Assert.Equal(3, PlayerPrefs.GetInt("Environments"));
        var output = Run("MainUI.onDesert");

        Assert.Equal(2, PlayerPrefs.GetInt("Environments"));
        Assert.Equal(1, Count(output, "ad: Admob removeNativeBanner smallenvi"));
        Assert.Equal(1, Count(output, "ad: Admob removeNativeBanner smallenvi1"));
        Assert.True(ui.LoadingPanel.activeSelf);
        Run("wait 7.98");
        Assert.Equal(1, Application.loadedLevel);
        Run("wait 0.02");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void ShopOpensAndClosesAndStoreLinksOpenTheirPages()
    {
        Open(1);
        Run("MainUI.onShop");
        Assert.True(Script<MainUI>().shop.activeSelf);
        Run("MainUI.ClosemainShop");
        Assert.False(Script<MainUI>().shop.activeSelf);

        // Each store link opens its page exactly once.
        var output = Run("MainUI.RateUs", "MainUI.MoreGames");
        Assert.Equal(1, Count(output, "OpenURL https://play.google.com/store/apps/details?id=com.example.truckracing&hl=en"));
        Assert.Equal(1, Count(output, "OpenURL https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en"));
    }
}
