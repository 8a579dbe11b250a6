/*
 * Turns the headlights on outside daytime hours by setting both the material and the light.
 */
using UnityEngine;

public class setheadlights : MonoBehaviour {

    public TOD_Sky sky;
    public Material headlights;
    public Light headlight;

    public static float gametime;

	// Use this for initialization
	void Start () {
        if (!sky)
        {
            sky = TOD_Sky.Instance;
        }
        
        // Records the starting hour once. Later changes to the cycle do not update it.
        gametime = sky.Cycle.Hour;

        headlights.SetFloat("_Intensity", 0);

	}
	
	// Update is called once per frame
	void Update () {
	    
        // Lights are off from 7 to 17.5 inclusive. At 18.0 or 6.5 they switch on.
        if (sky.Cycle.Hour >= 7 && sky.Cycle.Hour <= 17.5)
        {
            headlights.SetFloat("_Intensity", 0);
            headlight.intensity = 0;

        }
        else
        {
            headlights.SetFloat("_Intensity", 1);
            headlight.intensity = 1;

        }
        
    }
}
