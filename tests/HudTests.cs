/*
 * Drives the play scenes through the console player and checks the HUD scripts against console
 * input: speed readout, flames, camera cycling, steering mode, pause, light fade, effect removal,
 * skybox trigger and the menu camera orbit. Drive picks truck 1 and level 1 before the scene
 * opens, and each test then reads script fields back after its commands.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : GameTest
{
    void Drive(int scene)
    {
        PlayerPrefs.SetInt("T", 1);
        LevelsController.LevelNo = 1;
        Open(scene);
    }

    [Fact]
    public void SpeedReadoutShowsTheControllersSpeedRoundedAndCappedAt300()
    {
        Drive(3);
        var readout = Named("Truck1").GetComponent<GetSpeedDigital>().speed;
        // 87.6 rounds to 88 and 301 is clipped to 300; the short wait lets the readout update
        // before its text is read.
        Run("speed 87.6", "wait 0.02");
        Assert.Equal("88", readout.text);
        Run("speed 301", "wait 0.02");
        Assert.Equal("300", readout.text);
    }

    [Fact]
    public void FlamesRunAtFiveTenOrTwentyByTheSpeedBand()
    {
        Drive(2);
        var flames = Named("Truck1").GetComponent<IncreaseFlameWithSpeed>().flame;
        // Below 20 gives 5, above 20 up to and including 80 gives 10, and above 80 gives 20;
        // exactly 20 keeps the last value, so it reads 5 after 19.9 but 10 after 20.1.
        foreach (var (speed, flame) in new[] { (19.9f, 5), (20f, 5), (80f, 10), (80.1f, 20), (20.1f, 10), (20f, 10) })
        {
            Run(FormattableString.Invariant($"speed {speed}"), "wait 0.02");
            Assert.All(flames, f => Assert.Equal(new Vector3(0, 0, flame), f.GetComponent<ParticleEmitter>().localVelocity));
        }
    }

    [Fact]
    public void EachCameraPressHidesTheCurrentCameraAndShowsTheNextOfTheChosenTrucksArray()
    {
        Drive(3);
        foreach (var (script, cycler) in new (string, Component)[] { ("CameraChanger", Script<CameraChanger>()), ("CameraSwitches", Script<CameraSwitches>()) })
        {
            var arrays = new[] { "camsT1", "camsT2", "cams", "camsT3", "camsNT2" }
                .Select(name => (GameObject[])cycler.GetType().GetField(name).GetValue(cycler)).ToArray();
            for (int t = 1; t <= 5; t++)
            {
                PlayerPrefs.SetInt("T", t);
                for (int press = 1; press <= 4; press++)
                {
                    Run(script + ".buttonPress");
                    // Array index t-1 belongs to truck t. After press p only that array moves,
                    // showing camera p % 4, so the fourth press wraps back to camera 0; every
                    // other array keeps camera 0 shown.
                    for (int a = 0; a < 5; a++)
                        Assert.Equal(Enumerable.Range(0, 4).Select(i => i == (a == t - 1 ? press % 4 : 0)).ToArray(), Shown(arrays[a], 4));
                }
            }
        }

        // T is still 5 from the loop, so camsNT2 reaches camera 1; after the restart one press
        // shows camera 1 again, not 2, so the cycle starts over.
        Run("CameraChanger.buttonPress", "CameraSwitches.buttonPress", "GameUIController.onRestart", "wait 0.02");
        Run("CameraChanger.buttonPress", "CameraSwitches.buttonPress");
        Assert.Equal(new[] { false, true, false, false }, Shown(Script<CameraChanger>().camsNT2, 4));
        Assert.Equal(new[] { false, true, false, false }, Shown(Script<CameraSwitches>().camsNT2, 4));
    }

    [Fact]
    public void SteeringModeCyclesEveryTrucksControllerOffWheelAccelerometer()
    {
        Drive(3);
        var controllers = Script<ControlsOption>().player.Select(p => p.GetComponent<RCCCarControllerV2>()).ToArray();
        Assert.Equal(5, controllers.Length);
        foreach (var c in controllers)
            c.useAccelerometerForSteer = c.steeringWheelControl = true;
        // Both flags were set true, yet the first press turns both off, so the mode follows its
        // own off, wheel, accelerometer cycle on all five trucks rather than toggling the flags.
        foreach (var (accelerometer, wheel) in new[] { (false, false), (false, true), (true, false), (false, false) })
        {
            Run("ControlsOption.onButtonPress");
            Assert.All(controllers, c => Assert.Equal((accelerometer, wheel), (c.useAccelerometerForSteer, c.steeringWheelControl)));
        }
    }

    [Fact]
    public void PauseMutesWithAnAdResumeUnmutesHomeAndRestartLoad()
    {
        Drive(2);
        var pause = Script<DesertPlayUI>().PausePanel;
        var output = Run("DesertPlayUI.onPause");
        Assert.Equal(1, Count(output, "ad: StartApp showAd"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(pause.activeSelf);
        Run("DesertPlayUI.onResume");
        Assert.Equal(1, AudioListener.volume);
        Assert.False(pause.activeSelf);

        // Restart from pause reloads scene 2 once and unmutes; home returns to scene 1, also
        // unmuted.
        Assert.Equal(1, Count(Run("DesertPlayUI.onPause", "DesertPlayUI.onRestart"), "scene 2"));
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Count(Run("GameUIController.onRestart"), "scene 2"));
        Run("DesertPlayUI.onPause", "DesertPlayUI.onHome");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void LightFadesAfterItsDelayKeysRemoveTheEffectAndObjectsTurn()
    {
        Drive(2);
        var light = Script<csLightControl>()._lihgt;
        // Full intensity through 0.46 s, near half at 0.96 s, and zero, not below, by 1.56 s.
        Run("wait 0.46");
        Assert.Equal(1, light.intensity);
        Run("wait 0.5");
        Assert.Equal(0.5, light.intensity, 1);
        Run("wait 0.6");
        Assert.Equal(0, light.intensity);

        Assert.Equal(Script<RotateWithSteering>().SteeringGameObject.transform.rotation, Script<RotateWithSteering>().transform.rotation);
        Assert.DoesNotContain("~DestroyEffect", Run("wait 0.02"));
        Assert.Contains("~DestroyEffect", Run("key X", "wait 0.02"));

        Run("enter ChangeSkybox Truck");
        Assert.Same(Script<ChangeSkybox>().skybox, RenderSettings.skybox);

        // After 0.98 s the menu camera sits at angle π/9 on a radius-20 circle at height 5.
        Open(1);
        var camera = Script<cameraRotator>().transform;
        Run("wait 0.98");
        Assert.Equal(-20 * Math.Sin(Math.PI / 9), camera.position.x, 2);
        Assert.Equal(-20 * Math.Cos(Math.PI / 9), camera.position.z, 2);
        Assert.Equal(5, camera.position.y, 3);
    }
}
