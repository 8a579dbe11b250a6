/*
 * Erases every saved preference as soon as this object starts.
 */
using UnityEngine;

public class deleteplayerprefs : MonoBehaviour {
	
	
	
	public void Start () {
	PlayerPrefs.DeleteAll();
	
	}
	
	public void Update () {
		


	}
}
