/*
 * Game-mode menu. Picking a mode sets the static gamemode string, hides the mode and options
 * buttons and shows the track buttons; picking a track sets the static trackselected and loads car
 * selection. Together these two statics form the start of the PlayerPrefs keys that other scripts
 * use for best times. Exit either returns to the mode buttons or, when no mode is picked, loads
 * the title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[System.Serializable]
public class Selectgamemode : MonoBehaviour 
{
	[System.NonSerialized]
	public static string gamemode;
	public GameObject loading;
	public GameObject Qualifier;
	public GameObject Enduro;
	public GameObject Options;
	public GameObject Twoup;
	public GameObject Dodjaroo;
	public GameObject Bathurstbutton;
	public GameObject PhillipIslandbutton;
	public GameObject phillipislandlock;
	public bool ModeSelected;
    [System.NonSerialized]
    public static string trackselected;
    public int numberofcrowns;
    public Text crownstext;
	public virtual void Start()
	{
		ModeSelected = false;
		Bathurstbutton.SetActive(false);
		PhillipIslandbutton.SetActive(false);
        // The crown count read from PlayerPrefs decides whether the second track unlocks; 50 or
        // more hides the lock.
        numberofcrowns = PlayerPrefs.GetInt("crowns");
        crownstext.text = numberofcrowns.ToString();
        if (numberofcrowns >=50)
        {
            phillipislandlock.SetActive(false);
        }
	}
	public virtual void  LoadQualifier (){
		// Each mode handler sets a string that the saved keys and ExtraButtons.findexit compare
		// against, so the spellings must match exactly.
		gamemode="Qualifier";
        ModeSelected=true;
        SelectTrack();
		
	}
	public virtual void  LoadEnduro (){
		gamemode="Enduro";
        ModeSelected=true;
        SelectTrack();
	  	
	}
	public virtual void  Load2up (){
		gamemode="2up";
     ModeSelected=true;
        SelectTrack();
			  
	}
	public virtual void  LoadDodjaroo (){
		gamemode="Dodjaroo";
        ModeSelected = true;
        SelectTrack();
	}
    public virtual void  LoadOptions (){
        loading.SetActive(true);
    	SceneManager.LoadScene("options",LoadSceneMode.Single);
       
    }
    public virtual void LoadExit()
    {
	// ModeSelected records which panel is showing, so the same exit button backs out one level at
	// a time.
	if (ModeSelected)
		{
	        Qualifier.SetActive(true);
			Enduro.SetActive(true);
		   Options.SetActive(true);
			Twoup.SetActive(true);
			Dodjaroo.SetActive(true);
		   Options.SetActive(true);
		    Bathurstbutton.SetActive(false);
			PhillipIslandbutton.SetActive(false);
		    ModeSelected=false;
   		}
		else
           {
            loading.SetActive(true);
            SceneManager.LoadScene("title",LoadSceneMode.Single);
           }
    }
    public virtual void SelectTrack()
    {
        Qualifier.SetActive(false);
        Enduro.SetActive(false);
	   	   	Options.SetActive(false);
	   		Twoup.SetActive(false);
	   		Dodjaroo.SetActive(false);
	   	   	Options.SetActive(false);
	   		Bathurstbutton.SetActive(true);
			PhillipIslandbutton.SetActive(true);
    }
    public virtual void Selectbathurst()
    {
        loading.SetActive(true);
        trackselected = "";
        SceneManager.LoadScene("carselect",LoadSceneMode.Single);
    }
    public virtual void Selectphillipisland()
    {
      // Rechecks the crown count, so a click with fewer than 50 crowns does nothing.
      if (numberofcrowns >= 50)
		{
		   loading.SetActive(true);
		        trackselected = "phillipisland";
		            SceneManager.LoadScene("carselect",LoadSceneMode.Single);
		}
    }
}
