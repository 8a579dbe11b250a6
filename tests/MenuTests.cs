/*
 * Checks the menu scripts that run between the title and the race: title settings, mode and track
 * choice, options, car select, the garage, stored-time displays and the save tools. Each case
 * seeds PlayerPrefs and static fields, adds the script through Host and runs a first frame. It
 * then calls button methods or taps GUI textures and reads back preferences, sprites, shown cars
 * and the loaded scene. A blocked step shows as a scene name left as it was.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void TitleSeedsDefaultsAppliesSavedLevelsAndStarts()
    {
        // With nothing saved, the first frame of GameSettings stores the current 1000x800 screen
        // as the default size and seeds the other keys, with crowns at 100.
        Screen.SetResolution(1000, 800, true);
        PlayerPrefs.SetInt("qualitylevel", 2);
        PlayerPrefs.SetInt("definitionlevel", 1);
        var title = Host.Add<GameSettings>();
        Frame();
        var keys = new[] { "defaultwidth", "defaultheight", "Shadowstate", "FXAAstate", "carselectnumber", "crowns", "daylightsavings" };
        Assert.Equal(new[] { 1000, 800, 1, 1, 1, 100, 0 }, keys.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal("cortina", PlayerPrefs.GetString("carselect"));
        // Saved quality 2 is applied. Definition level 1 gives three quarters of the default size,
        // 750x600, and level 2 gives half, 500x400.
        Assert.Equal((2, 750, 600), (QualitySettings.GetQualityLevel(), Screen.width, Screen.height));
        PlayerPrefs.SetInt("definitionlevel", 2);
        title.Changeresolution();
        Assert.Equal((500, 400), (Screen.width, Screen.height));
        // StartGame shows the loading screen and loads gamemode; ExitGame asks the application to
        // quit.
        title.StartGame();
        Assert.Equal((true, "gamemode"), (title.loadingscreen.activeSelf, Scene));
        title.ExitGame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void TitleKeepsCrownsAbove100()
    {
        // An existing 150 crowns is kept, not replaced by the seed of 100.
        PlayerPrefs.SetInt("crowns", 150);
        Host.Add<GameSettings>();
        Frame();
        Assert.Equal(150, PlayerPrefs.GetInt("crowns"));
    }

    [Fact]
    public void ModeSelectShowsTracksAndLocksPhillipIslandBelow50()
    {
        // With 49 crowns the Phillip Island lock shows, and selecting that track loads nothing.
        PlayerPrefs.SetInt("crowns", 49);
        var menu = Host.Add<Selectgamemode>();
        Frame();
        Assert.Equal(("49", true), (menu.crownstext.text, menu.phillipislandlock.activeSelf));
        // Enduro hides the mode and options buttons and shows both track buttons.
        menu.LoadEnduro();
        Assert.Equal(("Enduro", false, false, true, true), (Selectgamemode.gamemode, menu.Qualifier.activeSelf, menu.Options.activeSelf, menu.Bathurstbutton.activeSelf, menu.PhillipIslandbutton.activeSelf));
        menu.Selectphillipisland();
        Assert.Equal("", Scene);
        // While the track buttons show, LoadExit only returns to the mode buttons. With them
        // hidden, as in the next case, it loads title.
        menu.LoadExit();
        Assert.Equal((true, false), (menu.Qualifier.activeSelf, menu.Bathurstbutton.activeSelf));
        menu.Load2up();
        menu.Selectbathurst();
        // Choosing Bathurst leaves trackselected empty but still loads carselect, with the mode
        // kept.
        Assert.Equal(("carselect", "2up", ""), (Scene, Selectgamemode.gamemode, Selectgamemode.trackselected));
    }

    [Fact]
    public void ModeSelectOpensPhillipIslandFrom50AndLeaves()
    {
        // 50 crowns is enough: the lock hides, and Phillip Island loads carselect with its name as
        // the selected track.
        PlayerPrefs.SetInt("crowns", 50);
        var menu = Host.Add<Selectgamemode>();
        Frame();
        Assert.False(menu.phillipislandlock.activeSelf);
        menu.LoadDodjaroo();
        menu.Selectphillipisland();
        Assert.Equal(("carselect", "phillipisland"), (Scene, Selectgamemode.trackselected));
        Host.Add<Selectgamemode>().LoadExit();
        Assert.Equal("title", Scene);
        Host.Add<Selectgamemode>().LoadOptions();
        Assert.Equal("options", Scene);
    }

    [Fact]
    public void OptionsShowCycleToggleAndSave()
    {
        PlayerPrefs.SetInt("defaultwidth", 800);
        PlayerPrefs.SetInt("defaultheight", 600);
        PlayerPrefs.SetInt("Shadowstate", 0);
        QualitySettings.SetQualityLevel(0, true);
        var o = Host.Add<Options>();
        foreach (var select in new[] { o.Qualityselect, o.Definitionselect, o.Shadowselect, o.FXAAselect, o.daylightsavingsselect }) select.AddComponent<Image>();
        Frame();
        var displays = new[] { o.Qualitydisplay, o.Resolutiondisplay, o.Shadowdisplay, o.FXAAdisplay, o.daylightsavingsdisplay };
        // Quality 0, no definition level, Shadowstate 0 and unset FXAA and daylight saving keys
        // show low quality, full resolution, shadows ON, FXAA OFF and daylight saving OFF.
        Assert.Equal(new[] { o.LQ, o.FullResolution, o.ONsprite, o.OFFsprite, o.OFFsprite }, displays.Select(d => d.sprite));
        // Against the 800x600 default, each call steps the size: three quarters (600x450), then
        // half (400x300), then back to full.
        foreach (var size in new[] { (600, 450), (400, 300), (800, 600) })
        {
            o.changeresolution();
            Assert.Equal(size, (Screen.width, Screen.height));
        }
        // Quality steps from 0 to 1 to 2 and wraps to 0, and the sprite matches after a frame.
        foreach (var (level, sprite) in new[] { (1, o.MQ), (2, o.HQ), (0, o.LQ) })
        {
            o.changequality();
            Frame();
            Assert.Equal((level, sprite), (QualitySettings.GetQualityLevel(), o.Qualitydisplay.sprite));
        }
        // One more step of each setting, then exitoptions: definition 1, quality 0, shadows 1,
        // FXAA 0 and daylight saving 1 are stored, and gamemode loads.
        o.changeresolution();
        o.changeshadows();
        o.changeFXAA();
        o.changedaylightsavings();
        o.exitoptions();
        var keys = new[] { "definitionlevel", "qualitylevel", "Shadowstate", "FXAAstate", "daylightsavings" };
        Assert.Equal(new[] { 1, 0, 1, 0, 1 }, keys.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal("gamemode", Scene);
    }

    [Fact]
    public void CarSelectBrowsesShowsLocksAndDrives()
    {
        // Car 7 with 100 crowns: its body is cloned at the load spot, the Qualifier times show,
        // and DisplayTotal points at that car.
        PlayerPrefs.SetInt("crowns", 100);
        PlayerPrefs.SetInt("carselectnumber", 7);
        var select = Host.Add<carselect>();
        select.loadspot.position = new Vector3(1, 2, 3);
        Frame();
        var shown = GameObject.FindGameObjectsWithTag("Car").Single();
        Assert.Equal(("holdenvnbody(Clone)", new Vector3(1, 2, 3)), (shown.name, shown.transform.position));
        Assert.Equal((true, "holdenvn"), (select.Qualifiertimes.activeSelf, DisplayTotal.cartoshow));
        // The next car, fordxy, is locked at 100 crowns. It shows its tarp, hides its headlight
        // and shows the cost, and drive loads nothing.
        Tap(select.rightbutton);
        Assert.Equal(("fordxybody(Clone)", 1, 0, true), (GameObject.FindGameObjectsWithTag("Car").Single().name, Tagged("Tarp"), Tagged("Headlight"), select.showcrownsneeded.activeSelf));
        Tap(select.drive);
        Assert.Equal("", Scene);
        // Back on car 7 the tarp goes, and drive loads Qualifier, saving the car's number and
        // name.
        Tap(select.leftbutton);
        Assert.Equal((0, 1, false), (Tagged("Tarp"), Tagged("Headlight"), select.showcrownsneeded.activeSelf));
        Tap(select.drive);
        Assert.Equal(("Qualifier", 7, "holdenvn"), (Scene, PlayerPrefs.GetInt("carselectnumber"), PlayerPrefs.GetString("carselect")));
    }

    [Fact]
    public void CarSelectStopsAtTheEndsAndLeaves()
    {
        var select = Host.Add<carselect>();
        Frame();
        // With nothing saved the list starts at cortina, which costs 0 crowns, and left does not
        // go below it.
        Tap(select.leftbutton);
        Assert.Equal(("cortina", 0), (carselect.CarName, carselect.crownsneeded));
        // 18 is the last car, so right keeps 18. The exit texture acts only on release, the Ended
        // phase, which loads gamemode and saves car 18 as fordfgx.
        PlayerPrefs.SetInt("carselectnumber", 18);
        select = Host.Add<carselect>();
        var exit = Host.Add<exitcarselect>();
        Frame();
        Tap(select.rightbutton);
        Tap(exit.exit);
        Assert.Equal((18, ""), (carselect.carselectnumber, Scene));
        Tap(exit.exit, TouchPhase.Ended);
        Assert.Equal(("gamemode", 18, "fordfgx"), (Scene, PlayerPrefs.GetInt("carselectnumber"), PlayerPrefs.GetString("carselect")));
        PlayerPrefs.SetInt("carselectnumber", 1);
        select = Host.Add<carselect>();
        Frame();
        // From car 1, left stays put, and the garage texture loads Garage with 1 still saved.
        Tap(select.leftbutton);
        Tap(select.garage);
        Assert.Equal(("Garage", 1), (Scene, PlayerPrefs.GetInt("carselectnumber")));
    }

    [Fact]
    public void DisplaysShowStoredValuesOrDefaults()
    {
        // Keys join a mode or lap kind, trackselected and cartoshow, as the seeded names show.
        // Times print as minutes, seconds and milliseconds: 75.5 s shows 1:15:500 and 125.25 s
        // shows 2:05:250. Sector two and total, with no saved value, fall back to 2:00:000 and
        // 3:00:000.
        Selectgamemode.trackselected = "phillipisland";
        PlayerPrefs.SetFloat("QualifierphillipislandSector1mini", 75.5f);
        PlayerPrefs.SetFloat("2upphillipislandmini", 125.25f);
        PlayerPrefs.SetInt("24mintotallapsphillipislandmini", 9);
        PlayerPrefs.SetInt("24mincleanlapsphillipislandmini", 7);
        PlayerPrefs.SetInt("crowns", 42);
        DisplaySector1.cartoshow = DisplaySector2.cartoshow = DisplayTotal.cartoshow = Displaybest2up.cartoshow = Showendurolaps.cartoshow = Showendurolaps2.cartoshow = "mini";
        carselect.crownsneeded = 30;
        var displays = new[] { typeof(DisplaySector1), typeof(DisplaySector2), typeof(DisplayTotal), typeof(Displaybest2up), typeof(Showendurolaps), typeof(Showendurolaps2), typeof(Showcrownsearned), typeof(Showcrownsneeded) };
        var texts = displays.Select(type => new GameObject().AddComponent(type).gameObject.AddComponent<GUIText>()).ToList();
        Frame();
        Assert.Equal(new[] { "1:15:500", "2:00:000", "3:00:000", "2:05:250", "9", "7", "42", "30" }, texts.Select(t => t.text));
    }

    [Fact]
    public void GarageBrowsesAndReturnsToCarSelect()
    {
        // From car 1 the garage shows cortina without a tarp. Left stays at 1, and eight rights
        // reach car 9, holdenhq, which carries a tarp at 100 crowns.
        PlayerPrefs.SetInt("crowns", 100);
        PlayerPrefs.SetInt("carselectnumber", 1);
        var garage = Host.Add<carselectGarage>();
        Frame();
        Assert.Equal(("cortinagarage(Clone)", 0, 1), (GameObject.FindGameObjectWithTag("Car").name, Tagged("Tarp"), Tagged("Headlight")));
        garage.LeftButton();
        for (var i = 0; i < 8; i++) garage.RightButton();
        Assert.Equal(("holdenhqgarage(Clone)", 1, 0), (GameObject.FindGameObjectsWithTag("Car").Single().name, Tagged("Tarp"), Tagged("Headlight")));
        // exitgarage saves car 9 and its name and loads carselect.
        garage.exitgarage();
        Assert.Equal(("carselect", 9, "holdenhq"), (Scene, PlayerPrefs.GetInt("carselectnumber"), PlayerPrefs.GetString("carselect")));
    }

    [Fact]
    public void SaveToolsWipeGiveCrownsAndUnlockTheInterceptor()
    {
        PlayerPrefs.SetInt("carselectnumber", 1);
        // deleteplayerprefs clears the saved keys on its first frame, and givecrowns then sets
        // crowns to 300.
        new GameObject().AddComponent<deleteplayerprefs>();
        Frame();
        Assert.False(PlayerPrefs.HasKey("carselectnumber"));
        new GameObject().AddComponent<givecrowns>();
        Frame();
        Assert.Equal(300, PlayerPrefs.GetInt("crowns"));
        PlayerPrefs.SetInt("carselectnumber", 1);
        // With Unlockintercepter present, left from car 1 reaches the interceptor instead of
        // stopping, while carsunlocked still reads 0.
        new GameObject().AddComponent<Unlockintercepter>();
        var select = Host.Add<carselect>();
        Frame();
        Tap(select.leftbutton);
        Assert.Equal(("interceptor", 0), (carselect.CarName, PlayerPrefs.GetInt("carsunlocked")));
    }
}
