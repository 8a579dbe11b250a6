/*
 * Each GUI pass reads the stored best first-sector time for the current mode, track and the car in
 * cartoshow, and shows it in the attached GUIText as minutes:seconds:milliseconds.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DisplaySector1 : MonoBehaviour 
{
    [NonSerialized]
    public static string sector1Time;
    [NonSerialized]
    public static string cartoshow;

    public virtual void  OnGUI () 
    {
        // The key is built as mode, track, "Sector1", then car, the same order SaveTime writes;
        // with no saved value the default 60 shows as 1:00:000.
        float num = PlayerPrefs.GetFloat(Selectgamemode.gamemode+Selectgamemode.trackselected+"Sector1"+cartoshow, 60);
        int minutes = (int)num / 60;
        int seconds = (int)num % 60;
        // Example: 83.5 gives 1 minute, 23 seconds and (int)83500 % 1000 = 500, shown as 1:23:500.
        int fraction = (int)(num * 1000) % 1000;
        sector1Time = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, fraction);
        GetComponent<GUIText>().text = sector1Time;
    }
}
