// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): the components and assets the scripts
// set and read. They keep their values and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture2D : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var value) ? value : 0;
    }

    /// <summary>A screen-space button image; HitTest tells whether a point lies in its pixelInset.</summary>
    public class GUITexture : Behaviour
    {
        public Texture2D texture;
        public Rect pixelInset;
        public bool HitTest(Vector2 screenPosition) => pixelInset.Contains(screenPosition);
    }

    public class GUIText : Behaviour
    {
        public string text;
        public Material material = new Material();
    }

    public enum LightShadows { None, Hard }

    public class Light : Behaviour
    {
        public float intensity;
        public LightShadows shadows;
    }

    public enum TransparencySortMode { Default, Orthographic }

    public class Camera : Behaviour
    {
        public TransparencySortMode transparencySortMode;
        public float[] layerCullDistances = new float[32];
    }

    /// <summary>No physics is simulated: MovePosition moves the transform at once.</summary>
    public class Rigidbody : Component
    {
        bool sleeping;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public void MovePosition(Vector3 position) => this.position = position;
        public void Sleep() => sleeping = true;
        public bool IsSleeping() => sleeping;
    }

    public class Collider : Component { }

    /// <summary>What OnCollisionEnter receives: the object that was hit.</summary>
    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
