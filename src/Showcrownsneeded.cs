/*
 * Shows the crown cost of the car currently chosen in carselect, refreshed on every GUI event.
 */
using UnityEngine;

public class Showcrownsneeded : MonoBehaviour {
	
	public int showcrownsneeded;
	
	void OnGUI() {
		int crownsrequired = carselect.crownsneeded;
		GetComponent<GUIText>().text = crownsrequired.ToString();
		
		
	}
}
