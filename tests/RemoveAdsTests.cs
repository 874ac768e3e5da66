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
        Open(0);
        var output = Run("wait 10", "MainUI.AfterSelectingTruck");
        Open(2);
        output += Run("wait 0.02", "DesertPlayUI.onPause");
        Open(3);
        output += Run("wait 0.02", "enter LevelCompleted Truck", "wait 4");
        Open(4);
        output += Run("wait 0.02", "enter RaceWin Truck");
        Open(4);
        output += Run("wait 0.02", "enter RaceWin Opponent", "enter RaceWin Truck");

        Assert.DoesNotContain("error:", output);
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
