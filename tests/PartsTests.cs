/*
 * The tests check the star panel's timing and sounds, the pedal input's rise and fall, the
 * dashboard labels and the ad scripts. Each builds a level through the Scene base and steps whole
 * quarter seconds. The pedal and dashboard tests load a level, set inputs, advance frames and
 * compare values. The star test keeps reloading until each star count has come up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class PartsTests : Scene
{
    static int Shown(startransform panel)
    {
        return (panel.star1.activeSelf ? 1 : 0) + (panel.star2.activeSelf ? 1 : 0) + (panel.star3.activeSelf ? 1 : 0);
    }

    [Fact]
    public void StarsShowHalfASecondApartAsManyAsDrawn()
    {
        // The drawn count varies between draws, so the loop runs until each of 1, 2 and 3 has been
        // seen.
        var drawn = new HashSet<int>();
        while (drawn.Count < 3)
        {
            Application.LoadLevel("CarParking_1");
            Engine.Frame(0.25f);
            var panel = Scenes.stars.starobj.GetComponent<startransform>();
            // The count is taken before the draw so that only this draw's sounds are compared.
            int sounds = Lines("star panel: sound star");
            Scenes.stars.starbaslat();
            drawn.Add(panel.deger);
            Assert.InRange(panel.deger, 1, 3);
            Assert.Equal(1, Shown(panel));
            Engine.Frame(0.25f);
            Assert.Equal(1, Shown(panel));
            Engine.Frame(0.25f);
            // Stars show half a second apart. With 2 drawn, the counts after 0, 0.25, 0.5 and 1
            // second are 1, 1, 2 and 2.
            Assert.Equal(System.Math.Min(panel.deger, 2), Shown(panel));
            Engine.Frame(0.5f);
            Assert.Equal(panel.deger, Shown(panel));
            // Each shown star plays one sound.
            Assert.Equal(sounds + panel.deger, Lines("star panel: sound star"));
        }

        Application.LoadLevel("CarParking_1");
        Engine.Frame(0.25f);
        var failed = Scenes.stars.starobj.GetComponent<startransform>();
        failed.deger = 3;
        Scenes.stars.starbaslatfail();
        Engine.Frame(1f);
        Assert.True(failed.star1.activeSelf);
        Assert.Equal(1, Shown(failed));
        // A fail shows only the first star and leaves the drawn count as it was.
        Assert.Equal(3, failed.deger);
    }

    [Fact]
    public void PedalInputRisesWhilePressedAndFallsWhenReleased()
    {
        Application.LoadLevel("CarParking_1");
        var pedal = Scenes.control.gasbutton.GetComponent<RCCUIController>();
        Engine.Frame(0.25f);
        pedal.OnPointerDown(new PointerEventData());
        Engine.Frame(0.25f);
        // After a quarter second held the input is 0.75, and at half a second it is held at 1.
        // After release it falls by the same 0.75 per quarter second to 0.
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
        Application.LoadLevel("CarParking_1");
        var display = Scenes.display;
        var inputs = display.GetComponent<RCCDashboardInputs>();
        inputs.RPM = 1520.6f;
        inputs.KMH = 12.4f;
        Engine.Frame(0.25f);
        // Given 1520.6 and 12.4, the RPM and speed labels read 1521 and 12. The gear label shows
        // Gear + 1, so the default 0 reads 1.
        Assert.Equal(new[] { "1521", "12", "1" }, new[] { display.RPMLabel.text, display.KMHLabel.text, display.GearLabel.text });
        inputs.Gear = 2;
        Engine.Frame(0.25f);
        Assert.Equal("3", display.GearLabel.text);
        inputs.Gear = -1;
        Engine.Frame(0.25f);
        // Gear -1 shows as R.
        Assert.Equal("R", display.GearLabel.text);
    }

    [Fact]
    public void EachAdScriptShowsOneInterstitialWhenItStarts()
    {
        Application.LoadLevel("Menu");
        Engine.Frame(0.25f);
        Engine.Frame(0.25f);
        // Two frames still give one line, so the menu's ad shows only when it starts; the level's
        // ad then adds a second line.
        Assert.Equal(1, Lines("interstitial shows"));
        Application.LoadLevel("CarParking_1");
        Engine.Frame(0.25f);
        Assert.Equal(2, Lines("interstitial shows"));
    }
}
