// Stand-in for the vehicle physics asset (VehiclePhysics): the settings the scripts change on a car,
// kept as plain values. No vehicle is simulated.
using System.Collections.Generic;
using UnityEngine;

namespace VehiclePhysics
{
    public class VehicleBase : MonoBehaviour
    {
        public DataBus data = new DataBus();
    }

    /// <summary>Integer values by channel and id.</summary>
    public class DataBus
    {
        readonly Dictionary<(int, int), int> values = new Dictionary<(int, int), int>();
        public void Set(int channel, int id, int value) => values[(channel, id)] = value;
        public int Get(int channel, int id) => values.TryGetValue((channel, id), out var value) ? value : 0;
    }

    public class VPVehicleController : VehicleBase
    {
        public SteeringAids steeringAids = new SteeringAids();
        public TractionControl tractionControl = new TractionControl();
    }

    public class SteeringAids
    {
        public enum HelpMode { Off, On }
        public enum LimitMode { Off, On }
        public HelpMode helpMode;
        public LimitMode limitMode;
        public float helpRatio;
        public float limitRatio;
    }

    public class TractionControl
    {
        public bool enabled = true;
        public float ratio;
    }

    public class VPStandardInput : MonoBehaviour
    {
        public enum ThrottleAndBrakeMode { Combined, Separate }
        public ThrottleAndBrakeMode throttleAndBrakeMode;
    }

    public class VPHeadMotion : MonoBehaviour { }
}

namespace VehiclePhysics.UI
{
    public class UIHandler : MonoBehaviour
    {
        public enum SteeringMode { Touch, Tilt }
        public SteeringMode steeringMode;
    }
}
