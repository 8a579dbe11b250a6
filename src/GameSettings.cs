/*
 * Applies saved display and quality settings when the menu loads, and fills in defaults for
 * missing preference keys. Awake runs first: it records the native screen size, restores quality
 * and scaled resolution, and writes defaults. Start then sets frame rate and volume and raises the
 * stored crown count to at least 100. StartGame saves preferences and shows the loading screen
 * before switching scenes.
 */
using UnityEngine;


public class GameSettings : MonoBehaviour {
	
	public GameObject loadingscreen;
	public int screenwidth;
	public int screenheight;
	public static int definitionlevel;
	public static Screen currentResolution;
	public static int crowns;
	
	void Start() {
		Application.targetFrameRate = 60;
		AudioListener.volume = 1;
		
		// Awake has already written 0 if the key was missing, so a fresh install ends up with 100
		// here.
		crowns = PlayerPrefs.GetInt("crowns");
		if (crowns < 100) {
			PlayerPrefs.SetInt("crowns", 100);
			crowns = 100;
		}
		
		
	}
	void  Awake (){
		

		loadingscreen.SetActive(false);
		screenwidth = Screen.width;
		screenheight = Screen.height;
		
		
		// The native size is stored only on first run, so later scaling starts from it rather than
		// from an already reduced resolution.
		if (!PlayerPrefs.HasKey("defaultheight")) {
			PlayerPrefs.SetInt("defaultheight", screenheight);
		}
		if (!PlayerPrefs.HasKey("defaultwidth")) {
			PlayerPrefs.SetInt("defaultwidth", screenwidth);
		}
		
		
		if (PlayerPrefs.HasKey("qualitylevel")) {
			QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("qualitylevel"), true);
		}
		
		if (PlayerPrefs.HasKey("definitionlevel")) {
			Changeresolution();
		}
		
		
		if (!PlayerPrefs.HasKey("Shadowstate")) {
			PlayerPrefs.SetInt("Shadowstate", 1);
		}
		
		if (!PlayerPrefs.HasKey("FXAAstate")) {
			PlayerPrefs.SetInt("FXAAstate", 1);
		}
		
		if (!PlayerPrefs.HasKey("carselectnumber")) {
			PlayerPrefs.SetInt("carselectnumber", 1);
			PlayerPrefs.SetString("carselect", "cortina");
		}
		
		if (!PlayerPrefs.HasKey("crowns")) {
			PlayerPrefs.SetInt("crowns", 0);
		}
		
		if (!PlayerPrefs.HasKey("daylightsavings")) {
			PlayerPrefs.SetInt("daylightsavings", 0);
		}
	}
	
	public void  Changeresolution (){
		// Example: a stored default of 1920 by 1080 gives 960 by 540 at level 2 and 1440 by 810 at
		// level 1; any other level changes nothing.
		if (PlayerPrefs.GetInt("definitionlevel") == 2) {
			Screen.SetResolution((PlayerPrefs.GetInt("defaultwidth")/2), (PlayerPrefs.GetInt("defaultheight")/2), true);
		}
		else if (PlayerPrefs.GetInt("definitionlevel") == 1) {
			Screen.SetResolution((int) (PlayerPrefs.GetInt("defaultwidth")*0.75f), (int) (PlayerPrefs.GetInt("defaultheight")*0.75f), true);
		}
		else if (PlayerPrefs.GetInt("definitionlevel") == 0) {
			Screen.SetResolution(PlayerPrefs.GetInt("defaultwidth"), PlayerPrefs.GetInt("defaultheight"), true);
		}
	}
	
	public void ExitGame(){
		Application.Quit();
	}
	
	public void StartGame (){
		PlayerPrefs.Save();
		
		loadingscreen.SetActive(true);
		Application.LoadLevel("gamemode");
		PlayerPrefs.Save();
	}
}
