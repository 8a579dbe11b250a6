/*
 * Runs the car selection menu. Start reads the saved car index and crown count, looks up the car's
 * name and cost, spawns its preview body and shows the best-time panel for the current mode. The
 * arrow buttons repeat that sequence for the neighbouring index, and the drive and garage buttons
 * open another scene and save the choice. The name and cost are statics read by the display,
 * loader and timing scripts, so findcartoload must run before anything that uses them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class carselect : MonoBehaviour {
	
	public GUITexture  leftbutton;
	public GUITexture  rightbutton;
	public GUITexture  drive;
	public GUITexture  garage;
	public GameObject  loading;
	public static string CarName;
	/// <summary>
	/// Index into the table in findcartoload; the arrows keep it between carsunlocked and 18.
	/// </summary>
	public static int carselectnumber;
	public static int crownsneeded;
	public static int crowns;
	
	
	public Transform  loadspot;
	
	/// <summary>
	/// Lowest index the left arrow can reach: 1 by default, 0 once another script stores 0.
	/// </summary>
	public int carsunlocked;
	
	public GameObject Qualifiertimes;
	public GameObject Endurotimes;
	public GameObject best2uptimes;
	public GameObject Dodjarootimes;
	
	public GameObject showcrownsneeded;
	
	
	public  GameObject[] destroyablecars;
	public  GameObject[] destroyabletarps;
	public  GameObject[] destroyableHeadlights;
	
	
	
	void  Update (){
		
		
		int finger_count = Input.touchCount;
		
		
		for (var y = 0; y < finger_count; y++) {
			
			Touch touch = Input.GetTouch(y);
			
			
			// The old preview is removed before the index changes, and the new body is spawned
			// before the headlight and tarp calls so they can act on it.
			if (touch.phase == TouchPhase.Began && leftbutton.HitTest(touch.position) && carselectnumber > carsunlocked) {
				Destroy (GameObject.FindGameObjectWithTag("Car"));
				
				DestroyLoadedCars();
				
				carselectnumber--;
				findcartoload();
				loadcarselect();
				DestroyHeadlights();
				DestroyTarps();
				updatebesttimes();
				
			}                                                    
			
			if (touch.phase == TouchPhase.Began && rightbutton.HitTest(touch.position) && carselectnumber < 18) {
				Destroy (GameObject.FindGameObjectWithTag("Car"));
				
				DestroyLoadedCars();
				
				carselectnumber++;
				findcartoload();
				loadcarselect();  
				DestroyHeadlights();
				DestroyTarps();
				updatebesttimes();
				
			}                                                    
			
			// Driving needs enough crowns to cover the cost; the scene name is the mode string
			// with the track string appended.
			if (touch.phase == TouchPhase.Began && drive.HitTest(touch.position) && crowns >= crownsneeded) {
				
				loading.SetActive(true);
				SceneManager.LoadScene(Selectgamemode.gamemode + Selectgamemode.trackselected);
			    // LoadScene takes effect at the end of the frame, so these saves still run after
			    // it is called.
			    PlayerPrefs.SetInt("carselectnumber", carselectnumber);
				PlayerPrefs.SetString("carselect", CarName);
				PlayerPrefs.Save();
				
				System.GC.Collect();
			}
			
			if (touch.phase == TouchPhase.Began && garage.HitTest(touch.position)) {
				
				loading.SetActive(true);
				SceneManager.LoadScene("Garage");
				PlayerPrefs.SetInt("carselectnumber", carselectnumber);
				PlayerPrefs.SetString("carselect", CarName);
				PlayerPrefs.Save();
				
				System.GC.Collect();
			}    
		}
	}
	
	
	void  Start (){
		
		
		
		
			AudioListener.volume = 1;
			
			
			
			
			loading.SetActive(false);
			
			
			
			
		
			// A missing index defaults to 1. Crowns are read once here and not refreshed while the
			// menu stays open.
			carselectnumber = PlayerPrefs.GetInt("carselectnumber", 1);
			crowns = PlayerPrefs.GetInt("crowns");
			
			
			
			
			
			findcartoload();
			loadcarselect();
			updatebesttimes();
			DestroyHeadlights();
			DestroyTarps();
			
			
			
			
			if (!PlayerPrefs.HasKey("carsunlocked")) {
				PlayerPrefs.SetInt("carsunlocked", 1);	
			}
			else if (PlayerPrefs.HasKey("carsunlocked")) {
				
			}
			
			
			carsunlocked = PlayerPrefs.GetInt("carsunlocked");
			carsunlocked = PlayerPrefs.GetInt("carsunlocked");
		
		
		
	}
	
	
	/// <summary>
	/// Maps the index to a Resources name and a crown cost. An index outside 0 to 18 matches no
	/// branch and leaves both statics unchanged. Costs do not rise with the index: index 8 needs
	/// 160, but index 10 needs only 70.
	/// </summary>
	public void  findcartoload (){
		
		
		
		if (carselectnumber == 0) {
			CarName = "interceptor";
			crownsneeded = 50;
		}
		
		if (carselectnumber == 1) {
			CarName = "cortina";
			crownsneeded =0;
		}
		
		
		if (carselectnumber == 2) {
			CarName = "mini";
			crownsneeded = 10;
		}
		
		if (carselectnumber == 3) {
			CarName = "fordxd";
			crownsneeded = 20;
		}
		
		if (carselectnumber == 4) {
			CarName = "holdenvh";
			crownsneeded = 30;
		}
		
		if (carselectnumber == 5) {
			CarName = "fordxe";
			crownsneeded = 40;
		}
		
		if (carselectnumber == 6) {
			CarName = "fordea";
			crownsneeded = 50;
		}
		
		if (carselectnumber == 7) {
			CarName = "holdenvn";
			crownsneeded = 60;
		}
		
		if (carselectnumber == 8) {
			CarName = "fordxy";
			crownsneeded = 160;
		}
		
		
		
		if (carselectnumber == 9) {
			CarName = "holdenhq";
			crownsneeded = 170;
		}
		
		
		if (carselectnumber == 10) {
			CarName = "fordxdsupercar";
			crownsneeded = 70;
		}
		
		if (carselectnumber == 11) {
			CarName = "holdenvhsupercar";
			crownsneeded = 80;
		}
		if (carselectnumber == 12) {
			CarName = "fordxesupercar";
			crownsneeded = 90;
		}
		if (carselectnumber == 13) {
			CarName = "holdenvnsupercar";
			crownsneeded = 100;
		}
		
		
		
		if (carselectnumber == 14) {
			CarName = "fordebsupercar";
			crownsneeded = 110;
		}
		
		
		if (carselectnumber == 15) {
			CarName = "holdenve";
			crownsneeded = 120;
		}
		
		if (carselectnumber == 16) {
			CarName = "fordfg";
			crownsneeded = 130;
		}
		
		if (carselectnumber == 17) {
			CarName = "holdenvf";
			crownsneeded = 140;
		}
		
		
		if (carselectnumber == 18) {
			CarName = "fordfgx";
			crownsneeded = 150;
		}
		
	}      
	public void  loadcarselect (){
		float beginX = loadspot.transform.position.x;
		
		float beginY = loadspot.transform.position.y; 
		
		float beginZ = loadspot.transform.position.z;
		
		// The preview prefab is the car name with "body" appended, while the race loader uses the
		// plain name.
		Object.Instantiate(Resources.Load(CarName + "body"), new Vector3 (beginX, beginY, beginZ), loadspot.rotation);
	}
	
	public void updatebesttimes() {
		
		
		// Each mode switches on its own panel and points its displays at the current car;
		// Qualifier and Dodjaroo share the same sector and total displays.
		if (Selectgamemode.gamemode == "Qualifier") {
			Qualifiertimes.active = true;
			DisplaySector1.cartoshow = CarName;
			DisplaySector2.cartoshow = CarName;
			DisplayTotal.cartoshow = CarName;
		}
		
		if (Selectgamemode.gamemode  == "Enduro") {
			Endurotimes.active = true;
			Showendurolaps.cartoshow = CarName;
			Showendurolaps2.cartoshow = CarName;
		}
		
		if (Selectgamemode.gamemode == "2up") {
			best2uptimes.active = true;
			Displaybest2up.cartoshow = CarName;
		}
		if (Selectgamemode.gamemode == "Dodjaroo") {
			Dodjarootimes.active = true;
			DisplaySector1.cartoshow = CarName;
			DisplaySector2.cartoshow = CarName;
			DisplayTotal.cartoshow = CarName;
		}
		
		
		
	}
	
	
	public void DestroyLoadedCars () {
		
		
		
		destroyablecars = GameObject.FindGameObjectsWithTag("Car");
		for (var x = 0; x < destroyablecars.Length; x++){
			Destroy (destroyablecars[x]);
		}
	}
	
	
	/// <summary>
	/// With enough crowns, every object tagged Tarp is destroyed and the cost label hidden;
	/// otherwise the label is shown.
	/// </summary>
	public void DestroyTarps () {
		
		if (crowns >= crownsneeded) {
			destroyabletarps = GameObject.FindGameObjectsWithTag("Tarp");
			for (var x = 0; x < destroyabletarps.Length; x++){
				Destroy (destroyabletarps[x]);
			}
			showcrownsneeded.SetActive(false);
		}
		if (crowns < crownsneeded) {
			showcrownsneeded.SetActive(true);
		}
	}
	
	/// <summary>
	/// Headlights are removed only from cars the player cannot yet afford.
	/// </summary>
	public void DestroyHeadlights () {
		
		if (crowns < crownsneeded) {
			destroyableHeadlights = GameObject.FindGameObjectsWithTag("Headlight");
			for (var x = 0; x < destroyableHeadlights.Length; x++){
				Destroy (destroyableHeadlights[x]);
			}
		}
	}
}
