// Stand-in for the time-of-day sky asset (TOD_Sky, TOD_Rays), a renderer: the sky keeps the hour and
// the UTC offset that the scripts set and read, and draws nothing.
using UnityEngine;

public class TOD_Sky : MonoBehaviour
{
    public class CycleSettings { public float Hour; }
    public class WorldSettings { public float UTC; }

    /// <summary>The sky of the open scene.</summary>
    public static TOD_Sky Instance { get; private set; }
    public CycleSettings Cycle = new CycleSettings();
    public WorldSettings World = new WorldSettings();

    void Awake() => Instance = this;
}

public class TOD_Rays : MonoBehaviour { }
