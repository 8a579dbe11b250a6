/*
 * Shows one car at loadspot and steps through car numbers 0 to 18, saving the choice when the
 * garage is left. Start and both arrow methods run the same chain: findcartoload sets CarName and
 * crownsneeded, loadcarselect spawns the prefab for CarName, then the headlight and tarp passes
 * strip tagged parts depending on whether crowns covers crownsneeded. The order matters, because
 * each later step reads the statics the step before it wrote. The arrow methods first remove every
 * "Car"-tagged object, so only one car model stays in the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Garage version of the car picker, driven by UI buttons instead of touches; it loads the name
/// plus "garage" and shows no crowns label.
/// </summary>
public class carselectGarage : MonoBehaviour {
	
	
	public GameObject loading;
	public static string CarName;
	public static int carselectnumber;
	public static int crownsneeded;
	public static int crowns;
	
	
	public Transform loadspot;
	
	public int carsunlocked;
	
	
	public  GameObject[] destroyablecars;
	public  GameObject[] destroyabletarps;
	public  GameObject[] destroyableHeadlights;
	
	
	
	
	
	
	
	/// <summary>
	/// The left arrow stops at carsunlocked, so car 0 can be reached only when that value is 0.
	/// </summary>
	public void  LeftButton (){
		
		if (carselectnumber > carsunlocked) {
			Destroy (GameObject.FindGameObjectWithTag("Car"));
			
			// Every "Car"-tagged object goes, not just the first one found. This runs before
			// loadcarselect, so the car about to be spawned is never swept up.
			DestroyLoadedCars();
			
			carselectnumber--;
			findcartoload();
			loadcarselect();
			// Both passes read the crownsneeded that findcartoload just set for the new number.
			DestroyHeadlights();
			DestroyTarps();
			
		}
		
		
	}
	
	
	
	
	
	public void  RightButton (){
		
		// The limit 18 is the highest index in findcartoload. For example, going right from 17
		// gives 18, the fordfgx at 150 crowns.
		if (carselectnumber < 18) {
			Destroy (GameObject.FindGameObjectWithTag("Car"));
			
			DestroyLoadedCars();
			
			carselectnumber++;
			findcartoload();
			loadcarselect();  
			DestroyHeadlights();
			DestroyTarps();
			
		}
		
		
	}
	
	/// <summary>
	/// The selection is saved after LoadScene is called; LoadScene does not switch scenes until the
	/// frame ends, so the save still runs.
	/// </summary>
	public void exitgarage (){
		
		
		loading.SetActive(true);
		SceneManager.LoadScene("carselect");
		PlayerPrefs.SetInt("carselectnumber", carselectnumber);
		PlayerPrefs.SetString("carselect", CarName);
		PlayerPrefs.Save();
		
		
		
	}
	
	
	
	void  Start (){
		
		
		
		
		

		

		
		loading.SetActive(false);
		
		
		
		
		
		// With no saved key this returns 0, which findcartoload maps to the interceptor at 50
		// crowns.
		carselectnumber = PlayerPrefs.GetInt("carselectnumber");
		crowns = PlayerPrefs.GetInt("crowns");
		
		
		
		
		findcartoload();
		loadcarselect();
		DestroyHeadlights();
		DestroyTarps();
		
		
		
		
		// A missing key is stored as 1, which puts the lower limit of LeftButton at car 1.
		if (!PlayerPrefs.HasKey("carsunlocked")) {
			PlayerPrefs.SetInt("carsunlocked", 1);	
		}
		else if (PlayerPrefs.HasKey("carsunlocked")) {
			
		}
		
		
		// This is read only after the first car spawns, so until then LeftButton would use the
		// Inspector value.
		carsunlocked = PlayerPrefs.GetInt("carsunlocked");
		
		
		carsunlocked = PlayerPrefs.GetInt("carsunlocked");
		
	}
	
	
	/// <summary>
	/// Uses the same number-to-car table as carselect.findcartoload; a change to one must be made
	/// in both.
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
		
		// The prefab name is the car name plus "garage", for example "minigarage" for car 2.
		Object.Instantiate(Resources.Load(CarName + "garage"), new Vector3 (beginX, beginY, beginZ), loadspot.rotation);
	}
	
	public void DestroyLoadedCars () {
		
		
		destroyablecars = GameObject.FindGameObjectsWithTag("Car");
		for (var x = 0; x < destroyablecars.Length; x++){
			Destroy (destroyablecars[x]);
		}
	}
	
	public void DestroyTarps () {
		
		// The tarp comes off once crowns reaches the price. With 45 crowns, the mini (10) loses
		// its tarp but the holdenvn (60) keeps it.
		if (crowns >= crownsneeded) {
			destroyabletarps = GameObject.FindGameObjectsWithTag("Tarp");
			for (var x = 0; x < destroyabletarps.Length; x++){
				Destroy (destroyabletarps[x]);
			}
		}
	}
	
	public void DestroyHeadlights () {
		
		// This is the reverse of the tarp test, so for any car exactly one of the two passes
		// removes something. With 60 crowns, the holdenvn loses its tarp and keeps its headlights.
		if (crowns < crownsneeded) {
			destroyableHeadlights = GameObject.FindGameObjectsWithTag("Headlight");
			for (var x = 0; x < destroyableHeadlights.Length; x++){
				Destroy (destroyableHeadlights[x]);
			}
		}
	}
}
