/*
 * Each GUI pass reads the stored best two-lap time for the selected track and the car in
 * cartoshow, and shows it in the attached GUIText as minutes:seconds:milliseconds.
 */
using UnityEngine;

[System.Serializable]
public class Displaybest2up : MonoBehaviour 
{
    [System.NonSerialized]
    public static string best2uptime;
    [System.NonSerialized]
    public static string cartoshow;

    public virtual void  OnGUI () 
    {
        // The key is "2up" plus track plus car, the same key TwoUpFinish writes; with nothing
        // saved, 600 shows as 10:00:000.
        float num = PlayerPrefs.GetFloat("2up"+Selectgamemode.trackselected+cartoshow, 600);
        int minutes = (int)num / 60;
        int seconds = (int)num % 60;
        int fraction = (int)(num * 1000) % 1000;
        best2uptime = string.Format("{0:0}:{1:00}:{2:000}", minutes, seconds, fraction);
        GetComponent<GUIText>().text = best2uptime;
    }
}
