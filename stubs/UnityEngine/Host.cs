// Host side of the Unity stand-in, for the example and the tests: runs a frame as the engine's
// player loop does (Awake, Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI), feeds the
// frame's input, builds a scene's objects and switches the scene that was asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static bool inFrame;
        static int buttons;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float at;
        }

        /// <summary>A touch of the next frame in the middle of the button.</summary>
        public static void Touch(GUITexture button, TouchPhase phase = TouchPhase.Began)
        {
            var area = button.pixelInset;
            Input.touches.Add(new Touch { phase = phase, position = new Vector2(area.x + area.width / 2, area.y + area.height / 2) });
        }

        public static void Key(KeyCode key) => Input.keys.Add(key);

        /// <summary>
        /// Adds T to a new object, or to the given one, and gives each of its empty engine fields an
        /// object of its own, as a scene file would; each GUITexture is a button with an area of its
        /// own. Fields of script types are left for the caller to wire.
        /// </summary>
        public static T Add<T>(GameObject on = null) where T : Component
        {
            var component = (on ?? new GameObject(typeof(T).Name)).AddComponent<T>();
            foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(component) == null))
            {
                var type = field.FieldType;
                var value = type == typeof(GameObject) ? new GameObject(field.Name)
                    : type == typeof(Transform) ? new GameObject(field.Name).transform
                    : type.IsSubclassOf(typeof(MonoBehaviour)) ? null
                    : type.IsSubclassOf(typeof(Component)) ? new GameObject(field.Name).AddComponent(type)
                    : type.IsSubclassOf(typeof(Object)) ? Activator.CreateInstance(type) : null;
                if (value is GUITexture button) button.pixelInset = new Rect(++buttons * 20, 0, 10, 10);
                field.SetValue(component, value);
            }
            return component;
        }

        /// <summary>Empties the scene and the input, and sets the clock back to zero.</summary>
        public static void Reset()
        {
            SceneManager.pending = "";
            SwitchScene();
            Input.touches.Clear();
            Input.keys.Clear();
            Time.time = 0;
            Time.frameCount = 0;
        }

        public static void Frame(float deltaTime)
        {
            inFrame = true;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            var behaviours = SceneManager.objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => !b.awoken && b && b.gameObject.activeInHierarchy))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var b in behaviours.Where(b => !b.started && Live(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            Each(behaviours, "FixedUpdate");
            Each(behaviours, "Update");
            foreach (var routine in routines.ToList().Where(r => !r.owner || Time.time >= r.at)) Step(routine);
            Each(behaviours, "LateUpdate");
            Each(behaviours, "OnGUI");
            Input.touches.Clear();
            Input.keys.Clear();
            inFrame = false;
            if (SceneManager.pending != null) SwitchScene();
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        internal static void SwitchScene()
        {
            foreach (var g in SceneManager.objects.ToList()) g.Remove();
            routines.Clear();
            SceneManager.active = SceneManager.pending;
            SceneManager.pending = null;
        }

        static void Step(Routine routine)
        {
            if (routine.owner && routine.body.MoveNext())
                routine.at = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            else
                routines.Remove(routine);
        }

        static bool Live(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        static void Each(List<MonoBehaviour> behaviours, string message)
        {
            foreach (var b in behaviours.Where(b => b.started && Live(b))) Call(b, message);
        }

        /// <summary>Calls the named method, private ones too, with the value if it takes one.</summary>
        internal static void Call(MonoBehaviour b, string message, object value = null)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}
