/*
 * Sets the sun's shadows from the saved Shadowstate: 1 turns them off, 0 makes them hard, and
 * other values leave them unchanged.
 */
using UnityEngine;

public class Shadowswitch : MonoBehaviour
{

	public Light sun;
	public LightShadows shadows;
	
	void  Start (){
		if (PlayerPrefs.GetInt("Shadowstate") == 1) {
			sun.GetComponent<Light>().shadows = LightShadows.None;
		}
		else if (PlayerPrefs.GetInt("Shadowstate") == 0) {
			sun.GetComponent<Light>().shadows = LightShadows.Hard;
		}
	}
}
