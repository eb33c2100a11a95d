/*
 * The tests play a level through the Scene base: empty PlayerPrefs and registered builders, then a
 * CarParking load and one quarter-second frame to run Start. Each test then drives the level by
 * direct calls and by SendMessage, the way the physics would. The tests check the choice of car
 * and camera, the finish button's dependence on both parking spots, and the shared one-second
 * shutdown before a Win or Fail panel. They also check the next level's unlock and the replay and
 * menu reloads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void StartShowsOnlyTheChosenCarAndPointsTheCameraAtIt()
    {
        // Choice 2 selects the third car.
        PlayerPrefs.SetInt("arabasec", 2);
        Application.LoadLevel("CarParking_1");
        Engine.Frame(0.25f);
        var control = Scenes.control;
        Assert.Equal(new[] { false, false, true }, new[] { control.araba1.activeSelf, control.araba2.activeSelf, control.araba3.activeSelf });
        var camera = control.cameraobj.GetComponent<RCCCarCamera>();
        Assert.Same(control.araba3.transform, camera.playerCar);
        Assert.Same(control.araba3.GetComponent<Rigidbody>(), camera.playerRigid);
    }

    [Fact]
    public void FinishButtonShowsOnlyWhileBothSpotsAreTaken()
    {
        // An unset arabasec reads as 0, so car 1 is in play.
        Application.LoadLevel("CarParking_1");
        Engine.Frame(0.25f);
        var area = Scenes.area.gameObject;
        var button = Scenes.area.parktamambutton;
        var final = area.GetComponent<Animator>();

        // One spot alone keeps the button hidden.
        area.SendMessage("OnTriggerStay", Scenes.spot1.GetComponent<BoxCollider>());
        Assert.False(button.activeSelf);
        area.SendMessage("OnTriggerStay", Scenes.spot2.GetComponent<BoxCollider>());
        Assert.True(button.activeSelf);
        Assert.True(final.GetBool("Final"));
        area.SendMessage("OnTriggerExit", Scenes.spot1.GetComponent<BoxCollider>());
        Assert.False(button.activeSelf);
        Assert.False(final.GetBool("Final"));
        area.SendMessage("OnTriggerStay", Scenes.spot1.GetComponent<BoxCollider>());
        // Leaving the wall, which is tagged neither park1 nor park2, changes nothing.
        area.SendMessage("OnTriggerExit", Scenes.wall.GetComponent<BoxCollider>());
        Assert.True(button.activeSelf);
        Assert.True(final.GetBool("Final"));
    }

    [Fact]
    public void FinishingShutsDownWinsAndUnlocksTheNextLevel()
    {
        // Choice 1 means car 2, hence n = 2 in the shutdown check below.
        PlayerPrefs.SetInt("arabasec", 1);
        Application.LoadLevel("CarParking_5");
        Engine.Frame(0.25f);
        Scenes.area.car_tamambutton();
        // These hold right after the call, before any frame runs.
        Assert.False(Scenes.area.GetComponent<BoxCollider>().enabled);
        Assert.False(Scenes.area.parktamambutton.activeSelf);
        AssertShutDownThen("Win", 2);
        // Finishing level 5 stores 1 under the next level's key.
        Assert.Equal(1, PlayerPrefs.GetInt("level6"));

        PlayerPrefs.DeleteAll();
        Application.LoadLevel("CarParking_20");
        Engine.Frame(0.25f);
        Scenes.control.winner();
        // Level 20 is the last level, so winning it leaves every key from level1 to level21 at 0.
        Assert.All(Enumerable.Range(1, 21), level => Assert.Equal(0, PlayerPrefs.GetInt("level" + level)));
    }

    [Fact]
    public void HittingACrashWallFailsAfterTheSameShutdown()
    {
        Application.LoadLevel("CarParking_1");
        Engine.Frame(0.25f);
        var car = Scenes.control.araba1;
        // spot 1 has no Crash tag, so even a full second later nothing has shut down and no sound
        // has played.
        car.SendMessage("OnCollisionEnter", new Collision(Scenes.spot1));
        Engine.Frame(1f);
        Assert.True(Scenes.control.gasbutton.activeSelf);
        Assert.Equal(0, Lines("car 1: sound impact"));

        // The impact sound plays at once; the shutdown and Fail panel follow on the same timing as
        // a win, on car 1 because no choice was saved.
        car.SendMessage("OnCollisionEnter", new Collision(Scenes.wall));
        Assert.Equal(1, Lines("car 1: sound impact"));
        AssertShutDownThen("Fail", 1);
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));
    }

    [Fact]
    public void ReplayReloadsTheLevelAndMenuLoadsTheMenu()
    {
        Application.LoadLevel("CarParking_3");
        Engine.Frame(0.25f);
        // The choice changes after Start has run. Only the reload's new Start can move the camera
        // onto car 3.
        PlayerPrefs.SetInt("arabasec", 2);
        Scenes.control.replaybutton();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("CarParking_3", Application.loadedLevelName);
        Engine.Frame(0.25f);
        Assert.Same(Scenes.control.araba3.transform, Scenes.control.cameraobj.GetComponent<RCCCarCamera>().playerCar);
        Scenes.control.menubutton();
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
