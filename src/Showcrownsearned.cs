/*
 * Shows the saved crown count in this object's text, read again on every GUI event.
 */
using UnityEngine;

public class Showcrownsearned : MonoBehaviour {
	
	public int crownsshow;
	
	
	void OnGUI() {
		int crownsearned = PlayerPrefs.GetInt("crowns");
		GetComponent<GUIText>().text = crownsearned.ToString();
	}
}
