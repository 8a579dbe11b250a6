/*
 * Sets carsunlocked to 0 and saves, so the car menu's left arrow can reach index 0.
 */
using UnityEngine;

public class Unlockintercepter : MonoBehaviour {
	
	void  Start (){
		PlayerPrefs.SetInt("carsunlocked", 0);
		PlayerPrefs.Save();
	}
}
