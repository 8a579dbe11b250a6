/*
 * Handles the in-race camera and exit buttons. The camera button cycles three views through
 * Changecam, and the accelerate button leaves the start camera after a short delay. Releasing exit
 * mutes audio, stores the best times and loads the next scene for the game mode. cameranumber must
 * stay in step with whether the follow controller is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class changecamera : MonoBehaviour {
	
	public GUITexture cameratexture;
	public GUITexture plusbutton;
	public GUITexture accelbutton;
	public GameObject startcamera;
	public GameObject camera1;
	public GameObject camera2;
	public string start;
	
	public GUITexture exit;
	
	
	
	public Transform cam1;
	public Transform cam2;
	public Transform camstart;
	
	public int cameranumber;
	
	
	void  Start (){
		// Starts in view 1; startcamera is found by name, so the scene needs an object with that
		// name.
		cameranumber = 1;
		camera1.SetActive(true);
		start = "no";	
		startcamera = GameObject.Find("startcamera");	
	}
	
	void  Update (){
		
		
		var finger_count = Input.touchCount;
		
		
		
		for (var y = 0; y < finger_count; y++) {
			
			Touch touch = Input.GetTouch(y);
			
			
			if (touch.phase == TouchPhase.Began && cameratexture.HitTest(touch.position))  { 
				
				Changecam();
			}
			else if (touch.phase == TouchPhase.Began && cameratexture.HitTest(touch.position) && !camera1.activeSelf) {
				camera1.SetActive(true);
				camera2.SetActive(false);
			}
			
			
			
			if (touch.phase == TouchPhase.Began && accelbutton.HitTest(touch.position) && startcamera.activeSelf) {
				start = "yes";
				
			}
			
			if (touch.phase == TouchPhase.Began && accelbutton.HitTest(touch.position) && startcamera.activeSelf) {
				
				
				StartCoroutine(StartRace());
				
			}
			
			
			if (touch.phase == TouchPhase.Began && accelbutton.HitTest(touch.position) && start == "yes") {
				
				
				StartCoroutine(StartRace());
				
			}
			
			// Exit reacts when the touch is released, while the other buttons react when a touch
			// begins.
			if (touch.phase == TouchPhase.Ended && exit.HitTest(touch.position)) {
				
				
				AudioListener.volume = 0;
				
				
				SaveTime();
				findexit ();
				System.GC.Collect();
				
			}     
		}
	}
	
	
	/// <summary>
	/// After 0.5 seconds, switches from the start camera to camera1 and clears the start flag.
	/// </summary>
	IEnumerator StartRace() {
		yield return new WaitForSeconds(0.5f);
		
		startcamera.SetActive(false);
		camera1.SetActive(true);
		start = "no";
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Keys are mode, then track, then "Sector1", "Sector2" or "Total", then car. The same pattern
	/// must be used wherever these times are read.
	/// </summary>
	public void  SaveTime (){
		
		
		
			// Writes timer's current best values every time, replacing any stored times for this
			// mode, track and car.
			PlayerPrefs.SetFloat(Selectgamemode.gamemode + Selectgamemode.trackselected + "Sector1" + carselect.CarName, timer.bestCheckpointOne);
		
			PlayerPrefs.SetFloat(Selectgamemode.gamemode + Selectgamemode.trackselected + "Sector2" + carselect.CarName, timer.bestCheckpointTwo);
		
			PlayerPrefs.SetFloat(Selectgamemode.gamemode + Selectgamemode.trackselected + "Total" + carselect.CarName, timer.bestTime);
		
			PlayerPrefs.Save();
		
		
	}      
	
	
	/// <summary>
	/// Cycles 1 to 2 to 3 and back to 1. Going to 2 moves cam1 to cam2's position. Going to 3
	/// enables the component named CameraController and detaches this object. Going back to 1
	/// disables that component, puts this object back under camstart and resets cam1 to camstart's
	/// pose.
	/// </summary>
	public void  Changecam (){
		
		
		
		
		if (cameranumber == 1) {
			cam1.position = cam2.position;
			cameranumber = 2;
		}
		
		else if (cameranumber == 2) {
			
			(gameObject.GetComponent("CameraController") as MonoBehaviour).enabled = true;
			transform.parent = null;
			cameranumber = 3;
		}
		
		
		else if (cameranumber == 3) {
			
			
			(gameObject.GetComponent("CameraController") as MonoBehaviour).enabled = false;
			transform.parent = camstart;
			
			cam1.position = camstart.position;
			cam1.rotation = camstart.rotation;
			cameranumber = 1;
		}
	}         
	
	
	public void  Changeback (){
		// With t set to 1, Lerp returns camstart's position exactly.
		cam1.position = Vector3.Lerp(cam2.position, camstart.position, 1);
	}
	
	public void  findexit (){
		// Qualifier and Dodjaroo go to the earnings scene, and 2up and Enduro return to car
		// select; any other mode loads nothing.
		if (Selectgamemode.gamemode == "Qualifier") {
			Application.LoadLevel("earnings");
		}
		if (Selectgamemode.gamemode == "2up") {
			Application.LoadLevel("carselect");
		}
		if (Selectgamemode.gamemode == "Dodjaroo") {
			Application.LoadLevel("earnings");
		}
		if (Selectgamemode.gamemode == "Enduro") {
			Application.LoadLevel("carselect");
		}
		
	}
	
	
} 
