/*
 * Each GUI pass reads the stored best second-sector time for the current mode, track and the car
 * in cartoshow, and shows it in the attached GUIText as minutes:seconds:milliseconds.
 */
using UnityEngine;

[System.Serializable]
public class DisplaySector2 : MonoBehaviour 
{
    [System.NonSerialized]
    public static string sector2Time;
    [System.NonSerialized]
    public static string cartoshow;

    public virtual void  OnGUI () 
    {
        // The key uses the same mode, track, sector, car order as SaveTime; with no saved value
        // the default 120 shows as 2:00:000.
        float num = PlayerPrefs.GetFloat(Selectgamemode.gamemode+Selectgamemode.trackselected+"Sector2"+cartoshow, 120);
        int minutes = (int)num / 60;
        int seconds = (int)num % 60;
        // Example: 125.25 gives 2, 5 and 250, formatted as 2:05:250.
        int fraction = (int)(num * 1000) % 1000;
        sector2Time = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, fraction);
        GetComponent<GUIText>().text = sector2Time;
    }
}
