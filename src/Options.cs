/*
 * Options menu. Awake reads the saved shadow, FXAA, daylight-savings and resolution choices into
 * static fields, the button handlers step each one through its values, and Update redraws each
 * setting's sprite from the current state every frame. Quality is read live from QualitySettings
 * rather than stored here. exitoptions writes every choice to PlayerPrefs and loads the gamemode
 * scene, leaving the static fields set.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[System.Serializable]
public class Options : MonoBehaviour 
{
	public GameObject loadingscreen;
	public GUITexture exitbutton;
	public Sprite ONsprite;
	public Sprite OFFsprite;
	public Sprite FullResolution;
	public Sprite HalfResolution;
	public Sprite ThreeQuarterResolution;
	public Sprite HQ;
	public Sprite MQ;
	public Sprite LQ;
	public GameObject Qualityselect;
	public Image Qualitydisplay;
	public GameObject Definitionselect;
	public Image Resolutiondisplay;
	public GameObject Shadowselect;
	public Image Shadowdisplay;
	public GameObject daylightsavingsselect;
	public Image daylightsavingsdisplay;
	public GameObject FXAAselect;
	public Image FXAAdisplay;
	[NonSerialized]
	public static int daylightsavings;
	[NonSerialized]
	public static int Shadowstate;
	[NonSerialized]
	public static int FXAAstate;
	public int qualitylevel;
	public int screenwidth;
	public int screenheight;
	[NonSerialized]
	public static int definitionlevel;
	
	[NonSerialized]
	public static Screen currentResolution;
	

 
	public virtual void  Awake () 
	{ 
		// The Image fields are taken from the select objects, so any Image assigned in the
		// inspector is replaced.
		Resolutiondisplay = Definitionselect.GetComponent<Image>();
		Qualitydisplay = Qualityselect.GetComponent<Image>();
		Shadowdisplay = Shadowselect.GetComponent<Image>();
		FXAAdisplay = FXAAselect.GetComponent<Image>();
		daylightsavingsdisplay = daylightsavingsselect.GetComponent<Image>();
		loadingscreen.SetActive(false); 
		// GetInt returns 0 for a missing key; the HasKey checks below replace these with defaults,
		// except daylightsavings, which stays 0 and shows as off.
		Shadowstate=PlayerPrefs.GetInt ("Shadowstate");
		daylightsavings=PlayerPrefs.GetInt ("daylightsavings");
		if (PlayerPrefs.HasKey ("definitionlevel"))
		{
			definitionlevel = PlayerPrefs.GetInt ("definitionlevel");
		} 

		else 
		{
		 	// 0 means full, 1 three-quarter and 2 half resolution, as changeresolution and Update
		 	// use them.
		 	definitionlevel = 0;
		}
		if (PlayerPrefs.HasKey ("Shadowstate"))
		{
			Shadowstate = PlayerPrefs.GetInt ("Shadowstate");
		}
		else 
		{
			// The default of 1 shows the OFF sprite; for shadows, 0 means on.
			Shadowstate = 1;
		}
		if (PlayerPrefs.HasKey ("FXAAstate"))
		{
			FXAAstate = PlayerPrefs.GetInt("FXAAstate");
		}
		else 
		{
			// FXAA uses the same coding as shadows: 1 shows OFF.
			FXAAstate = 1;
		}
	}

	public virtual void  Update () 
	{
		// Polled every frame, so the sprite follows the level even when it changes elsewhere; only
		// levels 0 to 2 have a sprite, and higher levels leave the last sprite shown.
		qualitylevel = QualitySettings.GetQualityLevel();
		if (qualitylevel == 0)
		    {
		    	Qualitydisplay.sprite = LQ;
		    }
		   
		   if (qualitylevel == 1)
		    {
		    	Qualitydisplay.sprite = MQ;
		    }
		  
		  if (qualitylevel == 2)
		    {
		    	Qualitydisplay.sprite = HQ;
		    }


		if (definitionlevel == 0)
		{
			Resolutiondisplay.sprite = FullResolution;
		} 
		if (definitionlevel == 1)
		{
			Resolutiondisplay.sprite = ThreeQuarterResolution;
		} 
		if (definitionlevel == 2)
		{
			Resolutiondisplay.sprite = HalfResolution;
		} 
		
		if (Shadowstate == 0)
		{
			Shadowdisplay.sprite = ONsprite;
		}

		if (Shadowstate == 1)
		{
			Shadowdisplay.sprite = OFFsprite;
		}
		if (FXAAstate == 0)
		{
			FXAAdisplay.sprite = ONsprite;
		}

		if (FXAAstate == 1)
		{
			FXAAdisplay.sprite = OFFsprite;
		}
		// daylightsavings uses the opposite coding from shadows and FXAA: here 1 shows the ON
		// sprite.
		if (daylightsavings == 1)
		{
			daylightsavingsdisplay.sprite = ONsprite;
		}
		if (daylightsavings == 0)
		{
			daylightsavingsdisplay.sprite = OFFsprite;
		}
	}
	
	public virtual void  exitoptions () 
	{
		loadingscreen.SetActive(true);
		PlayerPrefs.SetInt ("definitionlevel", definitionlevel);
		// The quality level saved here is the one Update last read.
		PlayerPrefs.SetInt ("qualitylevel", qualitylevel);
		PlayerPrefs.SetInt ("Shadowstate", Shadowstate);
		PlayerPrefs.SetInt ("FXAAstate", FXAAstate);
		PlayerPrefs.SetInt ("daylightsavings", daylightsavings);
		PlayerPrefs.Save();
		SceneManager.LoadScene("gamemode",LoadSceneMode.Single);
	}
	public virtual void changeresolution()
	{
		
		// Steps 0, 1, 2 and back to 0, scaling the stored defaultwidth and defaultheight; for
		// example, 1920x1080 gives 1440x810 at level 1 and 960x540 at level 2.
		if (definitionlevel == 0)
		{
			definitionlevel=1;
			Resolutiondisplay.sprite = ThreeQuarterResolution;
			Screen.SetResolution((int)(PlayerPrefs.GetInt("defaultwidth") * 0.75f), (int)(PlayerPrefs.GetInt("defaultheight")*0.75f), true);
		} 

		else if (definitionlevel == 1)
		{
			definitionlevel=2;
			Resolutiondisplay.sprite =  HalfResolution;
			Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth")/2, PlayerPrefs.GetInt("defaultheight")/2, true);
		} 
		
		else if (definitionlevel == 2)
		{
			definitionlevel = 0;
			Resolutiondisplay.sprite=FullResolution;
			Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth"), PlayerPrefs.GetInt("defaultheight"), true);
		}
	}
	public virtual void changequality (){
			
		    // Cycles 0, 1, 2 and back to 0; the true argument applies costly changes such as
		    // antialiasing at once, and qualitylevel itself is refreshed by Update on the next
		    // frame.
		    if (qualitylevel == 0)
		    {
		  	    QualitySettings.SetQualityLevel(1, true);
		        Qualitydisplay.sprite = MQ;
		    }
		    else if (qualitylevel == 1)
		    {
		   	    QualitySettings.SetQualityLevel(2, true);
		        Qualitydisplay.sprite = HQ;
		    }
		    else if (qualitylevel == 2)
		    {
		  	    QualitySettings.SetQualityLevel(0,true);
		        Qualitydisplay.sprite = LQ;
		    }
	}



	/// <summary>
	/// Only flips the stored value between 0 and 1; nothing in this class applies it to the
	/// lighting.
	/// </summary>
	public virtual void changeshadows(){
	
		if (Shadowstate == 0) 
		Shadowstate=1;
		else if (Shadowstate == 1)
		Shadowstate=0;
	}
	
	public virtual void changeFXAA(){
	
		if (FXAAstate == 0) 
			FXAAstate=1;
		else if (FXAAstate == 1)
			FXAAstate=0;
	}
  
  public virtual void changedaylightsavings(){
  	 	if (daylightsavings == 0) 
            daylightsavings=1;
            else if (daylightsavings == 1) 
            daylightsavings=0;
}
}
