/*
 * With ADSUNLOCK saved, plays through the loading screen, menu, pause, level completion and both
 * race outcomes, and checks that none of the listed ad calls or native banners appear while play
 * itself still works.
 */
using UnityEngine;
using Xunit;

public class RemoveAdsTests : GameTest
{
    [Fact]
    public void RemoveAdsPurchaseSuppressesEveryAdThatChecksIt()
    {
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        PlayerPrefs.SetInt("T", 1);
        LevelsController.LevelNo = 1;
        LevelsControllerRace.LevelNo = 1;
        var output = Open(0) + Run("wait 10", "MainUI.AfterSelectingTruck");
        output += Open(2) + Run("DesertPlayUI.onPause");
        output += Open(3) + Run("enter LevelCompleted Truck", "wait 4");
        output += Open(4) + Run("enter RaceWin Truck");
        output += Open(4) + Run("enter RaceWin Opponent", "enter RaceWin Truck");

        Assert.DoesNotContain("error:", output);
        // Exactly one load of scene 1 is reported, and finishing level 1 and winning race 1 still
        // unlock level 2 in both modes.
        Assert.Equal(1, Count(output, "scene 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelRc2"));
        Assert.Equal(0, AudioListener.volume);
        Assert.DoesNotContain("StartApp", output);
        Assert.DoesNotContain("showNativeBanner", output);
        Assert.DoesNotContain("UnityAds", output);
        Assert.DoesNotContain("Heyzap", output);
    }
}
