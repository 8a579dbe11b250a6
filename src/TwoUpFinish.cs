/*
 * Two-lap challenge. The run fails as soon as the timer reports a lap that is not clean, returning
 * to car select after three seconds. Crossing the trigger with exactly two laps done stores the
 * time if it beats the saved best, shows the finish object and goes to the earnings scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
[System.Serializable]
public class TwoUpFinish : MonoBehaviour 
{
public GameObject fail;
    public GameObject finish;
    public float current2up;
    public float best2uptime;
    public virtual void  Start ()
    { 
        fail.active=false;
        finish.active=false;
        // With no stored best, 600 is used, so any finish under 600 is saved.
        if (!(PlayerPrefs.HasKey("2up"+Selectgamemode.trackselected+carselect.CarName))) best2uptime=600;
        else best2uptime=PlayerPrefs.GetFloat("2up"+Selectgamemode.trackselected+carselect.CarName);
    }
    public virtual void  Update(){
        // Checked every frame, so a new endgame coroutine starts on each frame that cleanlap stays
        // false; the first one to finish loads the scene.
        if (timer.cleanlap == false)
        {
            fail.active=true;
            StartCoroutine (endgame());
        }
    } 
    public virtual void  OnTriggerEnter ( Collider frontwheelreset ) 
    {
        // Only a total of exactly two laps finishes the run; at any other lap count the trigger
        // does nothing.
        if ( timer.totallaps == 2)
        {
        current2up=timer.totaltime; 
        record2upbestscore();
        finish.active=true;
        StartCoroutine (gotoearnings());
        }
    }
    public virtual void record2upbestscore()
    {
        // Example: a total of 95.5 against a stored 100 saves 95.5, while a later run of 97 leaves
        // the stored value unchanged.
        if (current2up < best2uptime)
        {
            PlayerPrefs.SetFloat("2up"+Selectgamemode.trackselected+carselect.CarName,current2up);
            PlayerPrefs.Save();
        }
    }
    public virtual IEnumerator  endgame (){
    	yield return new WaitForSeconds (3);
		AudioListener.volume=0;
		SceneManager.LoadScene("carselect",LoadSceneMode.Single);
    }
    public virtual IEnumerator  gotoearnings()
    {
        yield return new WaitForSeconds (3);
        AudioListener.volume=0;
        SceneManager.LoadScene("earnings",LoadSceneMode.Single);  
    }
}
