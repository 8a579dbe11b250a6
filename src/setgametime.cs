/*
 * Sets the sky's hour from selecttime once, at start.
 */
using UnityEngine;

public class setgametime : MonoBehaviour {
    public TOD_Sky sky;
    
    // Use this for initialization
    void Start()
    {
        if (!sky)
        {
            sky = TOD_Sky.Instance;
        }
        
        sky.Cycle.Hour = selecttime.gametime;
    }
}
