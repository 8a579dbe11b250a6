/*
 * Applies the driver assists chosen in selectassists to one vehicle when the scene starts. Start
 * first looks up the UI handler, vehicle controller and input components, because every helper
 * writes to them. It then calls one helper per setting. Values it does not match leave the
 * vehicle's settings as they are.
 */
using UnityEngine;
using VehiclePhysics.UI;
using VehiclePhysics;

public class setassists : MonoBehaviour {
    public VehicleBase target;
    public GameObject SteerLeft;
    public GameObject SteerRight;
    public GameObject GearUp;
    public GameObject GearDown;
    public GameObject uihandler;

    private UIHandler uiscript;
    private VPVehicleController carcontroller;
    private VPStandardInput standardinput;



	// Use this for initialization
	void Start () {
        uiscript = uihandler.GetComponent<UIHandler>();
        carcontroller = target.GetComponent<VPVehicleController>();
        standardinput = target.GetComponent<VPStandardInput>();

        // The two Tilt checks cover both states, so exactly one of TiltOn or TiltOff runs.
        if (selectassists.Tilt == true)
        {
            TiltOn();
        }

        if (selectassists.Tilt == false)
        {
            TiltOff();
        }

        // Only 0 and 1 are handled. Any other SA value keeps the controller's steering aids.
        if (selectassists.SA == 0)
        {
            DisableSA();
        }
        else if (selectassists.SA == 1)
        {
            LowSA();
        }

        // Likewise, TC values other than 0 and 1 keep traction control as configured.
        if (selectassists.TC == 0)
        {
            DisableTCS();
        }
        else if (selectassists.TC == 1)
        {
            LowTCS();
        }

        // ABS is only ever switched off here. This runs after TiltOn, so its Set call is the last
        // write.
        if (selectassists.ABS == false)
        {
            DisableABS();
        }
       
	}

    void TiltOn()
    {
        // Tilt steering hides the on-screen steer buttons and shows the gear buttons.
        SteerLeft.SetActive(false);
        SteerRight.SetActive(false);
        GearUp.SetActive(true);
        GearDown.SetActive(true);

        target.data.Set(2, 2, 2);
        uiscript.steeringMode = UIHandler.SteeringMode.Tilt;
        carcontroller.steeringAids.limitRatio = 0.25f;
        standardinput.throttleAndBrakeMode = default(VPStandardInput.ThrottleAndBrakeMode);
    }

    void TiltOff()
    {
        uiscript.steeringMode = UIHandler.SteeringMode.Touch;
    }

    void DisableABS()
    {
        target.data.Set(2, 3, 2);
    }

    void DisableTCS()
    {
        carcontroller.tractionControl.enabled = false;
    }

    void DisableSA()
    {
        // Resetting both modes to their enum defaults switches off the steering help.
        carcontroller.steeringAids.helpMode = default(SteeringAids.HelpMode);
        carcontroller.steeringAids.limitMode = default(SteeringAids.LimitMode);
    }

    void LowSA()
    {
        carcontroller.steeringAids.helpRatio = 0.4f;
    }

    void LowTCS()
    {
        carcontroller.tractionControl.ratio = 0.8f;
    }
}
