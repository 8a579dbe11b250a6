/*
 * Each GUI pass reads the stored best total time for the current mode, track and the car in
 * cartoshow, and shows it in the attached GUIText as minutes:seconds:milliseconds.
 */
using UnityEngine;

[System.Serializable]
public class DisplayTotal : MonoBehaviour 
{
    [System.NonSerialized]
    public static string TotalTime;
    [System.NonSerialized]
    public static string cartoshow;

    public virtual void  OnGUI () 
    {
        // "Total" sits where the sector name goes in the sector keys, matching SaveTime; with no
        // saved value the default 180 shows as 3:00:000.
        float num = PlayerPrefs.GetFloat(Selectgamemode.gamemode+Selectgamemode.trackselected+"Total"+cartoshow, 180);
        int minutes = (int)num / 60;
        int seconds = (int)num % 60;
        // Example: 200.75 gives 3, 20 and 750, shown as 3:20:750.
        int fraction = (int)(num * 1000) % 1000;
        TotalTime = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, fraction);
        GetComponent<GUIText>().text = TotalTime;
    }
}
