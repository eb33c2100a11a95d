// The scenes' objects, built from the real components and wired as each scene wires them; the
// builders are registered by scene name, as the build settings list them.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// These fields hold the objects of the scene built most recently. Loading the other scene leaves
/// its fields pointing at objects that are no longer in Engine.objects and no longer get frames.
/// </summary>
public static class Scenes
{
    public static menukontrol menu;
    public static oyunkontrol control;
    public static park area;
    public static GameObject spot1, spot2, wall;
    public static starcekilcek stars;
    public static RCCUIDashboardDisplay display;

    public static void Register()
    {
        // All twenty CarParking scenes share one builder, so each level has the same objects; only
        // loadedLevel tells them apart. Registering again only overwrites the same keys, which the
        // tests do before each test.
        BuildSettings.builders["Menu"] = Menu;
        for (int level = 1; level <= 20; level++)
            BuildSettings.builders["CarParking_" + level] = Level;
    }

    static AudioClip Clip(string name)
    {
        // The name is what AudioSource.PlayOneShot prints after "sound", and the tests count those
        // lines.
        return new AudioClip { name = name };
    }

    /// <summary>
    /// AddComponent first adds whatever T requires. The GameObject is returned, not the component.
    /// </summary>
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
        // GetField finds only a public instance field, and a wrong name leaves it null, so the
        // call throws. This is how the numbered fields l2 to l20, arabaN and arabaNtransform are
        // filled.
        script.GetType().GetField(field).SetValue(script, value);
    }

    static void Menu()
    {
        // The GameObject constructor adds each object to Engine.objects, which LoadLevel cleared
        // just before calling this builder. Everything built here therefore belongs to the Menu
        // scene.
        menu = new GameObject("menu controller").AddComponent<menukontrol>();
        menu.impact = Clip("click");
        menu.araba1 = new GameObject("car 1");
        menu.araba2 = new GameObject("car 2");
        menu.araba3 = new GameObject("car 3");
        // MenuTests reads the Level bool on this Animator.
        menu.menuobj = With<Animator>("menu");
        // Locks are built only for levels 2 to 20; level 1 has none.
        for (int level = 2; level <= 20; level++)
            Set(menu, "l" + level, new GameObject("lock " + level));
        menu.loading = new GameObject("loading");
        // PartsTests expects one interstitial from this script when the menu starts.
        new GameObject("ads").AddComponent<reklam>();
    }

    static void Level()
    {
        control = new GameObject("level controller").AddComponent<oyunkontrol>();
        control.cameraobj = With<RCCCarCamera>("camera");
        control.menuobj = With<Animator>("panels");
        // Per LevelTests, choice 0, 1 or 2 puts the camera on car 1, 2 or 3, and the same n
        // selects the end view used at shutdown.
        for (int n = 1; n <= 3; n++)
        {
            // The Rigidbody is what the camera's playerRigid is set to.
            var car = With<Rigidbody>("car " + n);
            // The shutdown asserts that this flag is false afterwards, so it starts true.
            car.AddComponent<RCCCarControllerV2>().mobileController = true;
            // Each car gets its own crash script, wired to the level controller and the camera.
            // The impact clip prints as "car n: sound impact".
            var hit = car.AddComponent<crash>();
            hit.oyunkontrolobj = control.gameObject;
            hit.cameraobj = control.cameraobj;
            hit.impact = Clip("impact");
            Set(control, "araba" + n, car);
            // The end views have Rigidbodies too, because the shutdown moves both the camera's car
            // and its rigidbody onto them.
            Set(control, "araba" + n + "transform", With<Rigidbody>("end view " + n));
        }
        // The shutdown hides all five of these buttons.
        control.gasbutton = With<RCCUIController>("gas pedal");
        control.brakebutton = With<RCCUIController>("brake pedal");
        control.rightbutton = With<RCCUIController>("right button");
        control.leftbutton = With<RCCUIController>("left button");
        control.handbrakebutton = With<RCCUIController>("handbrake button");

        area = new GameObject("parking area").AddComponent<park>();
        // The tests read the Final bool on this Animator, and finishing disables this BoxCollider.
        area.gameObject.AddComponent<Animator>();
        area.gameObject.AddComponent<BoxCollider>();
        area.parktamambutton = new GameObject("finish button");
        area.oyunkontrolobj = control.gameObject;
        spot1 = With<BoxCollider>("spot 1");
        // The tags decide the outcome: a collision with spot 1 does nothing, while the wall's
        // Crash tag fails the level.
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
        // starbaslat and starbaslatfail act on the panel through this reference.
        stars.starobj = panel.gameObject;

        display = new GameObject("dashboard").AddComponent<RCCUIDashboardDisplay>();
        display.RPMLabel = new GameObject("rpm label").AddComponent<Text>();
        display.KMHLabel = new GameObject("speed label").AddComponent<Text>();
        display.GearLabel = new GameObject("gear label").AddComponent<Text>();
        // A second ad script, started once in every level, adds the level's interstitial line.
        new GameObject("ads").AddComponent<reklamlar>();
    }
}
