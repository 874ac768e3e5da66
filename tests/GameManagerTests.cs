using UnityEngine;
using Xunit;

// The game keeps its state in statics and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameManagerTests
{
    [Fact]
    public void AwakeWritesMissingDefaultsAndDestroysASecondManager()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Levels", 5);

        var first = new GameObject("GameManager").AddComponent<GameManager>();
        var second = new GameObject("GameManager").AddComponent<GameManager>();

        Assert.True(first);
        Assert.False(second);
        Assert.Equal(5, PlayerPrefs.GetInt("Levels"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalDollers"));
        Assert.True(PlayerPrefs.HasKey("Taxi2BuyOrNot") && PlayerPrefs.HasKey("Taxi4BuyOrNot") && PlayerPrefs.HasKey("Sound"));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }
}
