// Stand-in for the Unity engine (UnityEngine): the vector, rotation, colour and rectangle values the
// scripts use, with Unity's meaning (left-handed, z forward, angles in degrees).
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    /// <summary>Euler angles apply z, then x, then y, as in Unity.</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Unity's Quaternion has public x, y, z and w fields, but this stub keeps the rotation
        /// only in a private System.Numerics quaternion, so scripts can reach it only through
        /// Euler, eulerAngles and the product with a vector.
        /// </summary>
        System.Numerics.Quaternion value;

        public static Quaternion identity => new Quaternion { value = System.Numerics.Quaternion.Identity };

        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            var p = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.value);
            return new Vector3(p.X, p.Y, p.Z);
        }

        /// <summary>
        /// Unity's eulerAngles can also be set. In this stub it is read-only.
        /// </summary>
        public Vector3 eulerAngles
        {
            get
            {
                Vector3 f = this * Vector3.forward, r = this * new Vector3(1, 0, 0), u = this * new Vector3(0, 1, 0);
                return new Vector3(Mathf.Degrees(Math.Asin(Math.Clamp(-f.y, -1, 1))), Mathf.Degrees(Math.Atan2(f.x, f.z)), Mathf.Degrees(Math.Atan2(r.y, u.y)));
            }
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);

        public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);

        /// <summary>Lerps the short way round the circle.</summary>
        public static float LerpAngle(float a, float b, float t)
        {
            var delta = ((b - a) % 360 + 360) % 360;
            if (delta > 180) delta -= 360;
            return a + delta * Clamp(t, 0, 1);
        }

        /// <summary>Radians to degrees in 0..360.</summary>
        internal static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color red => new Color(1, 0, 0);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }
}
