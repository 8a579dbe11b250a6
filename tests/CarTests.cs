/*
 * Checks the in-race scripts one at a time. Each case builds the objects a scene would hold and
 * sets the saved preferences or static choices the script reads. It then runs one or more frames
 * and compares the resulting component values. Tap, Frame, Cross, Glow, Tagged and Scene come from
 * the SceneTest base, which the cases use in place of the engine loop.
 */
using System;
using System.IO;
using UnityEngine;
using VehiclePhysics;
using VehiclePhysics.UI;
using Xunit;

public class CarTests : SceneTest
{
    [Fact]
    public void HeadlightTapTogglesTheLightAndGlow()
    {
        // The Light sits on the same object as headlights, and one frame runs before the first tap
        // so headlights has started.
        var lamp = new GameObject("car").AddComponent<Light>();
        var lights = Host.Add<headlights>(lamp.gameObject);
        Frame();
        Tap(lights.headlighttexture);
        // A first tap switches on: light intensity 2, body glow 1, dashboard and needles .5. A
        // second tap puts all four back to 0.
        Assert.Equal((2f, 1f, .5f, .5f), (lamp.intensity, Glow(lights.BodyMaterial), Glow(lights.dashboard), Glow(lights.needles)));
        Tap(lights.headlighttexture);
        Assert.Equal((0f, 0f, 0f, 0f), (lamp.intensity, Glow(lights.BodyMaterial), Glow(lights.dashboard), Glow(lights.needles)));
    }

    [Fact]
    public void FollowCameraDampsBehindAndAboveTheTarget()
    {
        var target = new GameObject("target").transform;
        // Turned 90° about y, the target faces along +x. After a tenth of a second the camera has
        // only partly swung round, to yaw 27° at (-4.54, 1.00, -8.91), which shows the damping.
        target.rotation = Quaternion.Euler(0, 90, 0);
        var follow = new GameObject("camera").AddComponent<CameraController>();
        follow.target = target;
        Frame(.1f);
        var at = follow.transform.position;
        Assert.Equal("(-4.54, 1.00, -8.91)", at.ToString());
        Assert.Equal(27, follow.transform.eulerAngles.y, 3);
        // With the target cleared, the camera stays exactly where it was over the next frame.
        follow.target = null;
        Frame(.1f);
        Assert.Equal(at, follow.transform.position);
    }

    [Fact]
    public void SkyStartsAtTheChosenHourAndHeadlightsFollowIt()
    {
        // The chosen hour is 18 with daylight saving on. The sky starts at 18, UTC 10 gains one
        // hour to 11, and at 18 the headlight and its glow are on.
        selecttime.gametime = 18;
        PlayerPrefs.SetInt("daylightsavings", 1);
        var sky = new GameObject("sky").AddComponent<TOD_Sky>();
        sky.World.UTC = 10;
        Host.Add<setgametime>();
        Host.Add<setdaylightsavings>();
        var lights = Host.Add<setheadlights>();
        Frame();
        Assert.Equal((18f, 11f, 1f, 1f), (sky.Cycle.Hour, sky.World.UTC, lights.headlight.intensity, Glow(lights.headlights)));
        // The lights go off at 17.5 and at 7, and come on again at 6.9, one frame after each hour
        // change.
        foreach (var (hour, on) in new[] { (17.5f, 0f), (7f, 0f), (6.9f, 1f) })
        {
            sky.Cycle.Hour = hour;
            Frame();
            Assert.Equal((on, on), (lights.headlight.intensity, Glow(lights.headlights)));
        }
    }

    [Fact]
    public void AssistsSetSteeringTractionAndAbs()
    {
        // Sets the four static choices, then builds a car with separate throttle and brake and
        // both steering aids on. The UI handler starts in the steering mode opposite to the
        // choice, so each assertion only passes if setassists changed the value.
        setassists Assists(bool tilt, int sa, int tc, bool abs)
        {
            (selectassists.Tilt, selectassists.SA, selectassists.TC, selectassists.ABS) = (tilt, sa, tc, abs);
            var assists = Host.Add<setassists>();
            var car = new GameObject("car").AddComponent<VPVehicleController>();
            car.gameObject.AddComponent<VPStandardInput>().throttleAndBrakeMode = VPStandardInput.ThrottleAndBrakeMode.Separate;
            (car.steeringAids.helpMode, car.steeringAids.limitMode) = (SteeringAids.HelpMode.On, SteeringAids.LimitMode.On);
            assists.target = car;
            assists.uihandler.AddComponent<UIHandler>().steeringMode = tilt ? UIHandler.SteeringMode.Touch : UIHandler.SteeringMode.Tilt;
            Frame();
            return assists;
        }
        // Tilt, no steering or traction aid and no ABS gives: steering buttons hidden, gear
        // buttons shown, tilt steering, and ids 2 and 3 on data bus channel 2 both at 2. It also
        // gives limit ratio .25, combined throttle and brake, both steering aids off and traction
        // control disabled.
        var a = Assists(true, 0, 0, false);
        var c = (VPVehicleController)a.target;
        Assert.Equal((false, false, true, true), (a.SteerLeft.activeSelf, a.SteerRight.activeSelf, a.GearUp.activeSelf, a.GearDown.activeSelf));
        Assert.Equal((UIHandler.SteeringMode.Tilt, 2, 2, .25f), (a.uihandler.GetComponent<UIHandler>().steeringMode, c.data.Get(2, 2), c.data.Get(2, 3), c.steeringAids.limitRatio));
        Assert.Equal((VPStandardInput.ThrottleAndBrakeMode.Combined, SteeringAids.HelpMode.Off, SteeringAids.LimitMode.Off, false),
            (c.GetComponent<VPStandardInput>().throttleAndBrakeMode, c.steeringAids.helpMode, c.steeringAids.limitMode, c.tractionControl.enabled));
        // Touch, the first level of each aid and ABS gives: steering buttons shown, id 3 back to
        // 0, help ratio .4, traction ratio .8, help mode on and traction control enabled.
        a = Assists(false, 1, 1, true);
        c = (VPVehicleController)a.target;
        Assert.Equal((UIHandler.SteeringMode.Touch, true, 0), (a.uihandler.GetComponent<UIHandler>().steeringMode, a.SteerLeft.activeSelf, c.data.Get(2, 3)));
        Assert.Equal((.4f, .8f, SteeringAids.HelpMode.On, true), (c.steeringAids.helpRatio, c.tractionControl.ratio, c.steeringAids.helpMode, c.tractionControl.enabled));
    }

    [Fact]
    public void RaceGraphicsFollowTheSavedSettings()
    {
        // Starts from saved shadow state 0 and FXAA state 1, at quality level 1 with shadows
        // disabled. After one frame the sun casts hard shadows, shadows are back to All, and both
        // the sky rays and FXAA are off.
        PlayerPrefs.SetInt("Shadowstate", 0);
        PlayerPrefs.SetInt("FXAAstate", 1);
        QualitySettings.SetQualityLevel(1, true);
        QualitySettings.shadows = ShadowQuality.Disable;
        var view = new GameObject("camera");
        var camera = view.AddComponent<Camera>();
        var rays = view.AddComponent<TOD_Rays>();
        var fxaa = view.AddComponent<FXAA>();
        view.AddComponent<qualitycontrol>();
        view.AddComponent<cullingdistances>();
        view.AddComponent<CameraSortSetup>();
        var shadows = Host.Add<Shadowswitch>();
        Frame();
        Assert.Equal((LightShadows.Hard, ShadowQuality.All, false, false), (shadows.sun.shadows, QualitySettings.shadows, rays.enabled, fxaa.enabled));
        // Layer 11 is culled at 500 units, layer 10 keeps 0, and transparent objects sort
        // orthographically.
        Assert.Equal((500f, 0f, TransparencySortMode.Orthographic), (camera.layerCullDistances[11], camera.layerCullDistances[10], camera.transparencySortMode));
    }

    [Fact]
    public void MovingSurfaceTakesKeysClampsAndWraps()
    {
        var surface = new GameObject("surface");
        surface.AddComponent<Rigidbody>();
        var moving = surface.AddComponent<EndlessMovingSurface>();
        // Pressing Plus twice takes velocity from 19 to 21, but the surface only moves once
        // Multiply has been pressed. While it moves, the speed is brought back to 20, so the next
        // second moves it 20 units.
        moving.velocity = 19;
        Host.Key(KeyCode.KeypadPlus);
        Frame(1);
        Host.Key(KeyCode.KeypadPlus);
        Host.Key(KeyCode.KeypadMultiply);
        Frame(1);
        Assert.Equal((21f, 0f), (moving.velocity, surface.transform.position.z));
        Frame(1);
        Assert.Equal((20f, 20f), (moving.velocity, surface.transform.position.z));
        // Past 400 the position wraps: starting from 401, the surface is at -390 half a second
        // later.
        surface.transform.localPosition = new Vector3(0, 0, 401);
        Frame(.5f);
        Assert.Equal(-390f, surface.transform.position.z);
        // Minus with Multiply ends with velocity 19 and the surface halted at -370 across the next
        // two frames.
        Host.Key(KeyCode.KeypadMinus);
        Host.Key(KeyCode.KeypadMultiply);
        Frame(1);
        Frame(1);
        Assert.Equal((19f, -370f), (moving.velocity, surface.transform.position.z));
    }

    [Fact]
    public void SceneTriggersAndHelpers()
    {
        // outoflevel writes to the console when crossed. Output goes to a StringWriter, and the
        // real console is restored before the check so a failing assertion cannot leave output
        // redirected.
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        Cross(Host.Add<outoflevel>().gameObject);
        Console.SetOut(console);
        Assert.Equal("poo", log.ToString().Trim());
        // The display and the camera start under a parent at (1, 2, 3). After a frame both are
        // detached, the display sits at the origin with yaw 0, and the body is asleep.
        var parent = new GameObject("parent").transform;
        parent.position = new Vector3(1, 2, 3);
        var display = new GameObject("time").transform;
        display.parent = parent;
        display.rotation = Quaternion.Euler(0, 45, 0);
        display.gameObject.AddComponent<movetimedisplay>();
        var camera = new GameObject("camera").AddComponent<seperatecamera>();
        camera.transform.parent = parent;
        var body = new GameObject("body").AddComponent<Rigidbody>();
        body.gameObject.AddComponent<rigidbodysleep>();
        Frame();
        Assert.Equal((null, Vector3.zero, 0f, null, true), (display.parent, display.position, display.eulerAngles.y, camera.transform.parent, body.IsSleeping()));
        var max = new GameObject("max");
        max.AddComponent<LoadMax>();
        // Colliding with an untagged body loads nothing; the same body tagged Car loads the Max
        // scene.
        max.SendMessage("OnCollisionEnter", new Collision { gameObject = body.gameObject });
        Assert.Equal("", Scene);
        body.tag = "Car";
        max.SendMessage("OnCollisionEnter", new Collision { gameObject = body.gameObject });
        Assert.Equal("Max", Scene);
    }
}
