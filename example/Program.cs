// The host's part: plays the engine for one round of the game. It builds each scene's objects as
// the scene would hold them, runs frames, feeds taps and trigger crossings, and follows the scene
// the scripts ask for: title, gamemode, carselect, a Qualifier race on Bathurst, earnings.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    /// <summary>
    /// Every frame advances a sixtieth of a second, and Run turns seconds into a frame count from
    /// it. So Run(0.5f) runs 30 frames and Run(40) runs 2400.
    /// </summary>
    const float Step = 1 / 60f;

    /// <summary>
    /// The name is read afresh on each use, so Main sees a scene that a script loaded during the
    /// last frame or button call.
    /// </summary>
    static string Scene => SceneManager.GetActiveScene().name;

    static void Main()
    {
        SceneManager.LoadScene("title");
        // Each pass hands the loaded scene to its handler. A handler that leaves the scene
        // unchanged is simply run again. Earnings ends the round after its handler runs, and any
        // other scene name stops the program.
        while (true)
        {
            Console.WriteLine($"== {Scene}");
            switch (Scene)
            {
                case "title": Title(); break;
                case "gamemode": ModeSelect(); break;
                case "carselect": CarSelect(); break;
                case "Qualifier": Race(); break;
                case "earnings": Earnings(); return;
                default: return;
            }
        }
    }

    static void Run(float seconds)
    {
        for (var frame = 0; frame < seconds / Step; frame++) Host.Frame(Step);
    }

    /// <summary>
    /// A touch only counts once a frame has run after it, so Tap always follows the touch with one
    /// frame. The phase defaults to Began, the press.
    /// </summary>
    static void Tap(GUITexture button, TouchPhase phase = TouchPhase.Began)
    {
        Host.Touch(button, phase);
        Host.Frame(Step);
    }

    static void Title()
    {
        var settings = Host.Add<GameSettings>();
        // One frame lets GameSettings run its start-up code before StartGame is called.
        Host.Frame(Step);
        Console.WriteLine($"crowns {PlayerPrefs.GetInt("crowns")}, screen {Screen.width}x{Screen.height}");
        settings.StartGame();
    }

    static void ModeSelect()
    {
        var menu = Host.Add<Selectgamemode>();
        Host.Frame(Step);
        // The mode is chosen first, and picking the track then loads carselect.
        menu.LoadQualifier();
        menu.Selectbathurst();
        Console.WriteLine($"mode {Selectgamemode.gamemode} on Bathurst");
    }

    static void CarSelect()
    {
        var select = Host.Add<carselect>();
        Host.Frame(Step);
        Console.WriteLine($"car shown: {carselect.CarName}");
        // The right arrow moves to the next car. If that car needs more crowns than are held,
        // drive leaves the scene as it is, which the scene check below catches.
        Tap(select.rightbutton);
        Console.WriteLine($"right arrow: {carselect.CarName}, needs {carselect.crownsneeded} crowns, {carselect.crowns} held");
        Tap(select.drive);
        if (Scene != "carselect") return;
        Console.WriteLine("too dear: back to the car before");
        // Stepping back left returns to the car shown first, and drive is tried again. If that
        // also fails, Main runs CarSelect once more.
        Tap(select.leftbutton);
        Tap(select.drive);
    }

    static void Race()
    {
        // The race scene is built by hand: the lap-time text carries Laptimer, and the fields the
        // scene would link are set directly. This way the finish line, both checkpoints and the
        // grass trigger share the same colour targets.
        Host.Add<carloader>();
        var lapTime = new GameObject("LapTime").AddComponent<GUIText>();
        lapTime.gameObject.AddComponent<Laptimer>();
        var finish = Host.Add<timer>();
        finish.cleanlapcolour = lapTime;
        var one = Host.Add<checkpointOne>();
        one.checkpointOneColour = finish.checkpointOneColour;
        var two = Host.Add<checkpointTwo>();
        two.checkpointTwoColour = finish.checkpointTwoColour;
        var grass = Host.Add<wheelreset>();
        grass.cleanlapcolour = lapTime;
        var camera = new GameObject("camera");
        camera.AddComponent<CameraController>().enabled = false;
        var controls = Host.Add<changecamera>(camera);
        Host.Frame(Step);
        // The car exists only after the first frame, once carloader has placed it. It is given a
        // Collider so it can be passed in the trigger messages.
        var car = GameObject.FindGameObjectWithTag("Car").AddComponent<Collider>();
        Console.WriteLine($"car on the grid: {car.gameObject.name}");
        Tap(controls.accelbutton);
        Run(0.5f);
        // The first crossing of the finish line starts the first lap.
        finish.gameObject.SendMessage("OnTriggerEnter", car);
        // Two laps are driven: the first is clean, and the second crosses the grass trigger
        // between the checkpoints. Each lap spends 40 s to checkpoint one, 45 s more to checkpoint
        // two and 35 s to the line, about 120 s in all.
        foreach (var contact in new[] { null, grass.gameObject })
        {
            Run(40);
            one.gameObject.SendMessage("OnTriggerEnter", car);
            Run(20);
            // The null entry converts to false, so the first lap touches no grass.
            if (contact) contact.SendMessage("OnTriggerEnter", car);
            Run(25);
            two.gameObject.SendMessage("OnTriggerEnter", car);
            Run(35);
            // Laptimer's text is read before the line is crossed, so the printed time belongs to
            // the lap just finished.
            var time = Laptimer.textTime;
            finish.gameObject.SendMessage("OnTriggerEnter", car);
            Console.WriteLine($"lap {timer.totallaps}: {time}{(contact ? ", off the track" : "")}; best {timer.bestTime:0.000} s " +
                $"(sectors {timer.bestCheckpointOne:0.000} s, {timer.bestCheckpointTwo:0.000} s)");
        }
        Console.WriteLine($"clean {timer.totalcleanlaps} of {timer.totallaps} laps");
        // The exit button is released, with the Ended phase, rather than pressed, and Main expects
        // earnings to be the next scene.
        Tap(controls.exit, TouchPhase.Ended);
    }

    static void Earnings()
    {
        var pay = Host.Add<earnings>();
        Host.Frame(Step);
        Console.WriteLine($"clean laps {pay.cleanlaps} x {pay.multiplier} = {pay.crownsearned} crowns earned, {pay.totalcrowns} in all");
    }
}
