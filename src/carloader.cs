/*
 * Spawns the chosen race car by instantiating the Resources prefab named by carselect at the spawn
 * spot, with this object's rotation. Nothing spawns when no name was set.
 */
using UnityEngine;

public class carloader : MonoBehaviour {
	
	public static string cartoload;
	public GameObject  spawnspot;
	
	
	void  Start (){
		
		
		
		cartoload = carselect.CarName;
		
		
		float beginX = spawnspot.transform.position.x;
		
		float beginY = spawnspot.transform.position.y; 
		
		float beginZ = spawnspot.transform.position.z;
		
		
		if (cartoload != null) {
		
		Object.Instantiate(Resources.Load(cartoload), new Vector3(beginX, beginY, beginZ), transform.rotation);
		}
		
	}
}
