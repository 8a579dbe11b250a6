/*
 * Makes this object's camera sort transparent objects by orthographic depth when it wakes.
 */
using UnityEngine;

public class CameraSortSetup : MonoBehaviour {
	
	void  Awake (){
		GetComponent<Camera>().transparencySortMode = TransparencySortMode.Orthographic;
	}
}
