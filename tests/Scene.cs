using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh install with the named level loaded empty, and builds the objects
/// it needs as a scene wires them.
/// </summary>
public abstract class Scene
{
    readonly StringWriter output = new StringWriter();

    protected Scene()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        BuildSettings.builders.Clear();
    }

    /// <summary>
    /// How many times the console shows this line.
    /// </summary>
    protected int Lines(string line)
    {
        return output.ToString().Split('\n').Count(l => l.Trim() == line);
    }

    protected static GameObject With<T>(string name) where T : Component
    {
        var thing = new GameObject(name);
        thing.AddComponent<T>();
        return thing;
    }

    protected static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }

    protected static oyunkontrol Level()
    {
        var control = new GameObject("level controller").AddComponent<oyunkontrol>();
        control.cameraobj = With<RCCCarCamera>("camera");
        control.menuobj = With<Animator>("panels");
        for (int n = 1; n <= 3; n++)
        {
            var car = With<Rigidbody>("car " + n);
            car.AddComponent<RCCCarControllerV2>().mobileController = true;
            var hit = car.AddComponent<crash>();
            hit.oyunkontrolobj = control.gameObject;
            hit.cameraobj = control.cameraobj;
            hit.impact = new AudioClip { name = "impact" };
            Set(control, "araba" + n, car);
            Set(control, "araba" + n + "transform", With<Rigidbody>("end view " + n));
        }
        foreach (var button in new[] { "gasbutton", "brakebutton", "rightbutton", "leftbutton", "handbrakebutton" })
            Set(control, button, With<RCCUIController>(button));
        return control;
    }

    /// <summary>
    /// The shutdown that a win and a fail share, on the chosen car n.
    /// </summary>
    protected static void AssertShutDown(oyunkontrol control, int n)
    {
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
    }
}
