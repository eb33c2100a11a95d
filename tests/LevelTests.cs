using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void StartShowsOnlyTheChosenCarAndPointsTheCameraAtIt()
    {
        PlayerPrefs.SetInt("arabasec", 2);
        Application.LoadLevel("CarParking_1");
        var control = Level();
        Engine.Frame(0.25f);
        Assert.Equal(new[] { false, false, true }, new[] { control.araba1.activeSelf, control.araba2.activeSelf, control.araba3.activeSelf });
        var camera = control.cameraobj.GetComponent<RCCCarCamera>();
        Assert.Same(control.araba3.transform, camera.playerCar);
        Assert.Same(control.araba3.GetComponent<Rigidbody>(), camera.playerRigid);
    }

    static park Park(oyunkontrol control)
    {
        var area = new GameObject("parking area").AddComponent<park>();
        area.gameObject.AddComponent<Animator>();
        area.gameObject.AddComponent<BoxCollider>();
        area.parktamambutton = new GameObject("finish button");
        area.oyunkontrolobj = control?.gameObject;
        return area;
    }

    [Fact]
    public void FinishButtonShowsOnlyWhileBothSpotsAreTaken()
    {
        Application.LoadLevel("CarParking_1");
        var area = Park(null);
        var final = area.GetComponent<Animator>();
        Engine.Frame(0.25f);
        var spot1 = With<BoxCollider>("spot 1").GetComponent<BoxCollider>();
        spot1.tag = "park1";
        var spot2 = With<BoxCollider>("spot 2").GetComponent<BoxCollider>();
        spot2.tag = "park2";
        var other = With<BoxCollider>("kerb").GetComponent<BoxCollider>();

        area.gameObject.SendMessage("OnTriggerStay", spot1);
        Assert.False(area.parktamambutton.activeSelf);
        area.gameObject.SendMessage("OnTriggerStay", spot2);
        Assert.True(area.parktamambutton.activeSelf);
        Assert.True(final.GetBool("Final"));
        area.gameObject.SendMessage("OnTriggerExit", spot1);
        Assert.False(area.parktamambutton.activeSelf);
        Assert.False(final.GetBool("Final"));
        area.gameObject.SendMessage("OnTriggerStay", spot1);
        area.gameObject.SendMessage("OnTriggerExit", other);
        Assert.True(area.parktamambutton.activeSelf);
        Assert.True(final.GetBool("Final"));
    }

    [Fact]
    public void FinishingShutsDownWinsAndUnlocksTheNextLevel()
    {
        PlayerPrefs.SetInt("arabasec", 1);
        Application.LoadLevel("CarParking_5");
        var control = Level();
        var area = Park(control);
        Engine.Frame(0.25f);
        area.car_tamambutton();
        Assert.False(area.GetComponent<BoxCollider>().enabled);
        Assert.False(area.parktamambutton.activeSelf);
        Engine.Frame(0.75f);
        Assert.True(control.gasbutton.activeSelf);
        Engine.Frame(0.25f);
        AssertShutDown(control, 2);
        Assert.Equal(1, PlayerPrefs.GetInt("level6"));
        Engine.Frame(1.75f);
        Assert.False(control.menuobj.GetComponent<Animator>().GetBool("Win"));
        Engine.Frame(0.25f);
        Assert.True(control.menuobj.GetComponent<Animator>().GetBool("Win"));

        PlayerPrefs.DeleteAll();
        Application.LoadLevel("CarParking_20");
        control = Level();
        Engine.Frame(0.25f);
        control.winner();
        Assert.All(Enumerable.Range(1, 21), level => Assert.Equal(0, PlayerPrefs.GetInt("level" + level)));
    }

    [Fact]
    public void HittingACrashWallFailsAfterTheSameShutdown()
    {
        Application.LoadLevel("CarParking_1");
        var control = Level();
        var kerb = new GameObject("kerb");
        var wall = new GameObject("wall");
        wall.tag = "Crash";
        Engine.Frame(0.25f);

        control.araba1.SendMessage("OnCollisionEnter", new Collision(kerb));
        Engine.Frame(1f);
        Assert.True(control.gasbutton.activeSelf);
        Assert.Equal(0, Lines("car 1: sound impact"));

        control.araba1.SendMessage("OnCollisionEnter", new Collision(wall));
        Assert.Equal(1, Lines("car 1: sound impact"));
        Engine.Frame(0.75f);
        Assert.True(control.gasbutton.activeSelf);
        Engine.Frame(0.25f);
        AssertShutDown(control, 1);
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));
        Engine.Frame(1.75f);
        Assert.False(control.menuobj.GetComponent<Animator>().GetBool("Fail"));
        Engine.Frame(0.25f);
        Assert.True(control.menuobj.GetComponent<Animator>().GetBool("Fail"));
    }

    [Fact]
    public void ReplayReloadsTheLevelAndMenuLoadsTheMenu()
    {
        oyunkontrol control = null;
        UnityEngine.SceneManagement.BuildSettings.builders["CarParking_3"] = () => control = Level();
        Application.LoadLevel("CarParking_3");
        Engine.Frame(0.25f);
        PlayerPrefs.SetInt("arabasec", 2);
        control.replaybutton();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("CarParking_3", Application.loadedLevelName);
        Engine.Frame(0.25f);
        Assert.Same(control.araba3.transform, control.cameraobj.GetComponent<RCCCarCamera>().playerCar);
        control.menubutton();
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
