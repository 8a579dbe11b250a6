/*
 * On Awake, loads the best total and both sector times for the Dodjaroo mode on the selected track
 * with the current car into static fields, so other scripts can read them without touching
 * PlayerPrefs; the update and trigger handlers do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Dodjaroo : MonoBehaviour 
{
    [System.NonSerialized]
    public static float bestDodjarooTime ;
    [System.NonSerialized]
    public static float bestDodjarooCheckpointOne;
    [System.NonSerialized]
    public static float bestDodjarooCheckpointTwo;

    public virtual void  Awake () 
    {
        // The keys follow the mode, track, sector, car order that SaveTime uses; any key with
        // nothing stored falls back to 600.
        bestDodjarooTime = PlayerPrefs.GetFloat("Dodjaroo"+Selectgamemode.trackselected+"Total"+carselect.CarName, 600);
        bestDodjarooCheckpointOne = PlayerPrefs.GetFloat("Dodjaroo"+Selectgamemode.trackselected+"Sector1"+carselect.CarName, 600);
        bestDodjarooCheckpointTwo = PlayerPrefs.GetFloat("Dodjaroo"+Selectgamemode.trackselected+"Sector2"+carselect.CarName, 600);
    }
	public virtual void  Update () 
    {
    }

  
	public virtual void  OnTriggerEnter ( Collider frontwheelreset  ) 
    {
        
    }
}
