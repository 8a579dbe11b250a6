using System;
using UnityEngine;


namespace CinemaDirector
{
    /// <summary>
    /// Various types to allow some guided editing
    /// </summary>
    public enum PropertyTypeInfo { Color, Double, Float, Int, Long, None, Quaternion, Vector2, Vector3, Vector4 }
}
