// The start: a console player that does Unity's part for the game's scripts on the stand-in engine.
// It builds each scene from code when the engine loads it, fills the scripts' fields as the
// Inspector would, runs frames of 0.02 s and turns input lines into button presses, triggers,
// collisions, keys and waits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
    public const float FrameLength = 0.02f;

    static readonly Type[] InGame =
    {
        typeof(DesertPlayUI), typeof(GameUIController), typeof(CameraChanger), typeof(CameraSwitches), typeof(ControlsOption),
        typeof(csLightControl), typeof(RotateWithSteering), typeof(DestroyEffect),
    };

    static readonly Type[][] Scenes =
    {
        new[] { typeof(MoveToMainMenu), typeof(AdmobRun), typeof(MoveTruck) },
        new[]
        {
            typeof(GameManager), typeof(MainUI), typeof(MainMenuScore), typeof(RemoveAdsButtonHide), typeof(LevelsController),
            typeof(LevelsControllerAhead), typeof(LevelscontrollerIntimetrialGameplay), typeof(LevelsControllerRace),
            typeof(NewBehaviourScript1), typeof(cameraRotator),
        },
        new[] { typeof(GetEnvironment), typeof(GetEndlessTRuck), typeof(RemoveNativeEndless), typeof(DestroyTraffic), typeof(ChangeSkybox) },
        new[] { typeof(LevelManager), typeof(LevelCompleted) },
        new[] { typeof(LevelManagerRace), typeof(RaceWin) },
    };

    /// <summary>GameObject fields that the scene shows from the start; every other one starts hidden.</summary>
    static readonly string[] ShownFromStart = { "MainPanel", "Fence", "RccCanvass" };

    /// <summary>Objects of the scene that fields with these names (any case) are wired to.</summary>
    readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
    readonly List<GameObject> trucks = new List<GameObject>();
    Dictionary<GameObject, bool> reported = new Dictionary<GameObject, bool>();
    bool loaded;

    public static void Main()
    {
        var player = new Player();
        Console.Write(player.Run(""));
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.Write(player.Run(line));
    }

    /// <summary>Starts the game at scene 0, as Unity does on launch.</summary>
    public Player()
    {
        Engine.Reset();
        Engine.SceneLoader = Build;
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Runs one input line and returns what the game printed, then the objects whose active state
    /// changed (+shown, -hidden) or that were destroyed (~name).
    /// </summary>
    public string Run(string line)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            Execute(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // As in Unity, a loaded scene's scripts start before input reaches them.
            if (loaded)
                Frame();
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
        finally
        {
            Console.SetOut(console);
        }
        output.Write(Changes(false));
        Mark();
        return output.ToString();
    }

    void Execute(string[] words)
    {
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "wait":
                for (int frames = (int)Math.Round(Number(words[1]) / FrameLength); frames > 0; frames--)
                    Frame();
                return;
            case "enter":
            case "hit":
                var target = Find(words[1]).gameObject;
                var other = GameObject.FindGameObjectWithTag(words[2]) ?? throw new ArgumentException("no active object tagged " + words[2]);
                if (words[0] == "hit")
                {
                    target.SendMessage("OnCollisionEnter", new Collision(other));
                    return;
                }
                other.transform.position = target.transform.position + new Vector3(words.Length > 3 ? Number(words[3]) : 0, 0, 0);
                target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
                return;
            case "key":
                Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
                return;
            case "speed":
                var truck = GameObject.FindGameObjectWithTag("Truck") ?? throw new ArgumentException("no active truck");
                truck.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, Number(words[1]));
                truck.GetComponent<RCCCarControllerV2>().speed = Number(words[1]);
                return;
            case "show":
                Show(words.Length > 1 ? words[1] : null);
                return;
        }
        var call = words[0].Split('.');
        if (call.Length != 2)
            throw new ArgumentException("unknown line: " + string.Join(' ', words));
        var script = Find(call[0]);
        var method = script.GetType().GetMethod(call[1], BindingFlags.Instance | BindingFlags.Public)
            ?? throw new ArgumentException("no public method " + words[0]);
        var args = words.Skip(1).Select(bool.Parse).Cast<object>().ToArray();
        method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    void Frame()
    {
        loaded = false;
        Engine.Frame(FrameLength);
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>The script of that class in the loaded scene (or kept from an earlier one), on an active object first.</summary>
    public Component Find(string className) =>
        Engine.Objects.OrderBy(o => !o.activeSelf).SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == className)
        ?? throw new ArgumentException("no " + className + " in scene " + Application.loadedLevel);

    void Show(string name)
    {
        if (name == null)
        {
            Console.WriteLine($"scene {Application.loadedLevel}, skybox {RenderSettings.skybox?.name ?? "none"}, volume {AudioListener.volume}");
            foreach (var pref in PlayerPrefs.All)
                Console.WriteLine($"pref {pref.Key} = {pref.Value}");
            foreach (var text in Engine.Objects.Select(o => o.GetComponent<Text>()).Where(t => t))
                Console.WriteLine($"text {text.gameObject.name} = {text.text}");
            return;
        }
        foreach (var go in Engine.Objects.Where(o => o.name == name))
        {
            Console.WriteLine($"{name} {(go.activeSelf ? "active" : "inactive")} at {go.transform.position} rotation {go.transform.rotation}");
            foreach (var component in go.GetComponents<Component>().Where(c => c is not Transform))
            {
                var fields = component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
                    .Where(f => f.DeclaringType != typeof(UnityEngine.Object))
                    .Select(f => f.Name + "=" + Describe(f.GetValue(component)));
                Console.WriteLine($"  {component.GetType().Name}: {string.Join(", ", fields)}");
            }
        }
    }

    static string Describe(object value) => value switch
    {
        null => "null",
        Text text => text.text,
        UnityEngine.Object obj => obj ? obj.name : "destroyed",
        Array array => "[" + string.Join(", ", array.Cast<object>().Select(Describe)) + "]",
        _ => value.ToString(),
    };

    string Changes(bool unloading)
    {
        var changes = new List<string>();
        foreach (var (go, wasActive) in reported)
        {
            if (!go && !unloading)
                changes.Add("~" + go.name);
            else if (go.activeSelf != wasActive)
                changes.Add((go.activeSelf ? "+" : "-") + go.name);
        }
        return changes.Count == 0 ? "" : string.Join(' ', changes) + Environment.NewLine;
    }

    void Mark() => reported = Engine.Objects.ToDictionary(o => o, o => o.activeSelf);

    /// <summary>Builds the scene of a build index, as Unity's scene loading does, then wakes its scripts.</summary>
    void Build(int scene)
    {
        Console.Write(Changes(true));
        Console.WriteLine("scene " + scene);
        named.Clear();
        trucks.Clear();
        loaded = true;
        if (scene >= 2)
        {
            for (int i = 1; i <= 5; i++)
            {
                var truck = Make("Truck" + i, "Truck", false, typeof(Rigidbody), typeof(Collider), typeof(RCCCarControllerV2));
                named[i == 1 ? "player" : "player" + i] = truck;
                trucks.Add(truck);
            }
            foreach (var truck in trucks)
            {
                Fill(truck.AddComponent<GetSpeedDigital>());
                Fill(truck.AddComponent<IncreaseFlameWithSpeed>());
                if (scene == 2)
                {
                    // Each truck carries its own near-miss trigger, which reads that truck's speed.
                    var nearMiss = truck.AddComponent<PlusDetection>();
                    Fill(nearMiss);
                    nearMiss.player = truck;
                }
            }
        }
        if (scene == 2)
        {
            for (int i = 1; i <= 2; i++)
                Make("Traffic" + i, "Traffic", true, typeof(Movetraffic), typeof(Collider)).transform.position = new Vector3(10 * i, 0, 0);
        }
        if (scene == 3)
            Make("timetrialScriptDestroy", "Untagged", true, typeof(TimeTrialScript));
        for (int i = 1; scene >= 3 && i <= 8; i++)
        {
            Make("pos" + i, "pos" + i, true).transform.position = new Vector3(100 * i, 0, 0);
            if (scene == 4)
            {
                Make("Opppos" + i, "Opppos" + i, true).transform.position = new Vector3(100 * i, 0, 10);
                Make("opp" + i, "Opponent", false, typeof(Collider));
            }
        }

        var scripts = new List<GameObject>();
        foreach (var type in Scenes[scene].Concat(scene >= 2 ? InGame : Type.EmptyTypes))
        {
            var go = Make(type.Name, "Untagged", false);
            Fill(go.AddComponent(type));
            scripts.Add(go);
        }
        foreach (var go in scripts)
        {
            if (go.GetComponent<cameraRotator>())
                go.transform.position = new Vector3(0, 5, -20);
            if (go.GetComponent<RotateWithSteering>() is RotateWithSteering steering)
                steering.SteeringGameObject.transform.rotation = Quaternion.AngleAxis(30, new Vector3(0, 0, 1));
            go.SetActive(true);
        }
        Mark();
    }

    GameObject Make(string name, string tag, bool active, params Type[] components)
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        foreach (var type in components)
            go.AddComponent(type);
        named[name] = go;
        return go;
    }

    /// <summary>Fills the script's public fields as the Inspector would, before its Awake.</summary>
    void Fill(Component script)
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            string name = field.Name;
            if (field.FieldType == typeof(GameObject))
                field.SetValue(script, named.TryGetValue(name, out var go) ? go : Make(name, "Untagged", ShownFromStart.Contains(name)));
            else if (field.FieldType == typeof(GameObject[]) && (name == "player" || name == "Trucks"))
                field.SetValue(script, trucks.ToArray());
            else if (field.FieldType == typeof(GameObject[]) && name == "flame")
                field.SetValue(script, Enumerable.Range(0, 3).Select(i => Make($"flame[{i}]", "Untagged", false, typeof(ParticleEmitter))).ToArray());
            else if (field.FieldType == typeof(GameObject[]))
                field.SetValue(script, Enumerable.Range(0, 9).Select(i => Make($"{name}[{i}]", "Untagged", Shown(name, i))).ToArray());
            else if (field.FieldType == typeof(Text))
                field.SetValue(script, Make(name, "Untagged", false, typeof(Text)).GetComponent<Text>());
            else if (field.FieldType == typeof(Text[]))
                field.SetValue(script, Enumerable.Range(0, 9).Select(i => Make($"{name}[{i}]", "Untagged", false, typeof(Text)).GetComponent<Text>()).ToArray());
            else if (field.FieldType == typeof(Light))
                field.SetValue(script, Make(name, "Untagged", false, typeof(Light)).GetComponent<Light>());
            else if (field.FieldType == typeof(Material))
                field.SetValue(script, new Material { name = name });
        }
    }

    /// <summary>Lock entries and the first camera of each camera array are shown from the start.</summary>
    static bool Shown(string array, int index) => array.EndsWith("locks") || (array.StartsWith("cams") && index == 0);
}
