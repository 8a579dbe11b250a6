using System;
using System.Linq;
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
    static int buttons;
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

    /// <summary>
    /// Adds T and gives each of its empty engine fields an object of its own (each GUITexture a
    /// separate button); fields of script types are left for the test to wire.
    /// </summary>
    protected static T Wire<T>(GameObject on = null) where T : Component
    {
        var component = (on ?? new GameObject(typeof(T).Name)).AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(component) == null))
        {
            var type = field.FieldType;
            var value = type == typeof(GameObject) ? new GameObject(field.Name)
                : type == typeof(Transform) ? new GameObject(field.Name).transform
                : type.IsSubclassOf(typeof(MonoBehaviour)) ? null
                : type.IsSubclassOf(typeof(Component)) ? new GameObject(field.Name).AddComponent(type)
                : type.IsSubclassOf(typeof(UnityEngine.Object)) ? Activator.CreateInstance(type) : null;
            if (value is GUITexture button) button.pixelInset = new Rect(++buttons * 20, 0, 10, 10);
            field.SetValue(component, value);
        }
        return component;
    }

    protected static void Tap(GUITexture button, TouchPhase phase = TouchPhase.Began)
    {
        Host.Touch(phase, new Vector2(button.pixelInset.x + 5, 5));
        Frame();
    }

    protected void Cross(GameObject trigger) => trigger.SendMessage("OnTriggerEnter", car);

    /// <summary>The finish line with its timer and the two checkpoints; Go starts the race.</summary>
    protected timer Race()
    {
        cp1 = Wire<checkpointOne>().gameObject;
        cp2 = Wire<checkpointTwo>().gameObject;
        var lap = Wire<timer>();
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
