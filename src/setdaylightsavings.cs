/*
 * Shifts the sky's UTC offset by a stored daylight-saving amount once, at start.
 */
using UnityEngine;

public class setdaylightsavings : MonoBehaviour {
    public TOD_Sky sky;

	// Use this for initialization
	void Start () {
        // If no sky was assigned in the Inspector, the scene's shared instance is used instead.
        if (!sky)
        {
            sky = TOD_Sky.Instance;
        }
        
        // GetInt returns 0 when the key is missing, so the offset is left unchanged.
        sky.World.UTC += PlayerPrefs.GetInt("daylightsavings");

		
	}
	
}
