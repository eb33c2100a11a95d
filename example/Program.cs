// The host's part: builds the scenes' objects from the real components, wired as a scene wires
// them, and plays one round, sending what a player's touches and the physics would send.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static menukontrol menu;
    static oyunkontrol control;
    static park area;
    static GameObject spot1, spot2, wall;
    static starcekilcek stars;
    static RCCDashboardInputs dashboard;
    static RCCUIDashboardDisplay display;

    static void Main()
    {
        BuildSettings.builders["Menu"] = Menu;
        for (int level = 1; level <= 20; level++)
            BuildSettings.builders["CarParking_" + level] = Level;

        Application.LoadLevel("Menu");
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

        var camera = control.cameraobj.GetComponent<RCCCarCamera>();
        Console.WriteLine("camera follows " + camera.playerCar.gameObject.name);
        Say("hold the gas pedal, then release it");
        var gas = control.gasbutton.GetComponent<RCCUIController>();
        gas.OnPointerDown(new PointerEventData());
        for (int i = 0; i < 4; i++) { Frame(); Console.WriteLine("gas input " + gas.input.ToString("0.0")); }
        gas.OnPointerUp(new PointerEventData());
        for (int i = 0; i < 4; i++) { Frame(); Console.WriteLine("gas input " + gas.input.ToString("0.0")); }
        dashboard.RPM = 1520.4f;
        dashboard.KMH = 12.6f;
        dashboard.Gear = -1;
        Frame();
        Console.WriteLine("dashboard: " + display.RPMLabel.text + " rpm, " + display.KMHLabel.text + " km/h, gear " + display.GearLabel.text);

        Say("in park1, then park2 as well; out of park1; back in");
        area.gameObject.SendMessage("OnTriggerStay", spot1.GetComponent<BoxCollider>()); Frame();
        area.gameObject.SendMessage("OnTriggerStay", spot2.GetComponent<BoxCollider>()); Frame();
        area.gameObject.SendMessage("OnTriggerExit", spot1.GetComponent<BoxCollider>()); Frame();
        area.gameObject.SendMessage("OnTriggerStay", spot1.GetComponent<BoxCollider>()); Frame();
        Say("finish button");
        area.car_tamambutton();
        Frame(1f);
        Console.WriteLine("camera at distance " + camera.distance + ", height " + camera.height + " on " + camera.playerCar.gameObject.name);
        Console.WriteLine("level2 unlocked: " + PlayerPrefs.GetInt("level2"));
        Frame(2f);
        Say("stars");
        stars.starbaslat();
        Console.WriteLine("stars drawn: " + stars.starobj.GetComponent<startransform>().deger);
        Frame(0.5f);
        Frame(0.5f);
        Say("menu button");
        control.menubutton(); Frame();

        Say("level 2; the car hits the wall");
        menu.level2yukle(); Frame();
        control.araba2.SendMessage("OnCollisionEnter", new Collision(wall));
        Frame(1f);
        Frame(2f);
        stars.starbaslatfail(); Frame();
        Say("replay");
        control.replaybutton(); Frame();
        Console.WriteLine("playing " + Application.loadedLevelName + " with " + control.cameraobj.GetComponent<RCCCarCamera>().playerCar.gameObject.name);
    }

    static void Frame(float seconds = 0.1f)
    {
        Engine.Frame(seconds);
    }

    static void Say(string step)
    {
        Console.WriteLine();
        Console.WriteLine("> " + step);
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static GameObject With<T>(string name) where T : Component
    {
        var thing = new GameObject(name);
        thing.AddComponent<T>();
        return thing;
    }

    /// <summary>
    /// Sets a public field by name, as the inspector's saved values are set.
    /// </summary>
    static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }

    static void Menu()
    {
        menu = new GameObject("menu controller").AddComponent<menukontrol>();
        menu.impact = Clip("click");
        menu.araba1 = new GameObject("car 1");
        menu.araba2 = new GameObject("car 2");
        menu.araba3 = new GameObject("car 3");
        menu.menuobj = With<Animator>("menu");
        for (int level = 2; level <= 20; level++)
            Set(menu, "l" + level, new GameObject("lock " + level));
        menu.loading = new GameObject("loading");
        new GameObject("ads").AddComponent<reklam>();
    }

    static void Level()
    {
        control = new GameObject("level controller").AddComponent<oyunkontrol>();
        control.cameraobj = With<RCCCarCamera>("camera");
        control.menuobj = With<Animator>("panels");
        for (int n = 1; n <= 3; n++)
        {
            var car = With<Rigidbody>("car " + n);
            car.AddComponent<RCCCarControllerV2>().mobileController = true;
            var hit = car.AddComponent<crash>();
            hit.oyunkontrolobj = control.gameObject;
            hit.cameraobj = control.cameraobj;
            hit.impact = Clip("impact");
            Set(control, "araba" + n, car);
            Set(control, "araba" + n + "transform", With<Rigidbody>("end view " + n));
        }
        control.gasbutton = With<RCCUIController>("gas pedal");
        control.brakebutton = With<RCCUIController>("brake pedal");
        control.rightbutton = With<RCCUIController>("right button");
        control.leftbutton = With<RCCUIController>("left button");
        control.handbrakebutton = With<RCCUIController>("handbrake button");

        area = new GameObject("parking area").AddComponent<park>();
        area.gameObject.AddComponent<Animator>();
        area.gameObject.AddComponent<BoxCollider>();
        area.parktamambutton = new GameObject("finish button");
        area.oyunkontrolobj = control.gameObject;
        spot1 = With<BoxCollider>("spot 1");
        spot1.tag = "park1";
        spot2 = With<BoxCollider>("spot 2");
        spot2.tag = "park2";
        wall = With<BoxCollider>("wall");
        wall.tag = "Crash";

        var panel = new GameObject("star panel").AddComponent<startransform>();
        panel.star1 = new GameObject("star 1");
        panel.star2 = new GameObject("star 2");
        panel.star3 = new GameObject("star 3");
        panel.impact = Clip("star");
        stars = new GameObject("star caller").AddComponent<starcekilcek>();
        stars.starobj = panel.gameObject;

        display = new GameObject("dashboard").AddComponent<RCCUIDashboardDisplay>();
        dashboard = display.GetComponent<RCCDashboardInputs>();
        display.RPMLabel = new GameObject("rpm label").AddComponent<Text>();
        display.KMHLabel = new GameObject("speed label").AddComponent<Text>();
        display.GearLabel = new GameObject("gear label").AddComponent<Text>();
        new GameObject("ads").AddComponent<reklamlar>();
    }
}
