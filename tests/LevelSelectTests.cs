using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
    [Fact]
    public void TimeTrialAheadAndRaceScreensHandTheirLevelToTheSceneTheyLoad()
    {
        PlayerPrefs.SetInt("Level3", 1);
        PlayerPrefs.SetInt("LevelRc2", 1);
        foreach (var screen in new[] { "LevelscontrollerIntimetrialGameplay", "LevelsControllerAhead" })
        {
            LevelsController.LevelNo = 0;
            Open(1);
            Run(screen + ".On3", "wait 5", "wait 0.02");

            Assert.Equal(3, Application.loadedLevel);
            Assert.True(Script<LevelManager>().levels[2].activeSelf);
            Assert.Equal(Named("pos2").transform.position, Named("Truck1").transform.position);
        }

        LevelsControllerRace.LevelNo = 0;
        Open(1);
        Run("NewBehaviourScript1.On2", "wait 5");

        Assert.Equal(4, Application.loadedLevel);
        Assert.True(Named("opp2").activeSelf);
        Assert.Equal(Named("Opppos2").transform.position, Named("opp2").transform.position);
    }
}
