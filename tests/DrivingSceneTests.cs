using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingSceneTests : GameTest
{
    static readonly string[] Trucks = { "Truck1", "Truck2", "Truck3", "Truck4", "Truck5" };

    /// <summary>The skybox of levels 1 to 8, the same in the driving and the race scenes.</summary>
    static readonly string[] LevelSkyboxes = { "skyboxDesert", "skyboxForest", "skyboxSnow", "skyboxDesert", "skyboxForest", "skyboxSnow", "skyboxForest", "skyboxDesert" };

    static bool[] OnlyTruck(int t) => Trucks.Select((name, i) => i == t - 1).ToArray();

    static bool[] TrucksShown() => Trucks.Select(name => Named(name).activeSelf).ToArray();

    [Fact]
    public void EndlessSceneShowsTheChosenEnvironmentSkyboxAndTruck()
    {
        PlayerPrefs.SetInt("T", 2);
        var skyboxes = new[] { "skyboxForest", "skyboxDesert", "skyboxSnow" };
        for (int n = 1; n <= 3; n++)
        {
            PlayerPrefs.SetInt("Environments", n);
            var output = Open(2);
            var environment = Script<GetEnvironment>();

            Assert.Equal(Enumerable.Range(1, 3).Select(i => i == n).ToArray(), Shown(environment.Environments, 3));
            Assert.Equal(skyboxes[n - 1], RenderSettings.skybox.name);
            Assert.Equal(n != 3, environment.Fence.activeSelf);
            Assert.Equal(OnlyTruck(2), TrucksShown());
            Assert.Equal(1, Count(output, "ad: Admob removeNativeBanner smallenvi"));
            Assert.Equal(1, Count(output, "ad: Admob removeNativeBanner smallenvi1"));
        }
    }

    [Fact]
    public void TrafficMovesStopsFiveSecondsOnAHitAndIsRemovedTwoSecondsAfterTheEnd()
    {
        PlayerPrefs.SetInt("T", 1);
        Open(2);
        var car = Named("Traffic1").transform;
        Run("wait 0.98");
        Assert.Equal(30, car.position.z, 3);

        Run("hit Movetraffic Truck", "wait 4.98");
        Assert.Equal(30, car.position.z, 3);
        Run("wait 1");
        Assert.Equal(59.4, car.position.z, 3);
        Run("hit Movetraffic Traffic", "wait 1");
        Assert.Equal(59.4, car.position.z, 3);

        Run("enter DestroyTraffic Traffic", "wait 1.98");
        Assert.True(car.gameObject);
        Assert.Contains("~Traffic1", Run("wait 0.02"));

        Open(0);
        Run("wait 0.98");
        Assert.Equal(15, Named("MoveTruck").transform.position.z, 3);
    }

    [Fact]
    public void NearMissScoresThreeHundredWithinOneUnitTwoHundredFartherAndNothingAtRest()
    {
        PlayerPrefs.SetInt("T", 3);
        Open(2);
        var near = Script<PlusDetection>();
        Run("speed 10", "enter PlusDetection Traffic 1");
        Assert.True(near.plusPanel300.activeSelf);
        Assert.Equal("", near.score.text);
        Run("wait 2");
        Assert.False(near.plusPanel300.activeSelf);
        Assert.Equal("300", near.score.text);

        Run("enter PlusDetection Traffic 1.01");
        Assert.True(near.plusPanel200.activeSelf);
        Run("wait 2");
        Assert.Equal("500", near.score.text);

        Run("speed 0", "enter PlusDetection Traffic 1", "enter PlusDetection Traffic 3");
        Assert.False(near.plusPanel300.activeSelf || near.plusPanel200.activeSelf);
        Run("wait 2");
        Assert.Equal("500", near.score.text);
    }

    [Fact]
    public void LevelSceneShowsOnlyTheChosenTruckAndEachLevelWithItsSkyboxAndStart()
    {
        PlayerPrefs.SetInt("T", 4);
        for (int n = 1; n <= 8; n++)
        {
            LevelsController.LevelNo = n;
            Open(3);

            Assert.Equal(OnlyTruck(4), TrucksShown());
            Assert.Equal(Enumerable.Range(1, 9).Select(i => i == n).ToArray(), Shown(Script<LevelManager>().levels, 9));
            Assert.Equal(LevelSkyboxes[n - 1], RenderSettings.skybox.name);
            Assert.Equal(n == 1 ? new Vector3() : Named("pos" + (n - 1)).transform.position, Named("Truck4").transform.position);
        }
    }

    [Fact]
    public void FinishUnlocksTheNextLevelPaysAndPlaysTheCompletionWithOneAd()
    {
        PlayerPrefs.SetInt("T", 1);
        PlayerPrefs.SetInt("PlayerScore", 100);
        LevelsController.LevelNo = 3;
        TimeTrialScript.playerhasreached = false;
        Open(3);
        var finish = Script<LevelCompleted>();
        var output = Run("enter LevelCompleted Truck");

        Assert.True(TimeTrialScript.playerhasreached);
        Assert.False(finish.timetrialScriptDestroy.activeSelf);
        Assert.False(finish.RccCanvass.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
        Assert.Equal(5100, PlayerPrefs.GetInt("PlayerScore"));
        Assert.True(finish.Fireworks.activeSelf);
        Assert.False(finish.FireworksSound.activeSelf);
        output += Run("wait 1.98");
        Assert.False(finish.FireworksSound.activeSelf);
        output += Run("wait 0.02");
        Assert.True(finish.FireworksSound.activeSelf);
        Assert.False(finish.levelComplete.activeSelf);
        output += Run("wait 2");
        Assert.True(finish.levelComplete.activeSelf);

        output += Run("enter LevelCompleted Truck", "wait 4");
        Assert.Equal(1, Count(output, "ad: UnityAds Show"));
        Assert.Equal(0, Count(output, "ad: Heyzap show"));
    }

    [Fact]
    public void EachFinishedLevelUnlocksTheNextAndPaysUpToLevelSeven()
    {
        PlayerPrefs.SetInt("T", 1);
        for (int n = 1; n <= 8; n++)
        {
            LevelsController.LevelNo = n;
            Open(3);
            Run("enter LevelCompleted Truck");
            Assert.Equal(n <= 7 ? 1 : 0, PlayerPrefs.GetInt("Level" + (n + 1)));
            Assert.Equal(5000 * System.Math.Min(n, 7), PlayerPrefs.GetInt("PlayerScore"));
        }
    }

    [Fact]
    public void RaceSceneShowsTheChosenTruckAndEachLevelsOpponentAtItsStartUnderItsSkybox()
    {
        PlayerPrefs.SetInt("T", 3);
        for (int n = 1; n <= 8; n++)
        {
            LevelsControllerRace.LevelNo = n;
            Open(4);

            Assert.Equal(OnlyTruck(3), TrucksShown());
            Assert.Equal(Enumerable.Range(1, 8).Select(i => i == n).ToArray(), Enumerable.Range(1, 8).Select(i => Named("opp" + i).activeSelf).ToArray());
            Assert.Equal(Named("Opppos" + n).transform.position, Named("opp" + n).transform.position);
            Assert.Equal(LevelSkyboxes[n - 1], RenderSettings.skybox.name);
            Assert.Equal(n == 1 ? new Vector3() : Named("pos" + (n - 1)).transform.position, Named("Truck3").transform.position);
        }
    }

    [Fact]
    public void TruckFirstWinsTheRaceUnlocksTheNextAndShowsOneAd()
    {
        PlayerPrefs.SetInt("T", 1);
        LevelsControllerRace.LevelNo = 2;
        Open(4);
        var race = Script<RaceWin>();
        var output = Run("enter RaceWin Truck", "enter RaceWin Truck");

        Assert.False(race.RccCanvass.activeSelf);
        Assert.True(race.Fireworks.activeSelf && race.FireworksSound.activeSelf && race.levelCompletePanel.activeSelf);
        Assert.False(race.levelFailedPanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelRc3"));
        Assert.Equal(1, Count(output, "ad: UnityAds Show"));
        Assert.Equal(0, Count(output, "ad: Heyzap show"));
    }

    [Fact]
    public void OpponentFirstLosesTheRaceMutedWithOneAdAndUnlocksNothing()
    {
        PlayerPrefs.SetInt("T", 1);
        LevelsControllerRace.LevelNo = 2;
        Open(4);
        var race = Script<RaceWin>();
        var output = Run("enter RaceWin Opponent", "enter RaceWin Truck", "enter RaceWin Truck");

        Assert.True(race.levelFailedPanel.activeSelf);
        Assert.False(race.levelCompletePanel.activeSelf || race.Fireworks.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("LevelRc3"));
        Assert.Equal(1, Count(output, "ad: Heyzap show"));
        Assert.Equal(0, Count(output, "ad: UnityAds Show"));
    }

    [Fact]
    public void EachWonRaceUnlocksTheNextUpToLevelEight()
    {
        PlayerPrefs.SetInt("T", 1);
        Open(4);
        for (int n = 1; n <= 8; n++)
        {
            LevelsControllerRace.LevelNo = n;
            Run("enter RaceWin Truck");
            Assert.Equal(n <= 7 ? 1 : 0, PlayerPrefs.GetInt("LevelRc" + (n + 1)));
        }
    }
}
