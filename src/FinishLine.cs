/*
 * Ends a timed race. Once racelength has elapsed it shows a last-lap marker, and the first trigger
 * entry after that records the lap counts if clean laps beat the stored count, shows the finish
 * object and loads the earnings scene three seconds later. scorerecorded stops the finish from
 * firing twice in one run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
[System.Serializable]
public class FinishLine : MonoBehaviour 
{
    public GameObject finish;
    public GameObject lastlap;
    public float racelength;
    public bool scorerecorded = false;
    
    
    public int previouscleanlaps;

   

    public virtual void  Start ()
    { 
        scorerecorded=false;
        // A missing key gives 0, so any run with at least one clean lap is saved.
        previouscleanlaps=PlayerPrefs.GetInt ("24mincleanlaps"+Selectgamemode.trackselected+carselect.CarName);
        finish.active=false;
        lastlap.active=false;
    }
    public virtual void  setscore ()
    {
    	// Only clean laps are compared; total laps are stored alongside them but never decide
    	// whether the save happens.
    	if ( previouscleanlaps < timer.totalcleanlaps)
    	{  
    		PlayerPrefs.SetInt ("24mintotallaps"+Selectgamemode.trackselected+carselect.CarName,timer.totallaps);
          	PlayerPrefs.SetInt ("24mincleanlaps"+Selectgamemode.trackselected+carselect.CarName,timer.totalcleanlaps);
        	PlayerPrefs.Save();
        }
    }
    public virtual void  Update (){

        // The marker shows only while total time is past racelength and under 1443; past either
        // bound it is hidden.
        if ((timer.totaltime > racelength)&&(timer.totaltime<1443   )){lastlap.active=true;}
    	else lastlap.active=false;
    }	

    public virtual void  OnTriggerEnter ( Collider frontwheelreset ) 
    {
        // The collider argument is not inspected; elapsed time and the flag alone decide whether
        // the finish happens.
        if ((timer.totaltime > racelength)&&(scorerecorded == false)  ) 
        {
        setscore();
        scorerecorded=true;
        finish.active=true;
        StartCoroutine (gotoearnings());  
        }
    }
    public virtual IEnumerator  endgame (){
    	yield return new WaitForSeconds (3);
		AudioListener.volume=0;
		SceneManager.LoadScene("carselect",LoadSceneMode.Single);
    }
    public virtual IEnumerator  gotoearnings ()
    {
    	// The three-second wait leaves the finish object on screen before audio is muted and the
    	// scene is replaced.
    	yield return new WaitForSeconds (3);
		AudioListener.volume=0;
		SceneManager.LoadScene("earnings",LoadSceneMode.Single);	
    }
}
