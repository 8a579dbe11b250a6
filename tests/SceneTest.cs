using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and empty saves, builds its scene's objects as the scene
/// would hold them and lets the stand-in's frame deliver Unity's messages.
/// </summary>
public abstract class SceneTest
{
    protected readonly Collider car;
    protected GameObject finish, cp1, cp2;

    protected SceneTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        Selectgamemode.gamemode = "Qualifier";
        Selectgamemode.trackselected = "";
        carselect.CarName = "cortina";
        car = new GameObject("car").AddComponent<Collider>();
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static void Frame(float deltaTime = .02f) => Host.Frame(deltaTime);
    protected static int Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
    protected static float Glow(Material material) => material.GetFloat("_Intensity");

    protected static void Tap(GUITexture button, TouchPhase phase = TouchPhase.Began)
    {
        Host.Touch(button, phase);
        Frame();
    }

    protected void Cross(GameObject trigger) => trigger.SendMessage("OnTriggerEnter", car);

    /// <summary>The finish line with its timer and the two checkpoints; Go starts the race.</summary>
    protected timer Race()
    {
        cp1 = Host.Add<checkpointOne>().gameObject;
        cp2 = Host.Add<checkpointTwo>().gameObject;
        var lap = Host.Add<timer>();
        finish = lap.gameObject;
        return lap;
    }

    protected void Go()
    {
        Frame();
        Cross(finish);
    }

    /// <summary>A lap of the given seconds through both checkpoints, hitting contact on the way.</summary>
    protected void Lap(float seconds, GameObject contact = null)
    {
        Frame(seconds / 3);
        Cross(cp1);
        Frame(seconds / 3);
        if (contact) Cross(contact);
        Cross(cp2);
        Frame(seconds / 3);
        Cross(finish);
    }
}
