using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class PartsTests : Scene
{
    public PartsTests()
    {
        Application.LoadLevel("CarParking_1");
    }

    static startransform Stars()
    {
        var panel = new GameObject("star panel").AddComponent<startransform>();
        panel.impact = new AudioClip { name = "star" };
        panel.star1 = new GameObject("star 1");
        panel.star2 = new GameObject("star 2");
        panel.star3 = new GameObject("star 3");
        return panel;
    }

    static int Shown(startransform panel)
    {
        return (panel.star1.activeSelf ? 1 : 0) + (panel.star2.activeSelf ? 1 : 0) + (panel.star3.activeSelf ? 1 : 0);
    }

    [Fact]
    public void StarsShowHalfASecondApartAsManyAsDrawn()
    {
        var drawn = new HashSet<int>();
        var caller = new GameObject("star caller").AddComponent<starcekilcek>();
        for (int round = 0; drawn.Count < 3; round++)
        {
            Application.LoadLevel("CarParking_1");
            var panel = Stars();
            caller = new GameObject("star caller").AddComponent<starcekilcek>();
            caller.starobj = panel.gameObject;
            Engine.Frame(0.25f);
            int sounds = Lines("star panel: sound star");
            caller.starbaslat();
            drawn.Add(panel.deger);
            Assert.InRange(panel.deger, 1, 3);
            Assert.Equal(1, Shown(panel));
            Engine.Frame(0.25f);
            Assert.Equal(1, Shown(panel));
            Engine.Frame(0.25f);
            Assert.Equal(System.Math.Min(panel.deger, 2), Shown(panel));
            Engine.Frame(0.5f);
            Assert.Equal(panel.deger, Shown(panel));
            Assert.Equal(sounds + panel.deger, Lines("star panel: sound star"));
        }

        Application.LoadLevel("CarParking_1");
        var failed = Stars();
        caller = new GameObject("star caller").AddComponent<starcekilcek>();
        caller.starobj = failed.gameObject;
        Engine.Frame(0.25f);
        caller.starbaslatfail();
        Engine.Frame(1f);
        Assert.True(failed.star1.activeSelf);
        Assert.Equal(1, Shown(failed));
    }

    [Fact]
    public void PedalInputRisesWhilePressedAndFallsWhenReleased()
    {
        var pedal = new GameObject("gas pedal").AddComponent<RCCUIController>();
        Engine.Frame(0.25f);
        pedal.OnPointerDown(new PointerEventData());
        Engine.Frame(0.25f);
        Assert.Equal(0.75f, pedal.input);
        Engine.Frame(0.25f);
        Assert.Equal(1f, pedal.input);
        pedal.OnPointerUp(new PointerEventData());
        Engine.Frame(0.25f);
        Assert.Equal(0.25f, pedal.input);
        Engine.Frame(0.25f);
        Assert.Equal(0f, pedal.input);
    }

    [Fact]
    public void DashboardShowsRoundedValuesAndGears()
    {
        var display = new GameObject("dashboard").AddComponent<RCCUIDashboardDisplay>();
        display.RPMLabel = new GameObject("rpm").AddComponent<Text>();
        display.KMHLabel = new GameObject("speed").AddComponent<Text>();
        display.GearLabel = new GameObject("gear").AddComponent<Text>();
        var inputs = display.GetComponent<RCCDashboardInputs>();
        inputs.RPM = 1520.6f;
        inputs.KMH = 12.4f;
        Engine.Frame(0.25f);
        Assert.Equal(new[] { "1521", "12", "1" }, new[] { display.RPMLabel.text, display.KMHLabel.text, display.GearLabel.text });
        inputs.Gear = 2;
        Engine.Frame(0.25f);
        Assert.Equal("3", display.GearLabel.text);
        inputs.Gear = -1;
        Engine.Frame(0.25f);
        Assert.Equal("R", display.GearLabel.text);
    }

    [Fact]
    public void EachAdScriptShowsOneInterstitialWhenItStarts()
    {
        new GameObject("menu ads").AddComponent<reklam>();
        Engine.Frame(0.25f);
        Engine.Frame(0.25f);
        Assert.Equal(1, Lines("interstitial shows"));
        new GameObject("level ads").AddComponent<reklamlar>();
        Engine.Frame(0.25f);
        Assert.Equal(2, Lines("interstitial shows"));
    }
}
