/*
 * Checks the five level-select scripts in the menu scene: each lock follows only its own level's
 * saved key, a locked button loads nothing, and an unlocked one shows an ad and a loading panel
 * and then loads the driving scene 3 or the race scene 4 with the chosen level set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
    [Fact]
    public void EachLockHidesOnceItsOwnLevelAloneIsUnlocked()
    {
        // Only level n's keys are set, so the lock at index n-2 hides and the other eight stay
        // shown; level 6 alone also clears both environment locks.
        for (int n = 2; n <= 10; n++)
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("Level" + n, 1);
            PlayerPrefs.SetInt("LevelRc" + n, 1);
            Open(1);

            var expected = Enumerable.Range(2, 9).Select(level => level != n).ToArray();
            Assert.Equal(expected, Shown(Script<LevelsController>().locks, 9));
            Assert.Equal(expected, Shown(Script<LevelsControllerAhead>().locks, 9));
            Assert.Equal(expected, Shown(Script<LevelscontrollerIntimetrialGameplay>().locks, 9));
            Assert.Equal(expected, Shown(Script<LevelsControllerRace>().locks, 9));
            Assert.Equal(expected, Shown(Script<NewBehaviourScript1>().locks, 9));
            Assert.Equal(new[] { n != 6, n != 6 }, Shown(Script<LevelsController>().Environmentslocks, 2));
        }
    }

    [Fact]
    public void DrivingLevelSelectPlaysTheChosenLevelAfterAnAd()
    {
        PlayerPrefs.SetInt("Level3", 1);
        Open(1);
        var driving = Script<LevelsController>();
        var output = Run("LevelsController.On3");
        Assert.True(driving.loading.activeSelf);
        Assert.Equal(1, Count(output, "ad: Admob showInterstitial"));
        // The load waits five seconds: at 4.98 s the menu is still loaded, at 5 s scene 3 is.
        Run("wait 4.98");
        Assert.Equal(1, Application.loadedLevel);
        Run("wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(3, LevelsController.LevelNo);
    }

    [Fact]
    public void RaceLevelSelectRacesTheChosenLevelAfterAnAd()
    {
        PlayerPrefs.SetInt("LevelRc3", 1);
        Open(1);
        var race = Script<LevelsControllerRace>();
        race.ModePanel.SetActive(true);
        var output = Run("LevelsControllerRace.On3");
        // The race button also closes the mode panel before showing its own loading panel.
        Assert.False(race.ModePanel.activeSelf);
        Assert.True(race.loadingPanel.activeSelf);
        Assert.Equal(1, Count(output, "ad: Admob showInterstitial"));
        Run("wait 5");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(3, LevelsControllerRace.LevelNo);
    }

    [Fact]
    public void LockedLevelButtonsLoadNothingWhateverElseIsUnlocked()
    {
        var screens = new[] { "LevelsController", "LevelsControllerAhead", "LevelscontrollerIntimetrialGameplay", "LevelsControllerRace", "NewBehaviourScript1" };
        for (int n = 2; n <= 8; n++)
        {
            PlayerPrefs.DeleteAll();
            // Every level but n is unlocked, so a press on level n must read n's own key; all five
            // screens are pressed together and none loads or shows loading.
            foreach (int other in Enumerable.Range(2, 9).Where(k => k != n))
            {
                PlayerPrefs.SetInt("Level" + other, 1);
                PlayerPrefs.SetInt("LevelRc" + other, 1);
            }
            Open(1);
            Run(screens.Select(screen => $"{screen}.On{n}").ToArray());
            Run("wait 5");

            Assert.Equal(1, Application.loadedLevel);
            Assert.False(Script<LevelsController>().loading.activeSelf);
            Assert.False(Script<LevelsControllerRace>().loadingPanel.activeSelf);
        }
    }

    [Fact]
    public void EachUnlockedLevelButtonPlaysItsOwnLevelInTheSceneItLoads()
    {
        foreach (int level in Enumerable.Range(2, 7))
        {
            PlayerPrefs.SetInt("Level" + level, 1);
            PlayerPrefs.SetInt("LevelRc" + level, 1);
        }
        var screens = new[] { "LevelsController", "LevelsControllerAhead", "LevelscontrollerIntimetrialGameplay", "LevelsControllerRace", "NewBehaviourScript1" };
        foreach (var screen in screens)
        {
            for (int n = 1; n <= 8; n++)
            {
                // Reset so a level number left by the previous press cannot satisfy the check.
                LevelsController.LevelNo = LevelsControllerRace.LevelNo = 0;
                Open(1);
                Run($"{screen}.On{n}", "wait 5", "wait 0.02");

                // Race screens, including NewBehaviourScript1, load scene 4 and show opponent
                // opp{n}; the others load scene 3 and show levels[n-1], and level 1 needs no saved
                // key.
                bool race = screen.Contains("Race") || screen == "NewBehaviourScript1";
                Assert.Equal(race ? 4 : 3, Application.loadedLevel);
                Assert.True(race ? Named("opp" + n).activeSelf : Script<LevelManager>().levels[n - 1].activeSelf);
            }
        }
    }
}
