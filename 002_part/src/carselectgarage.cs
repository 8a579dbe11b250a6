using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Garage version of the car picker, driven by UI buttons instead of touches; it loads the name
/// plus "garage" and shows no crowns label.
/// </summary>
public class carselectGarage : MonoBehaviour {
	
	
	public GameObject loading;
	public static string carselect;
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
			
			DestroyLoadedCars();
			
			carselectnumber--;
			findcartoload();
			loadcarselect();
			DestroyHeadlights();
			DestroyTarps();
			
		}
		
		
	}
	
	
	
	
	
	public void  RightButton (){
		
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
		PlayerPrefs.SetString("carselect", carselect);
		PlayerPrefs.Save();
		
		
		
	}
	
	
	
	void  Start (){
		
		
		
		
		bool lostplayerprefskey = true;
		

		

		
		loading.SetActive(false);
		
		
		
		
		
		carselectnumber = PlayerPrefs.GetInt("carselectnumber");
		crowns = PlayerPrefs.GetInt("crowns");
		
		
		
		
		findcartoload();
		loadcarselect();
		DestroyHeadlights();
		DestroyTarps();
		
		
		
		
		if (!PlayerPrefs.HasKey("carsunlocked")) {
			PlayerPrefs.SetInt("carsunlocked", 1);	
		}
		else if (PlayerPrefs.HasKey("carsunlocked") == lostplayerprefskey) {
			
		}
		
		
		carsunlocked = PlayerPrefs.GetInt("carsunlocked");
		
		
		carsunlocked = PlayerPrefs.GetInt("carsunlocked");
		
	}
	
	
	/// <summary>
	/// Uses the same number-to-car table as carselect.findcartoload; a change to one must be made
	/// in both.
	/// </summary>
	public void  findcartoload (){
		
		
		
		if (carselectnumber == 0) {
			carselect = "interceptor";
			crownsneeded = 50;
		}
		
		if (carselectnumber == 1) {
			carselect = "cortina";
			crownsneeded =0;
		}
		
		
		if (carselectnumber == 2) {
			carselect = "mini";
			crownsneeded = 10;
		}
		
		if (carselectnumber == 3) {
			carselect = "fordxd";
			crownsneeded = 20;
		}
		
		if (carselectnumber == 4) {
			carselect = "holdenvh";
			crownsneeded = 30;
		}
		
		if (carselectnumber == 5) {
			carselect = "fordxe";
			crownsneeded = 40;
		}
		
		if (carselectnumber == 6) {
			carselect = "fordea";
			crownsneeded = 50;
		}
		
		if (carselectnumber == 7) {
			carselect = "holdenvn";
			crownsneeded = 60;
		}
		
		if (carselectnumber == 8) {
			carselect = "fordxy";
			crownsneeded = 160;
		}
		
		
		
		if (carselectnumber == 9) {
			carselect = "holdenhq";
			crownsneeded = 170;
		}
		
		
		if (carselectnumber == 10) {
			carselect = "fordxdsupercar";
			crownsneeded = 70;
		}
		
		if (carselectnumber == 11) {
			carselect = "holdenvhsupercar";
			crownsneeded = 80;
		}
		if (carselectnumber == 12) {
			carselect = "fordxesupercar";
			crownsneeded = 90;
		}
		if (carselectnumber == 13) {
			carselect = "holdenvnsupercar";
			crownsneeded = 100;
		}
		
		
		
		if (carselectnumber == 14) {
			carselect = "fordebsupercar";
			crownsneeded = 110;
		}
		
		
		if (carselectnumber == 15) {
			carselect = "holdenve";
			crownsneeded = 120;
		}
		
		if (carselectnumber == 16) {
			carselect = "fordfg";
			crownsneeded = 130;
		}
		
		if (carselectnumber == 17) {
			carselect = "holdenvf";
			crownsneeded = 140;
		}
		
		
		if (carselectnumber == 18) {
			carselect = "fordfgx";
			crownsneeded = 150;
		}
		
	}         
	public void  loadcarselect (){
		float beginX = loadspot.transform.position.x;
		
		float beginY = loadspot.transform.position.y; 
		
		float beginZ = loadspot.transform.position.z;
		
		Object.Instantiate(Resources.Load(carselect + "garage"), new Vector3 (beginX, beginY, beginZ), loadspot.rotation);
	}
	
	public void DestroyLoadedCars () {
		
		
		destroyablecars = GameObject.FindGameObjectsWithTag("Car");
		for (var x = 0; x < destroyablecars.Length; x++){
			Destroy (destroyablecars[x]);
		}
	}
	
	public void DestroyTarps () {
		
		if (crowns >= crownsneeded) {
			destroyabletarps = GameObject.FindGameObjectsWithTag("Tarp");
			for (var x = 0; x < destroyabletarps.Length; x++){
				Destroy (destroyabletarps[x]);
			}
		}
	}
	
	public void DestroyHeadlights () {
		
		if (crowns < crownsneeded) {
			destroyableHeadlights = GameObject.FindGameObjectsWithTag("Headlight");
			for (var x = 0; x < destroyableHeadlights.Length; x++){
				Destroy (destroyableHeadlights[x]);
			}
		}
	}
}
