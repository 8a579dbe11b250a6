/*
 * Shows the stored count of clean laps for the selected track and the car set in cartoshow, or 0
 * if none.
 */
using UnityEngine;

public class Showendurolaps2 : MonoBehaviour {
	
	public int cleanlapsshow;
	public static string cartoshow;
	
	void OnGUI() {
		
		
		int cleanlaps = PlayerPrefs.GetInt("24mincleanlaps" + Selectgamemode.trackselected + cartoshow);
		GetComponent<GUIText>().text = cleanlaps.ToString();

	}
}
