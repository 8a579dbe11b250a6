/*
 * Shows the stored lap total for the selected track and the car set in cartoshow, or 0 when none
 * is saved.
 */
using UnityEngine;

public class Showendurolaps : MonoBehaviour {
	
	public int totallapsshow;
	public static string cartoshow;
	
	
	
	void OnGUI() {
		
		
		int totallaps = PlayerPrefs.GetInt("24mintotallaps" + Selectgamemode.trackselected + cartoshow);
		GetComponent<GUIText>().text = totallaps.ToString();

	}
}
