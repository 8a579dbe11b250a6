/*
 * Drives the racing scripts through a scene with simulated frames, checkpoint crossings and taps,
 * then checks lap counts, checkpoint textures, saved records and scene changes. Each test builds
 * its objects with Host.Add, starts the race with Go and then advances time or the car. Several
 * tests leave values in static fields such as Selectgamemode.gamemode and carselect.CarName, so
 * each sets the ones it needs before building its components. Saved bests and totals are read back
 * from PlayerPrefs, using keys that combine the mode, sometimes the track, and the car name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest
{
    [Fact]
    public void RaceSpawnsTheCarAndTimesCleanAndUncleanLaps()
    {
        // The spawn spot is moved before Go so that the later position check shows the car spawned
        // at the spot and not at the origin.
        var loader = Host.Add<carloader>();
        loader.spawnspot.transform.position = new Vector3(5, 0, 5);
        var lapText = new GameObject("LapTime").AddComponent<GUIText>();
        lapText.gameObject.AddComponent<Laptimer>();
        var reset = Host.Add<wheelreset>();
        reset.cleanlapcolour = lapText;
        // The same GUIText is handed to the reset trigger and the lap script, so a red colour from
        // one and a white colour from the other both show on it.
        var lap = Race();
        lap.cleanlapcolour = lapText;
        var one = cp1.GetComponent<checkpointOne>();
        Go();
        Assert.Equal(new Vector3(5, 0, 5), GameObject.Find("cortina(Clone)").transform.position);
        Assert.Same(lap.green3, lap.checkpointThreeColour.texture);
        Lap(30);
        // A 30 s lap with no contact counts as one clean lap out of one and turns checkpoint one
        // green.
        Assert.Equal((1, 1, one.green1), (timer.totalcleanlaps, timer.totallaps, one.checkpointOneColour.texture));
        // The first lap sets the Qualifier bests for the cortina: 10, 20 and 30 at sector one,
        // sector two and the line, as the assertion checks.
        Assert.Equal(new[] { 10f, 20f, 30f }, new[] { "Sector1", "Sector2", "Total" }.Select(s => PlayerPrefs.GetFloat("Qualifier" + s + "cortina")));
        Frame(40);
        Cross(cp1);
        Cross(reset.gameObject);
        // Touching the reset trigger mid-lap turns checkpoint one red and the lap text red.
        Assert.Equal((one.red1, Color.red), (one.checkpointOneColour.texture, lapText.material.color));
        Cross(cp2);
        Cross(finish);
        // The second lap still counts in totallaps but not in totalcleanlaps, and the text goes
        // back to white at the line.
        Assert.Equal((1, 2, lap.red3, Color.white), (timer.totalcleanlaps, timer.totallaps, lap.checkpointThreeColour.texture, lapText.material.color));
        // The saved total stays 30 because this lap was unclean and slower.
        Assert.Equal(30f, PlayerPrefs.GetFloat("QualifierTotalcortina"));
        Frame(3);
        // Three seconds later checkpoint three is back to neutral and the lap text shows the new
        // lap's running time.
        Assert.Equal((lap.neut3, "0:03:000"), (lap.checkpointThreeColour.texture, lapText.text));
    }

    [Fact]
    public void LapRulesSkippedCheckpointTieSlowerAndEarlyContact()
    {
        // These stored bests are the figures the slower laps below are measured against.
        PlayerPrefs.SetFloat("QualifierTotalcortina", 30);
        PlayerPrefs.SetFloat("QualifierSector1cortina", 10);
        new GameObject("LapTime").AddComponent<GUIText>();
        var marker = Host.Add<CleanLapMarker>();
        var lap = Race();
        Frame();
        // Contact at the very start of the race leaves the lap clean.
        marker.gameObject.SendMessage("OnCollisionEnter", new Collision());
        Assert.True(timer.cleanlap);
        Cross(finish);
        Frame(30);
        Cross(cp1);
        Cross(finish);
        // Reaching the line after checkpoint one but without checkpoint two adds no lap.
        Assert.Equal(0, timer.totallaps);
        Cross(cp2);
        Cross(finish);
        // Once all checkpoints are crossed in order the lap counts, but the sector time is slower
        // than the stored 10, so it is kept and checkpoint three stays neutral.
        Assert.Equal((1, lap.neut3, 10f), (timer.totallaps, lap.checkpointThreeColour.texture, PlayerPrefs.GetFloat("QualifierSector1cortina")));
        Lap(45);
        // A 45 s lap is slower than the stored 30, so checkpoint three shows red and the best is
        // not replaced.
        Assert.Equal((2, lap.red3, 30f), (timer.totallaps, lap.checkpointThreeColour.texture, PlayerPrefs.GetFloat("QualifierTotalcortina")));
        marker.gameObject.SendMessage("OnCollisionEnter", new Collision());
        // Contact during a lap clears cleanlap and turns the marker's text red.
        Assert.Equal((false, Color.red), (timer.cleanlap, marker.cleanlapcolour.material.color));
        // With no car name set, a new loader spawns nothing tagged Car.
        carselect.CarName = null;
        Host.Add<carloader>();
        Frame();
        Assert.Equal(0, Tagged("Car"));
    }

    /// <summary>An Enduro race of 50 s with one clean lap stored, started.</summary>
    FinishLine Enduro()
    {
        Selectgamemode.gamemode = "Enduro";
        // One stored clean lap is the record the Enduro tests must beat or tie.
        PlayerPrefs.SetInt("24mincleanlapscortina", 1);
        Race();
        var end = Host.Add<FinishLine>(finish);
        end.racelength = 50;
        Go();
        return end;
    }

    [Fact]
    public void EnduroFinishSavesBetterCleanLapsAndGoesToEarnings()
    {
        var end = Enduro();
        Lap(30);
        // After 30 s of the 50 s race neither the last-lap nor the finish sign shows.
        Assert.False(end.lastlap.activeSelf || end.finish.activeSelf);
        Lap(30);
        Assert.Equal((true, true), (end.lastlap.activeSelf, end.finish.activeSelf));
        // Both signs show at 60 s, and two clean laps beat the stored one, so both totals are
        // saved.
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("24mintotallapscortina"), PlayerPrefs.GetInt("24mincleanlapscortina")));
        Frame(3);
        Assert.Equal("earnings", Scene);
    }

    [Fact]
    public void EnduroTieKeepsTheRecordAndTheLastLapSignEnds()
    {
        var end = Enduro();
        Lap(60);
        // One 60 s lap ends the race but only ties the stored clean lap, so no total key is
        // written.
        Assert.Equal((true, false), (end.finish.activeSelf, PlayerPrefs.HasKey("24mintotallapscortina")));
        // The last-lap sign turns itself off after enough frames.
        Frame(1400);
        Assert.False(end.lastlap.activeSelf);
    }

    [Fact]
    public void TwoUpSavesAFasterTimeAtTwoLaps()
    {
        Selectgamemode.gamemode = "2up";
        Race();
        var twoUp = Host.Add<TwoUpFinish>(finish);
        Go();
        Lap(30);
        Assert.False(twoUp.finish.activeSelf);
        Lap(30);
        // The 2up finish shows only after the second lap, and it saves the two-lap time of 60.
        Assert.Equal((60f, true), (PlayerPrefs.GetFloat("2upcortina"), twoUp.finish.activeSelf));
        Frame(3);
        Assert.Equal("earnings", Scene);
    }

    [Fact]
    public void TwoUpUncleanLapFailsBackToCarSelect()
    {
        Selectgamemode.gamemode = "2up";
        Race();
        var twoUp = Host.Add<TwoUpFinish>(finish);
        var reset = Host.Add<wheelreset>();
        Go();
        // Touching the reset trigger in 2up shows the fail sign and then returns to carselect.
        Cross(reset.gameObject);
        Frame();
        Assert.True(twoUp.fail.activeSelf);
        Frame(3);
        Assert.Equal("carselect", Scene);
    }

    [Fact]
    public void DodjarooReadsTheBestsTheRaceSaved()
    {
        Selectgamemode.gamemode = "Dodjaroo";
        Selectgamemode.trackselected = "phillipisland";
        Race();
        Go();
        Lap(30);
        Host.Add<Dodjaroo>();
        Frame();
        // Dodjaroo loads the bests that the Qualifier-style race saved for this track and car.
        Assert.Equal((30f, 10f, 20f), (Dodjaroo.bestDodjarooTime, Dodjaroo.bestDodjarooCheckpointOne, Dodjaroo.bestDodjarooCheckpointTwo));
        carselect.CarName = "mini";
        Host.Add<Dodjaroo>();
        Frame();
        // A car with no saved times gets 600 for all three bests.
        Assert.Equal((600f, 600f, 600f), (Dodjaroo.bestDodjarooTime, Dodjaroo.bestDodjarooCheckpointOne, Dodjaroo.bestDodjarooCheckpointTwo));
    }

    [Fact]
    public void TouchControlsCycleCamerasStartTheRaceAndExit()
    {
        Selectgamemode.trackselected = "phillipisland";
        var camera = new GameObject("camera");
        var follow = camera.AddComponent<CameraController>();
        follow.enabled = false;
        var controls = Host.Add<changecamera>(camera);
        camera.transform.parent = controls.camstart;
        controls.cam2.position = new Vector3(0, 0, 9);
        controls.camstart.position = new Vector3(0, 0, 1);
        Host.Add<timer>();
        Frame();
        // Each tap moves cameranumber from 1 to 2 to 3 and back to 1: camera 2 moves cam1 to
        // cam2's position, camera 3 unparents the camera and turns on the follow script, and
        // camera 1 puts it back under camstart.
        Tap(controls.cameratexture);
        Assert.Equal((2, controls.cam2.position), (controls.cameranumber, controls.cam1.position));
        Tap(controls.cameratexture);
        Assert.Equal((3, true, null), (controls.cameranumber, follow.enabled, camera.transform.parent));
        Tap(controls.cameratexture);
        Assert.Equal((1, false, controls.camstart, controls.camstart.position), (controls.cameranumber, follow.enabled, camera.transform.parent, controls.cam1.position));
        controls.camera1.SetActive(false);
        // The accelerate tap shows the start camera, and after half a second it is hidden and
        // camera1 is active again.
        Tap(controls.accelbutton);
        Assert.True(controls.startcamera.activeSelf);
        Frame(.5f);
        Assert.Equal((false, true), (controls.startcamera.activeSelf, controls.camera1.activeSelf));
        // Exit acts on the Ended phase: outside Enduro and 2up it loads earnings and mutes the
        // listener.
        Tap(controls.exit, TouchPhase.Ended);
        Assert.Equal(("earnings", 0f), (Scene, AudioListener.volume));
        var shown = new GameObject().AddComponent<GUIText>();
        shown.gameObject.AddComponent<DisplaySector1>();
        DisplaySector1.cartoshow = "cortina";
        Frame();
        Assert.Equal("10:00:000", shown.text);
    }

    [Fact]
    public void EnduroAndTwoUpExitToCarSelect()
    {
        Selectgamemode.gamemode = "Enduro";
        var controls = Host.Add<changecamera>();
        Frame();
        // Enduro and 2up exit to carselect, from the touch exit and from ExtraButtons alike.
        Tap(controls.exit, TouchPhase.Ended);
        Assert.Equal("carselect", Scene);
        Selectgamemode.gamemode = "2up";
        Host.Add<ExtraButtons>().pressexit();
        Assert.Equal("carselect", Scene);
    }

    [Fact]
    public void ExtraButtonsSwitchLightsAndCamerasAndExit()
    {
        Selectgamemode.gamemode = "Dodjaroo";
        Selectgamemode.trackselected = "phillipisland";
        var camera = new GameObject("camera");
        var head = camera.AddComponent<VehiclePhysics.VPHeadMotion>();
        var follow = camera.AddComponent<CameraController>();
        follow.enabled = false;
        var buttons = Host.Add<ExtraButtons>(camera);
        camera.transform.parent = buttons.camstart;
        buttons.cam2.position = new Vector3(0, 0, 9);
        buttons.camstart.position = new Vector3(0, 0, 1);
        Host.Add<timer>();
        Frame();
        var materials = new[] { buttons.headlights, buttons.dashboard, buttons.needles, buttons.brakelights };
        buttons.ChangeLights();
        // The first ChangeLights gives the headlight lamp an intensity of 2 and the four materials
        // glow values of 1, .5, .5 and .5, and the second sets all five to 0.
        Assert.Equal(new[] { 2, 1, .5f, .5f, .5f }, new[] { buttons.headlightlamp.intensity }.Concat(materials.Select(Glow)));
        buttons.ChangeLights();
        Assert.Equal(new[] { 0f, 0, 0, 0, 0 }, new[] { buttons.headlightlamp.intensity }.Concat(materials.Select(Glow)));
        // This camera cycle matches the touch one, and it also turns off head motion away from
        // camera 1.
        buttons.Changecam();
        Assert.Equal((false, buttons.cam2.position), (head.enabled, buttons.cam1.position));
        buttons.Changecam();
        Assert.Equal((true, null), (follow.enabled, camera.transform.parent));
        buttons.Changecam();
        Assert.Equal((true, false, buttons.camstart, buttons.camstart.position), (head.enabled, follow.enabled, camera.transform.parent, buttons.cam1.position));
        buttons.pressexit();
        // Exiting a Dodjaroo race stores the cortina's total under a key that includes the track.
        Assert.Equal(("earnings", 0f, true), (Scene, AudioListener.volume, PlayerPrefs.HasKey("DodjaroophillipislandTotalcortina")));
    }

    [Fact]
    public void EarningsPayCleanLapsTimesTheModeMultiplier()
    {
        Selectgamemode.gamemode = "2up";
        PlayerPrefs.SetInt("crowns", 100);
        Race();
        Go();
        Lap(30);
        Lap(30);
        // The third lap touches the reset trigger, so only two of the three laps are clean.
        Lap(30, Host.Add<wheelreset>().gameObject);
        SceneManager.LoadScene("earnings");
        AudioListener.volume = 0;
        var pay = Host.Add<earnings>();
        var texts = new[] { pay.showcleanlaps, pay.showmultiplier, pay.showcrownsearned, pay.showtotalcrowns };
        Frame();
        // In 2up, two clean laps times the multiplier of 2 earn 4 crowns, which are added to the
        // stored 100 for a total of 104, and the listener volume goes back to 1.
        Assert.Equal(new[] { "2", "2", "4", "104" }, texts.Select(t => t.text));
        Assert.Equal((104, 1f), (PlayerPrefs.GetInt("crowns"), AudioListener.volume));
        pay.LoadExit();
        Assert.Equal("gamemode", Scene);
    }

    [Fact]
    public void EarningsMultiplierFollowsTheMode()
    {
        timer.totalcleanlaps = 2;
        // With two clean laps, the expected earnings give multipliers of 1 for Qualifier, 3 for
        // Dodjaroo and 2 for Enduro.
        foreach (var (mode, earned) in new[] { ("Qualifier", 2), ("Dodjaroo", 6), ("Enduro", 4) })
        {
            Selectgamemode.gamemode = mode;
            var pay = Host.Add<earnings>();
            Frame();
            Assert.Equal(earned, pay.crownsearned);
        }
    }
}
