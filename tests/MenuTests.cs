/*
 * Each test gets a fresh instance whose constructor loads the Menu scene after the Scene base has
 * cleared PlayerPrefs. The tests press the menu's buttons directly and check the saved car choice,
 * the shown car, the level locks, the view Animator and the level loads. A frame is run first so
 * the menu's Start has happened.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    menukontrol menu;

    public MenuTests()
    {
        OpenMenu();
    }

    /// <summary>
    /// A reload builds a new menu controller, so the field must be read again from Scenes.
    /// </summary>
    void OpenMenu()
    {
        Application.LoadLevel("Menu");
        menu = Scenes.menu;
    }

    bool[] Cars()
    {
        return new[] { menu.araba1.activeSelf, menu.araba2.activeSelf, menu.araba3.activeSelf };
    }

    /// <summary>
    /// The locks are separate fields named l2 to l20, so each one is read by name.
    /// </summary>
    GameObject Lock(int level)
    {
        return (GameObject)typeof(menukontrol).GetField("l" + level).GetValue(menu);
    }

    [Fact]
    public void CarChoiceStepsBetweenZeroAndTwoAndShowsTheChosenCar()
    {
        Engine.Frame(0.25f);
        // The choice is saved at once, but the cars are checked only after the next frame.
        menu.sagbutton();
        Assert.Equal(1, PlayerPrefs.GetInt("arabasec"));
        Engine.Frame(0.25f);
        Assert.Equal(new[] { false, true, false }, Cars());
        menu.sagbutton();
        Engine.Frame(0.25f);
        menu.sagbutton();
        // Two more presses from 1 end at 2, the upper end.
        Assert.Equal(2, PlayerPrefs.GetInt("arabasec"));
        Engine.Frame(0.25f);
        Assert.Equal(new[] { false, false, true }, Cars());
        PlayerPrefs.SetInt("arabasec", 0);
        Engine.Frame(0.25f);
        menu.solbutton();
        // Pressing left at 0 leaves the choice at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("arabasec"));
        // All four presses sound a click, including the ones that don't move the choice.
        Assert.Equal(4, Lines("menu controller: sound click"));

        PlayerPrefs.SetInt("arabasec", 3);
        Engine.Frame(0.25f);
        menu.sagbutton();
        menu.solbutton();
        // An out-of-range 3 is left at 3 by a right press followed by a left press, and the first
        // car is the one shown.
        Assert.Equal(3, PlayerPrefs.GetInt("arabasec"));
        Engine.Frame(0.25f);
        Assert.Equal(new[] { true, false, false }, Cars());
    }

    [Fact]
    public void LocksShowUntilTheLevelIsUnlocked()
    {
        // Range(2, 19) yields the levels 2 through 20.
        var levels = Enumerable.Range(2, 19);
        foreach (var level in levels)
            Lock(level).SetActive(false);
        Engine.Frame(0.25f);
        Assert.False(menu.loading.activeSelf);
        Assert.All(levels, level => Assert.True(Lock(level).activeSelf));

        PlayerPrefs.SetInt("level5", 1);
        // Unlocking level 5 before reopening the menu hides only that lock.
        OpenMenu();
        Engine.Frame(0.25f);
        Assert.All(levels, level => Assert.Equal(level != 5, Lock(level).activeSelf));
    }

    [Fact]
    public void SelectCarAndBackSwitchTheMenuView()
    {
        Engine.Frame(0.25f);
        var view = menu.menuobj.GetComponent<Animator>();
        // No frame runs between the presses, so the bool changes within each call.
        menu.selectcarbutton();
        Assert.True(view.GetBool("Level"));
        menu.backbutton();
        Assert.False(view.GetBool("Level"));
    }

    [Fact]
    public void LevelButtonsShowLoadingAndLoadTheirLevel()
    {
        Engine.Frame(0.25f);
        menu.level1yukle();
        Assert.True(menu.loading.activeSelf);
        // The load happens inside the button's call, and the old loading object is still read
        // through the stale field.
        Assert.Equal("CarParking_1", Application.loadedLevelName);

        OpenMenu();
        Engine.Frame(0.25f);
        menu.level20yukle();
        Assert.True(menu.loading.activeSelf);
        Assert.Equal("CarParking_20", Application.loadedLevelName);
        Assert.Equal(20, Application.loadedLevel);
    }
}
