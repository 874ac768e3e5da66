using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics and PlayerPrefs, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved preferences and plays through the console player, as a person
/// would at the console.
/// </summary>
public abstract class GameTest
{
    protected Player game;

    protected GameTest() => PlayerPrefs.DeleteAll();

    /// <summary>Starts the player and loads the scene, as its scripts would; an empty line starts it.</summary>
    protected string Open(int scene)
    {
        game = new Player();
        if (scene > 0)
            Application.LoadLevel(scene);
        return game.Run("");
    }

    protected string Run(params string[] lines) => string.Concat(lines.Select(game.Run));

    protected T Script<T>() where T : Component => (T)game.Find(typeof(T).Name);

    protected static GameObject Named(string name) => Engine.Objects.First(o => o.name == name);

    protected static bool[] Shown(GameObject[] objects, int count) => objects.Take(count).Select(o => o.activeSelf).ToArray();

    protected static int Count(string output, string line) => output.Split('\n').Count(l => l.Trim() == line);
}
