/*
 * Each GUI pass formats the timer's current lap time as minutes:seconds:milliseconds and shows it
 * in the attached GUIText, also storing the string in a static field.
 */
using UnityEngine;
using System;
[System.Serializable]
#pragma warning disable 0168
#pragma warning disable 0219
public class Laptimer : MonoBehaviour
{
    [NonSerialized]
    public static float startTime;
    [NonSerialized]
    public static string textTime;
    // Use this for initialization
    public virtual void  Start () 
    {
        startTime = Time.time;
    }
    public virtual void  OnGUI () 
    {
        float lapTime = timer.lapTime;
        int minutes = (int)(lapTime) / 60;
        int seconds = (int)lapTime % 60;
        // Example: 75.25 seconds gives 1, 15 and 250, shown as 1:15:250.
        int fraction = (int)(lapTime*1000) % 1000;
        textTime = string.Format ("{0:0}:{1:00}:{2:000}", minutes, seconds, fraction);
        
        GetComponent<GUIText>().text = textTime;
    }
}
