using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh install, with the scenes as the example builds them. Frames are
/// whole quarters of a second, so game time adds up exactly.
/// </summary>
public abstract class Scene
{
    readonly StringWriter output = new StringWriter();

    protected Scene()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Scenes.Register();
    }

    /// <summary>
    /// How many times the console shows this line.
    /// </summary>
    protected int Lines(string line)
    {
        return output.ToString().Split('\n').Count(l => l.Trim() == line);
    }

    /// <summary>
    /// One second on, the shutdown that a win and a fail share, on the chosen car n; two seconds
    /// after that, the panel.
    /// </summary>
    protected static void AssertShutDownThen(string panel, int n)
    {
        var control = Scenes.control;
        Engine.Frame(0.75f);
        Assert.True(control.gasbutton.activeSelf);
        Engine.Frame(0.25f);
        foreach (var button in new[] { control.gasbutton, control.brakebutton, control.rightbutton, control.leftbutton, control.handbrakebutton })
            Assert.False(button.activeSelf);
        var camera = control.cameraobj.GetComponent<RCCCarCamera>();
        var end = (GameObject)typeof(oyunkontrol).GetField("araba" + n + "transform").GetValue(control);
        var car = (GameObject)typeof(oyunkontrol).GetField("araba" + n).GetValue(control);
        Assert.Equal(7f, camera.distance);
        Assert.Equal(2f, camera.height);
        Assert.Same(end.transform, camera.playerCar);
        Assert.Same(end.GetComponent<Rigidbody>(), camera.playerRigid);
        Assert.False(car.GetComponent<RCCCarControllerV2>().mobileController);
        var panels = control.menuobj.GetComponent<Animator>();
        Engine.Frame(1.75f);
        Assert.False(panels.GetBool(panel));
        Engine.Frame(0.25f);
        Assert.True(panels.GetBool(panel));
    }
}
