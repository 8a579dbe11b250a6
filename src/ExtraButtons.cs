/*
 * In-car button handlers. They toggle the headlight lamp together with the glow of several
 * materials, cycle three camera setups, save the timer's best sector and total times, and leave
 * the race by saving, destroying the car and loading a scene chosen by game mode. Start sets every
 * material dark and selects camera 1, so the toggles begin from a known state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class ExtraButtons : MonoBehaviour
{
    public Material headlights;
	   public Material dashboard;
		  public Material needles;
		    public Material brakelights;
		    public Light headlightlamp;
    public GameObject camera1;
    public Transform cam1;
    public Transform cam2;
    public Transform camstart;
    public int cameranumber;
	// Use this for initialization
	public virtual void  Start () 
    {
        // The materials start unlit to match ChangeLights, which decides the current state from
        // the lamp alone, not from the materials.
        this.headlights.SetFloat ("_Intensity", 0);
		    dashboard.SetFloat ("_Intensity", 0);
		        needles.SetFloat ("_Intensity", 0);
		            brakelights.SetFloat ("_Intensity", 0);
		                cameranumber=1;
	}
  	  
  
public virtual void ChangeLights()
{
 
		// The lamp intensity is the only state read; any value other than exactly 0 or 2 matches
		// neither branch and the click does nothing.
		if (headlightlamp.intensity == 0)
		{
		headlightlamp.intensity = 2.0f;
		    this.headlights.  SetFloat ("_Intensity", 1);
		        // With the lights on, the dashboard, needles and brake lights glow at half
		        // strength.
		        dashboard.SetFloat ("_Intensity", 0.5f);
					        needles.SetFloat ("_Intensity", 0.5f);
					            brakelights.SetFloat ("_Intensity", 0.5f);
		}  
		
		else if (headlightlamp.intensity == 2)
		{
					    headlightlamp.intensity = 0;
					        this.headlights.SetFloat ("_Intensity", 0);
					            dashboard.SetFloat ("_Intensity", 0);
		
        						        needles.SetFloat ("_Intensity", 0);
		
        						            brakelights.SetFloat ("_Intensity", 0);
		}
	
	
	
}
public virtual void SaveTime()
{
// Keys are built as mode, track, sector name, then car. Each write stores the timer's current
// bests.
PlayerPrefs.SetFloat(Selectgamemode.gamemode+Selectgamemode.trackselected+"Sector1"+carselect.CarName,(timer.bestCheckpointOne));
PlayerPrefs.SetFloat(Selectgamemode.gamemode+Selectgamemode.trackselected+"Sector2"+carselect.CarName,(timer.bestCheckpointTwo));
PlayerPrefs.SetFloat(Selectgamemode.gamemode+Selectgamemode.trackselected+"Total"+carselect.CarName,(timer.bestTime));
// Writes the values to disk now rather than when the application quits.
PlayerPrefs.Save();
}
public virtual void Changecam()
{
// cameranumber cycles 1, 2, 3 and back to 1: state 1 is the head-motion view parented at camstart,
// 2 moves cam1 to cam2's position, and 3 detaches this object and enables CameraController.
if (cameranumber == 1)
{
    (GetComponent("VPHeadMotion") as MonoBehaviour).enabled = false;
    cam1.transform.position = cam2.position;
    cameranumber = 2;
}

else if (cameranumber == 2)
{
    (GetComponent("CameraController") as MonoBehaviour).enabled = true;
    // Unparents this object; case 3 later reattaches it to camstart.
    transform.parent = null;
    cameranumber = 3;
}
 

else 
if (cameranumber == 3)
{
     (GetComponent("CameraController") as MonoBehaviour).enabled = false;
   
    transform.parent = camstart;
    // Position and rotation are reset before VPHeadMotion is turned back on, so the head-motion
    // view restarts from camstart.
    cam1.position = camstart.position;
    cam1.rotation = camstart.rotation;
    (GetComponent ("VPHeadMotion") as MonoBehaviour).enabled = true;
    cameranumber = 1;
    
}
}
 
public virtual void findexit()
{
    // These are independent ifs rather than else-ifs; a mode matching none of the four names loads
    // no scene.
    if (Selectgamemode.gamemode == "Qualifier")
    {
        SceneManager.LoadScene("earnings",LoadSceneMode.Single);
    }
    
    
    if (Selectgamemode.gamemode == "2up")
    {
       SceneManager.LoadScene("carselect",LoadSceneMode.Single);
    }

    if (Selectgamemode.gamemode == "Dodjaroo")
    {
       SceneManager.LoadScene("earnings",LoadSceneMode.Single);
    }

    if (Selectgamemode.gamemode == "Enduro")
    {
       SceneManager.LoadScene("carselect",LoadSceneMode.Single);
    }
}
public virtual void pressexit()
{
	AudioListener.volume = 0;
	// SaveTime runs before the car is destroyed and the scene is replaced, while the timer's
	// static bests still hold this run's values.
	SaveTime();
	// Only the first object found with the Car tag is destroyed.
	Destroy (GameObject.FindGameObjectWithTag("Car") );
 	findexit();
	System.GC.Collect();
}




       
}
