// The host's part: plays one round of the scenes that Scenes builds, sending what a player's
// touches and the physics would send, and prints what changes.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using static Scenes;

static class Program
{
    static void Main()
    {
        // The builders must be registered before any load, because LoadLevel builds a scene only
        // from the builder it finds under the scene's name. Without this, Menu loads empty and
        // menu stays null for the calls below.
        Register();

        Application.LoadLevel("Menu");
        // Start runs on the scene's newly built scripts only during a frame, so each load needs
        // one frame before any button is pressed.
        Frame();
        Say("right, right, right, left");
        menu.sagbutton(); Frame();
        menu.sagbutton(); Frame();
        menu.sagbutton(); Frame();
        menu.solbutton(); Frame();
        Say("select car, back, select car, level 1");
        menu.selectcarbutton(); Frame();
        menu.backbutton(); Frame();
        menu.selectcarbutton(); Frame();
        menu.level1yukle(); Frame();

        // level1yukle replaced Scenes.control with the new level's objects, and the frame after it
        // ran their Start. Per LevelTests, that Start points the camera at the car chosen in the
        // menu.
        var camera = control.cameraobj.GetComponent<RCCCarCamera>();
        Console.WriteLine("camera follows " + camera.playerCar.gameObject.name);
        Say("hold the gas pedal, then release it");
        var gas = control.gasbutton.GetComponent<RCCUIController>();
        gas.OnPointerDown(new PointerEventData());
        // PartsTests sees the input at 0.75 after a quarter second held and at 1 after half a
        // second, then falling by the same steps once released. These lines therefore show it
        // climb and then drop back to 0.
        for (int i = 0; i < 4; i++) { Frame(); Console.WriteLine("gas input " + gas.input.ToString("0.0")); }
        gas.OnPointerUp(new PointerEventData());
        for (int i = 0; i < 4; i++) { Frame(); Console.WriteLine("gas input " + gas.input.ToString("0.0")); }
        var dashboard = display.GetComponent<RCCDashboardInputs>();
        // By the nearest rounding PartsTests checks, these values show as 1520 rpm and 13 km/h,
        // and gear -1 shows as R.
        dashboard.RPM = 1520.4f;
        dashboard.KMH = 12.6f;
        dashboard.Gear = -1;
        Frame();
        Console.WriteLine("dashboard: " + display.RPMLabel.text + " rpm, " + display.KMHLabel.text + " km/h, gear " + display.GearLabel.text);

        Say("in park1, then park2 as well; out of park1; back in");
        // SendMessage passes each spot's collider to the area's scripts as the physics would. Per
        // LevelTests, the finish button shows only while both park1 and park2 are inside.
        area.gameObject.SendMessage("OnTriggerStay", spot1.GetComponent<BoxCollider>()); Frame();
        area.gameObject.SendMessage("OnTriggerStay", spot2.GetComponent<BoxCollider>()); Frame();
        area.gameObject.SendMessage("OnTriggerExit", spot1.GetComponent<BoxCollider>()); Frame();
        area.gameObject.SendMessage("OnTriggerStay", spot1.GetComponent<BoxCollider>()); Frame();
        Say("finish button");
        area.car_tamambutton();
        // A full second of game time lets the shutdown timer fall due, so the next line shows the
        // camera on the end view, at distance 7 and height 2.
        Frame(1f);
        Console.WriteLine("camera at distance " + camera.distance + ", height " + camera.height + " on " + camera.playerCar.gameObject.name);
        Console.WriteLine("level2 unlocked: " + PlayerPrefs.GetInt("level2"));
        // The panel shows two seconds after the shutdown.
        Frame(2f);
        Say("stars");
        stars.starbaslat();
        Console.WriteLine("stars drawn: " + stars.starobj.GetComponent<startransform>().deger);
        // The first star shows at once, and the others follow half a second apart. Two half-second
        // frames are enough for three stars.
        Frame(0.5f);
        Frame(0.5f);
        Say("menu button");
        control.menubutton(); Frame();

        Say("level 2; the car hits the wall");
        menu.level2yukle(); Frame();
        // The wall carries the Crash tag, so this collision starts the same one-second shutdown as
        // a win, followed by the Fail panel two seconds later.
        control.araba2.SendMessage("OnCollisionEnter", new Collision(wall));
        Frame(1f);
        Frame(2f);
        stars.starbaslatfail(); Frame();
        Say("replay");
        // replaybutton reloads the current level index, and the frame runs Start again on the new
        // objects. The line below reads the rebuilt control.
        control.replaybutton(); Frame();
        Console.WriteLine("playing " + Application.loadedLevelName + " with " + control.cameraobj.GetComponent<RCCCarCamera>().playerCar.gameObject.name);
    }

    /// <summary>
    /// The default tenth of a second is a plain frame. Longer steps let the pending Invoke calls
    /// fall due.
    /// </summary>
    static void Frame(float seconds = 0.1f)
    {
        Engine.Frame(seconds);
    }

    static void Say(string step)
    {
        Console.WriteLine();
        Console.WriteLine("> " + step);
    }
}
